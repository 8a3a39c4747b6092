/*
 * Turns order buttons into confirmed requests and manages the order-table window and grid rows for
 * the main form. Each order or close action asks oneClickConfirmationBox and, only on
 * confirmation, writes a code into a fixed slot of buttonAction: 1 for a live action, -1 for an
 * open in preview mode. Lot size and preview choice come from the main-tab controls or, when the
 * second tab is selected, from the separate buy and sell controls. The predicates match
 * DisplayPanel and controlEnabled entries by name and tab number. Small helper classes add an
 * order to both lOrders and a grid, or remove a row from a grid.
 */
using System;
using System.Windows.Forms;
using VeltaLor.Tools;

namespace VeltaLor
{
    public partial class frmMainForm : Form
    {
        /// <summary>
        /// These panel predicates compare the name exactly; those without a tabNumber check match a
        /// panel of that name on any tab.
        /// </summary>
        private static bool isClosePendingPanel(DisplayPanel x) => (x.name == "ClosePending");
        private static bool isCloseOpenedPanel(DisplayPanel x) => (x.name == "CloseOpened");
        private static bool isCloseAllPanel(DisplayPanel x) => (x.name == "CloseAll");
        private static bool isAlwaysOnTopPanel(DisplayPanel x) => (x.name == "AlwaysOnTop");
        private static bool isTesterSpeedPanel(DisplayPanel x) => (x.name == "TesterSpeed");
        /// <summary>
        /// From here on, tabNumber 0 selects the main tab's panel and 1 selects the second tab's,
        /// so the same name can appear once per tab.
        /// </summary>
        private static bool isPendingPanel(DisplayPanel x) => (x.name == "Pending" && x.tabNumber == 0);
        private static bool isLotPanel(DisplayPanel x) => (x.name == "Lot" && x.tabNumber == 0);
        private static bool isSLPanel(DisplayPanel x) => (x.name == "SL" && x.tabNumber == 0);
        private static bool isTPPanel(DisplayPanel x) => (x.name == "TP" && x.tabNumber == 0);
        private static bool isSlippagePanel(DisplayPanel x) => (x.name == "Slippage" && x.tabNumber == 0);
        private static bool isMaxSpreadPanel(DisplayPanel x) => (x.name == "MaxSpread" && x.tabNumber == 0);
        private static bool isPreviewPanel(DisplayPanel x) => (x.name == "Preview" && x.tabNumber == 0);
        private static bool isCommentPanel(DisplayPanel x) => (x.name == "Comment" && x.tabNumber == 0);
        private static bool isPendingPanelTab2(DisplayPanel x) => (x.name == "Pending" && x.tabNumber == 1);
        private static bool isLotPanelTab2(DisplayPanel x) => (x.name == "Lot" && x.tabNumber == 1);
        private static bool isRiskPanelTab2(DisplayPanel x) => (x.name == "Risk" && x.tabNumber == 1);
        private static bool isSLPanelTab2(DisplayPanel x) => (x.name == "SL" && x.tabNumber == 1);
        private static bool isTPPanelTab2(DisplayPanel x) => (x.name == "TP" && x.tabNumber == 1);
        private static bool isSlippagePanelTab2(DisplayPanel x) => (x.name == "Slippage" && x.tabNumber == 1);
        private static bool isMaxSpreadPanelTab2(DisplayPanel x) => (x.name == "MaxSpread" && x.tabNumber == 1);
        private static bool isPreviewPanelTab2(DisplayPanel x) => (x.name == "Preview" && x.tabNumber == 1);
        private static bool isCommentPanelTab2(DisplayPanel x) => (x.name == "Comment" && x.tabNumber == 1);

        /// <summary>
        /// Confirms and queues both sides at once, with slot 0 for sell and slot 1 for buy. It
        /// reads only the second tab's lot and preview controls, whichever tab is selected.
        /// </summary>
        void OpenBuySellOrders()
        {
            bool buttonPressed;
            buttonPressed = oneClickConfirmationBox("Do you want to open BUY and SELL orders?\nSell position: Lot = " + nudLotSell.Value + "\n"
                + "Buy position: Lot = " + nudLotBuy.Value, "Open buy and sell orders");

            if (buttonPressed == true)
            {


                // A checked preview box stores -1 instead of 1, so the slot marks a preview rather
                // than a live open.
                if (cbPreviewSellTab2.Checked)
                {
                    buttonAction[0] = -1;
                }
                else buttonAction[0] = 1;

                if (cbPreviewBuyTab2.Checked)
                {
                    buttonAction[1] = -1;
                }
                else buttonAction[1] = 1;



            }
        }
        /// <summary>
        /// Defaults to the main tab's nudLot and cbPreview, and switches to nudLotSell and
        /// cbPreviewSellTab2 only when tab index 1 is selected. For example, on tab 1 with
        /// nudLotSell at 0.5 and preview checked, the prompt asks about 0.5 lots SELL at market in
        /// preview mode and, if confirmed, sets buttonAction[0] = -1.
        /// </summary>
        void sell()
        {
            string previewSt;
            double lots = (double)nudLot.Value;
            bool previewOn = false;
            if (tcMain.SelectedIndex == 1)
            {
                lots = (double)nudLotSell.Value;

                if (cbPreviewSellTab2.Checked) previewOn = true;
            }
            else
            {
                if (cbPreview.Checked) previewOn = true;

            }
            previewSt = "";
            if (previewOn) previewSt = " in preview mode";
            string str = "Do you want to open (" + lots + " lots) SELL order at market" + previewSt + "?";

            // A nonzero checkPending(0) only changes the wording to a pending order; the stored
            // code is the same either way.
            if (checkPending(0) != 0)
            {
                str = "Do you want to open (" + lots + " lots) SELL pending order" + previewSt + "?";
            }
            bool buttonPressed;
            buttonPressed = oneClickConfirmationBox(str, "Open sell order");
            // Declining leaves buttonAction untouched, so any earlier value in the slot stays.
            if (buttonPressed == true)
            {
                buttonAction[0] = 1;
                if (previewOn) buttonAction[0] = -1;
            }
        }
        /// <summary>
        /// Mirrors sell for the buy side, using slot 1, nudLotBuy and cbPreviewBuyTab2 on tab 1,
        /// and checkPending(1).
        /// </summary>
        void buy()
        {
            string previewSt;
            double lots = (double)nudLot.Value;
            bool previewOn = false;
            if (tcMain.SelectedIndex == 1)
            {
                lots = (double)nudLotBuy.Value;

                if (cbPreviewBuyTab2.Checked) previewOn = true;
            }
            else
            {
                if (cbPreview.Checked) previewOn = true;

            }

            previewSt = "";
            if (previewOn) previewSt = " in preview mode";

            string str = "Do you want to open (" + lots + " lots) BUY order at market" + previewSt + "?";
            if (checkPending(1) != 0)
            {
                str = "Do you want to open (" + lots + " lots) BUY pending order" + previewSt + "?";
            }

            bool buttonPressed = oneClickConfirmationBox(str, "Open buy order");
            if (buttonPressed == true)
            {
                buttonAction[1] = 1;
                if (previewOn) buttonAction[1] = -1;
            }
        }
        /// <summary>
        /// Close actions have no preview mode; a confirmation writes 1 into slots 2 to 6 for all,
        /// sells, buys, pending sells and pending buys.
        /// </summary>
        void closeAll()
        {
            bool buttonPressed = oneClickConfirmationBox("Do you want to CLOSE ALL orders?",
                "Close all orders");
            if (buttonPressed == true) buttonAction[2] = 1;
        }
        void closeSells()
        {
            bool buttonPressed = oneClickConfirmationBox("Do you want to CLOSE ALL SELL orders?",
                "Close sell orders");
            if (buttonPressed == true) buttonAction[3] = 1;
        }
        void closeBuys()
        {
            bool buttonPressed = oneClickConfirmationBox("Do you want to CLOSE ALL BUY orders?",
                "Close buy orders");
            if (buttonPressed == true) buttonAction[4] = 1;
        }

        void closePendingSells()
        {
            bool buttonPressed = oneClickConfirmationBox("Do you want to CLOSE ALL PENDING SELL orders?",
                "Close pending sell orders");
            if (buttonPressed == true) buttonAction[5] = 1;
        }

        void closePendingBuys()
        {
            bool buttonPressed = oneClickConfirmationBox("Do you want to CLOSE ALL PENDING BUY orders?",
                "Close pending buy orders");
            if (buttonPressed == true) buttonAction[6] = 1;
        }
        /// <summary>
        /// visibleTab matches panels of the selected tab; invisibleTab matches panels tagged with
        /// tabNumber -1.
        /// </summary>
        private bool visibleTab(DisplayPanel x) => x.tabNumber == tcMain.SelectedIndex;
        private bool invisibleTab(DisplayPanel x) => x.tabNumber == -1;
        /// <summary>
        /// Control predicates match controlEnabled entries by exact name only.
        /// </summary>
        bool isNudPending(controlEnabled x) => (x.name == "nudPending");
        bool isCmbPending(controlEnabled x) => (x.name == "cmbPending");
        bool isNudRisk(controlEnabled x) => (x.name == "nudRisk");
        bool isNudLot(controlEnabled x) => (x.name == "nudLot");
        bool isNudSL(controlEnabled x) => (x.name == "nudSL");
        bool isCmbSL(controlEnabled x) => (x.name == "cmbSL");
        bool isNudTP(controlEnabled x) => (x.name == "nudTP");
        bool isCmbTP(controlEnabled x) => (x.name == "cmbTP");
        bool isNudSlippage(controlEnabled x) => (x.name == "nudSlippage");
        bool isNudMaxSpread(controlEnabled x) => (x.name == "nudMaxSpread");
        bool isTbComment(controlEnabled x) => (x.name == "tbComment");
        bool isNudPendingSell(controlEnabled x) => (x.name == "nudPendingSell");
        bool isCmbPendingTab2(controlEnabled x) => (x.name == "cmbPendingTab2");
        bool isNudPendingBuy(controlEnabled x) => (x.name == "nudPendingBuy");
        bool isNudSLSell(controlEnabled x) => (x.name == "nudSLSell");
        bool isCmbSLTab2(controlEnabled x) => (x.name == "cmbSLTab2");
        bool isNudSLBuy(controlEnabled x) => (x.name == "nudSLBuy");
        bool isNudTPSell(controlEnabled x) => (x.name == "nudTPSell");
        bool isCmbTPTab2(controlEnabled x) => (x.name == "cmbTPTab2");
        bool isNudTPBuy(controlEnabled x) => (x.name == "nudTPBuy");
        bool isNudSlippageSell(controlEnabled x) => (x.name == "nudSlippageSell");
        bool isNudSlippageBuy(controlEnabled x) => (x.name == "nudSlippageBuy");
        bool isNudMaxSpreadSell(controlEnabled x) => (x.name == "nudMaxSpreadSell");
        bool isNudMaxSpreadBuy(controlEnabled x) => (x.name == "nudMaxSpreadBuy");
        bool isTbCommentSell(controlEnabled x) => (x.name == "tbCommentSell");
        bool isTbCommentBuy(controlEnabled x) => (x.name == "tbCommentBuy");

        /// <summary>
        /// Creates the order form once and reuses it afterwards, so pinning to ChartHandle happens
        /// only at creation, with this form's Height as an offset; changing cbPin later has no
        /// effect here.
        /// </summary>
        void showOrderForm()
        {
            if (frmOrder == null)
            {
                frmOrder = new frmOrderForm(this);
                if (cbPin.Checked)
                {
                    PinWindowClass.PinWindow(frmOrder, ChartHandle, 0, this.Height, frmOrder.Width, frmOrder.Height);
                }
            }
            frmOrder.Show();
            // The menu item's check mark tracks whether the order form is shown.
            orderTableToolStripMenuItem.Checked = true;
        }
        void hideOrderForm()
        {

            // Hides rather than disposes, keeping frmOrder for the next showOrderForm; it must
            // already have been created by showOrderForm.
            frmOrder.Hide();

            orderTableToolStripMenuItem.Checked = false;
        }

        private static bool isNudRiskSell(controlEnabled x) => (x.name == "nudRiskSell");
        private static bool isNudLotSell(controlEnabled x) => (x.name == "nudLotSell");
        private static bool isNudRiskBuy(controlEnabled x) => (x.name == "nudRiskBuy");
        private static bool isNudLotBuy(controlEnabled x) => (x.name == "nudLotBuy");

        /// <summary>
        /// Plain data for one order, carrying the owning form so NewOrderRow can reach its lOrders
        /// and price.
        /// </summary>
        class OrderValues
        {

            public frmMainForm form;
            public int ticket;
            public double lot;
            public double openPrice;
            public double stopLoss;
            public double takeProfit;
            public double profit;
            public int profitPips;


        }

        class NewOrderRow
        {
            public OrderValues orderData;
            public OrderType Type;
            public DataGridView dgv;

            /// <summary>
            /// Adds the order to the form's lOrders and to the grid in one call, keeping the list
            /// and grid in step; the open time is left as default(DateTime).
            /// </summary>
            internal void addOrderRow()
            {
                orderData.form.lOrders.Add(new Order(orderData.ticket, Type, orderData.lot, orderData.openPrice, orderData.stopLoss, orderData.takeProfit, default(DateTime), orderData.profit, orderData.profitPips));

                // Values must follow the grid's column order; the price column shows
                // form.price(Type) at insert time, not the open price.
                dgv.Rows.Add(orderData.ticket, Type, "Rev", orderData.lot, orderData.form.price(Type), "", Convert.ToDecimal(orderData.openPrice), Convert.ToDecimal(orderData.stopLoss), orderData.takeProfit, 0, "Set", 50, orderData.profitPips, orderData.profit);


            }
        }

        class OrderGrid
        {
            public DataGridView dgv;
        }

        /// <summary>
        /// Removes only the grid row; any matching entry in lOrders is left as is.
        /// </summary>
        class ClosedOrderRow
        {
            public OrderGrid gridHolder;

            internal void removeRow()
            {
                // dgvr must be a row of gridHolder.dgv for Remove to succeed.
                gridHolder.dgv.Rows.Remove(dgvr);
            }

            public DataGridViewRow dgvr;
        }
    }
}
