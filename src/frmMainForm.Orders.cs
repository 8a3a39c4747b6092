using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VeltaLor.Tools;

namespace VeltaLor
{
    public partial class frmMainForm : Form
    {
        private static bool displayPanelCond_65(DisplayPanel x) => (x.name == "ClosePending");
        private static bool displayPanelCond_66(DisplayPanel x) => (x.name == "CloseOpened");
        private static bool displayPanelCond_67(DisplayPanel x) => (x.name == "CloseAll");
        private static bool displayPanelCond_68(DisplayPanel x) => (x.name == "AlwaysOnTop");
        private static bool displayPanelCond_69(DisplayPanel x) => (x.name == "TesterSpeed");
        private static bool displayPanelCond_70(DisplayPanel x) => (x.name == "TesterSpeed");
        private static bool displayPanelCond_71(DisplayPanel x) => (x.name == "Pending" && x.tabNumber == 0);
        private static bool displayPanelCond_72(DisplayPanel x) => (x.name == "Lot" && x.tabNumber == 0);
        private static bool displayPanelCond_73(DisplayPanel x) => (x.name == "SL" && x.tabNumber == 0);
        private static bool displayPanelCond_74(DisplayPanel x) => (x.name == "TP" && x.tabNumber == 0);
        private static bool displayPanelCond_75(DisplayPanel x) => (x.name == "Slippage" && x.tabNumber == 0);
        private static bool displayPanelCond_76(DisplayPanel x) => (x.name == "MaxSpread" && x.tabNumber == 0);
        private static bool displayPanelCond_77(DisplayPanel x) => (x.name == "Preview" && x.tabNumber == 0);
        private static bool displayPanelCond_78(DisplayPanel x) => (x.name == "Preview" && x.tabNumber == 0);
        private static bool displayPanelCond_79(DisplayPanel x) => (x.name == "Comment" && x.tabNumber == 0);
        private static bool displayPanelCond_80(DisplayPanel x) => (x.name == "Comment" && x.tabNumber == 0);
        private static bool displayPanelCond_81(DisplayPanel x) => (x.name == "Pending" && x.tabNumber == 1);
        private static bool displayPanelCond_82(DisplayPanel x) => (x.name == "Lot" && x.tabNumber == 1);
        private static bool displayPanelCond_83(DisplayPanel x) => (x.name == "Risk" && x.tabNumber == 1);
        private static bool displayPanelCond_84(DisplayPanel x) => (x.name == "SL" && x.tabNumber == 1);
        private static bool displayPanelCond_85(DisplayPanel x) => (x.name == "TP" && x.tabNumber == 1);
        private static bool displayPanelCond_86(DisplayPanel x) => (x.name == "Slippage" && x.tabNumber == 1);
        private static bool displayPanelCond_87(DisplayPanel x) => (x.name == "MaxSpread" && x.tabNumber == 1);
        private static bool displayPanelCond_88(DisplayPanel x) => (x.name == "Preview" && x.tabNumber == 1);
        private static bool displayPanelCond_89(DisplayPanel x) => (x.name == "Preview" && x.tabNumber == 1);
        private static bool displayPanelCond_90(DisplayPanel x) => (x.name == "Comment" && x.tabNumber == 1);
        private static bool displayPanelCond_91(DisplayPanel x) => (x.name == "Comment" && x.tabNumber == 1);

        void OpenBuySellOrders()
        {
            bool buttonPressed;
            buttonPressed = oneClickConfirmationBox("Do you want to open BUY and SELL orders?\nSell position: Lot = " + nudLotSell.Value + "\n"
                + "Buy position: Lot = " + nudLotBuy.Value, "Open buy and sell orders");

            if (buttonPressed == true)
            {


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

            if (checkPending(0) != 0)
            {
                str = "Do you want to open (" + lots + " lots) SELL pending order" + previewSt + "?";
            }
            bool buttonPressed;
            buttonPressed = oneClickConfirmationBox(str, "Open sell order");
            if (buttonPressed == true)
            {
                buttonAction[0] = 1;
                if (previewOn) buttonAction[0] = -1;
            }
        }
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
        private bool visibleTab(DisplayPanel x) => x.tabNumber == tcMain.SelectedIndex;
        private bool invisibleTab(DisplayPanel x) => x.tabNumber == -1;
        void showOrderForm()
        {
            if (frmOrder == null)
            {
                frmOrder = new frmOrderForm(this);
            }
            frmOrder.Show();
            orderTableToolStripMenuItem.Checked = true;
        }
        void hideOrderForm()
        {

            frmOrder.Hide();

            orderTableToolStripMenuItem.Checked = false;
        }

        bool displayPanelCond_4(DisplayPanel x) => (x.name == "Preview" && x.tabNumber == 0);
        bool displayPanelCond_5(DisplayPanel x) => (x.name == "Pending" && x.tabNumber == 0);
        bool displayPanelCond_6(DisplayPanel x) => (x.name == "Lot" && x.tabNumber == 0);
        bool displayPanelCond_7(DisplayPanel x) => (x.name == "SL" && x.tabNumber == 0);
        bool displayPanelCond_8(DisplayPanel x) => (x.name == "TP" && x.tabNumber == 0);
        bool displayPanelCond_9(DisplayPanel x) => (x.name == "Slippage" && x.tabNumber == 0);
        bool displayPanelCond_10(DisplayPanel x) => (x.name == "MaxSpread" && x.tabNumber == 0);
        bool displayPanelCond_17(DisplayPanel x) => (x.name == "Comment" && x.tabNumber == 0);
        bool displayPanelCond_20(DisplayPanel x) => (x.name == "Preview" && x.tabNumber == 1);
        bool displayPanelCond_21(DisplayPanel x) => (x.name == "Pending" && x.tabNumber == 1);
        bool displayPanelCond_22(DisplayPanel x) => (x.name == "Lot" && x.tabNumber == 1);
        bool displayPanelCond_23(DisplayPanel x) => (x.name == "Risk" && x.tabNumber == 1);
        bool displayPanelCond_24(DisplayPanel x) => (x.name == "SL" && x.tabNumber == 1);
        bool displayPanelCond_25(DisplayPanel x) => (x.name == "TP" && x.tabNumber == 1);
        bool displayPanelCond_26(DisplayPanel x) => (x.name == "Slippage" && x.tabNumber == 1);
        bool displayPanelCond_27(DisplayPanel x) => (x.name == "MaxSpread" && x.tabNumber == 1);
        bool displayPanelCond_34(DisplayPanel x) => (x.name == "Comment" && x.tabNumber == 1);
        bool displayPanelCond_0(DisplayPanel x) => (x.name == "ClosePending");
        bool displayPanelCond_1(DisplayPanel x) => (x.name == "CloseOpened");
        bool displayPanelCond_2(DisplayPanel x) => (x.name == "CloseAll");
        bool displayPanelCond_3(DisplayPanel x) => (x.name == "AlwaysOnTop");
        bool displayPanelCond_35(DisplayPanel x) => (x.name == "TesterSpeed");
        bool controlEnabledCond_0(controlEnabled x) => (x.name == "nudPending");
        bool displayPanelCond_36(DisplayPanel x) => (x.name == "Pending" && x.tabNumber == 0);
        bool controlEnabledCond_1(controlEnabled x) => (x.name == "cmbPending");
        bool displayPanelCond_37(DisplayPanel x) => (x.name == "Pending" && x.tabNumber == 0);
        bool controlEnabledCond_2(controlEnabled x) => (x.name == "nudRisk");
        bool displayPanelCond_38(DisplayPanel x) => (x.name == "Lot" && x.tabNumber == 0);
        bool controlEnabledCond_3(controlEnabled x) => (x.name == "nudLot");
        bool displayPanelCond_39(DisplayPanel x) => (x.name == "Lot" && x.tabNumber == 0);
        bool controlEnabledCond_4(controlEnabled x) => (x.name == "nudSL");
        bool displayPanelCond_40(DisplayPanel x) => (x.name == "SL" && x.tabNumber == 0);
        bool controlEnabledCond_5(controlEnabled x) => (x.name == "cmbSL");
        bool displayPanelCond_41(DisplayPanel x) => (x.name == "SL" && x.tabNumber == 0);
        bool controlEnabledCond_6(controlEnabled x) => (x.name == "nudTP");
        bool displayPanelCond_42(DisplayPanel x) => (x.name == "TP" && x.tabNumber == 0);
        bool controlEnabledCond_7(controlEnabled x) => (x.name == "cmbTP");
        bool displayPanelCond_43(DisplayPanel x) => (x.name == "TP" && x.tabNumber == 0);
        bool controlEnabledCond_8(controlEnabled x) => (x.name == "nudSlippage");
        bool displayPanelCond_44(DisplayPanel x) => (x.name == "Slippage" && x.tabNumber == 0);
        bool controlEnabledCond_9(controlEnabled x) => (x.name == "nudMaxSpread");
        bool displayPanelCond_45(DisplayPanel x) => (x.name == "MaxSpread" && x.tabNumber == 0);
        bool controlEnabledCond_10(controlEnabled x) => (x.name == "tbComment");
        bool displayPanelCond_46(DisplayPanel x) => (x.name == "Comment" && x.tabNumber == 0);
        bool controlEnabledCond_11(controlEnabled x) => (x.name == "nudPendingSell");
        bool displayPanelCond_47(DisplayPanel x) => (x.name == "Pending" && x.tabNumber == 1);
        bool controlEnabledCond_12(controlEnabled x) => (x.name == "cmbPendingTab2");
        bool displayPanelCond_48(DisplayPanel x) => (x.name == "Pending" && x.tabNumber == 1);
        bool controlEnabledCond_13(controlEnabled x) => (x.name == "nudPendingBuy");
        bool displayPanelCond_49(DisplayPanel x) => (x.name == "Pending" && x.tabNumber == 1);
        bool controlEnabledCond_14(controlEnabled x) => (x.name == "cmbPendingTab2");
        bool displayPanelCond_50(DisplayPanel x) => (x.name == "Pending" && x.tabNumber == 1);
        bool controlEnabledCond_15(controlEnabled x) => (x.name == "nudSLSell");
        bool displayPanelCond_51(DisplayPanel x) => (x.name == "SL" && x.tabNumber == 1);
        bool controlEnabledCond_16(controlEnabled x) => (x.name == "cmbSLTab2");
        bool displayPanelCond_52(DisplayPanel x) => (x.name == "SL" && x.tabNumber == 1);
        bool controlEnabledCond_17(controlEnabled x) => (x.name == "nudSLBuy");
        bool displayPanelCond_53(DisplayPanel x) => (x.name == "SL" && x.tabNumber == 1);
        bool controlEnabledCond_18(controlEnabled x) => (x.name == "cmbSLTab2");
        bool displayPanelCond_54(DisplayPanel x) => (x.name == "SL" && x.tabNumber == 1);
        bool controlEnabledCond_19(controlEnabled x) => (x.name == "nudTPSell");
        bool displayPanelCond_55(DisplayPanel x) => (x.name == "TP" && x.tabNumber == 1);
        bool controlEnabledCond_20(controlEnabled x) => (x.name == "cmbTPTab2");
        bool displayPanelCond_56(DisplayPanel x) => (x.name == "TP" && x.tabNumber == 1);
        bool controlEnabledCond_21(controlEnabled x) => (x.name == "nudTPBuy");
        bool displayPanelCond_57(DisplayPanel x) => (x.name == "TP" && x.tabNumber == 1);
        bool controlEnabledCond_22(controlEnabled x) => (x.name == "cmbTPTab2");
        bool displayPanelCond_58(DisplayPanel x) => (x.name == "TP" && x.tabNumber == 1);
        bool controlEnabledCond_23(controlEnabled x) => (x.name == "nudSlippageSell");
        bool displayPanelCond_59(DisplayPanel x) => (x.name == "Slippage" && x.tabNumber == 1);
        bool controlEnabledCond_24(controlEnabled x) => (x.name == "nudSlippageBuy");
        bool displayPanelCond_60(DisplayPanel x) => (x.name == "Slippage" && x.tabNumber == 1);
        bool controlEnabledCond_25(controlEnabled x) => (x.name == "nudMaxSpreadSell");
        bool displayPanelCond_61(DisplayPanel x) => (x.name == "MaxSpread" && x.tabNumber == 1);
        bool controlEnabledCond_26(controlEnabled x) => (x.name == "nudMaxSpreadBuy");
        bool displayPanelCond_62(DisplayPanel x) => (x.name == "MaxSpread" && x.tabNumber == 1);
        bool controlEnabledCond_27(controlEnabled x) => (x.name == "tbCommentSell");
        bool displayPanelCond_63(DisplayPanel x) => (x.name == "Comment" && x.tabNumber == 1);
        bool controlEnabledCond_28(controlEnabled x) => (x.name == "tbCommentBuy");
        bool displayPanelCond_64(DisplayPanel x) => (x.name == "Comment" && x.tabNumber == 1);

        void showOrderForm_1()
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
            orderTableToolStripMenuItem.Checked = true;
        }
        void hideOrderForm_1()
        {

            frmOrder.Hide();

            orderTableToolStripMenuItem.Checked = false;
        }

        private static bool controlEnabledCond_29(controlEnabled x) => (x.name == "nudRiskSell");
        private static bool displayPanelCond_92(DisplayPanel x) => (x.name == "Risk" && x.tabNumber == 1);
        private static bool controlEnabledCond_30(controlEnabled x) => (x.name == "nudLotSell");
        private static bool displayPanelCond_93(DisplayPanel x) => (x.name == "Lot" && x.tabNumber == 1);
        private static bool controlEnabledCond_31(controlEnabled x) => (x.name == "nudRiskBuy");
        private static bool displayPanelCond_94(DisplayPanel x) => (x.name == "Risk" && x.tabNumber == 1);
        private static bool controlEnabledCond_32(controlEnabled x) => (x.name == "nudLotBuy");
        private static bool displayPanelCond_95(DisplayPanel x) => (x.name == "Lot" && x.tabNumber == 1);

        class channelingTab_Class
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

        class channelingTab2_Class
        {
            public channelingTab_Class orderData;
            public OrderType Type;
            public DataGridView dgv;

            internal void addOrderRow()
            {
                orderData.form.lOrders.Add(new Order(orderData.ticket, Type, orderData.lot, orderData.openPrice, orderData.stopLoss, orderData.takeProfit, default(DateTime), orderData.profit, orderData.profitPips));

                dgv.Rows.Add(orderData.ticket, Type, "Rev", orderData.lot, orderData.form.price(Type), "", Convert.ToDecimal(orderData.openPrice), Convert.ToDecimal(orderData.stopLoss), orderData.takeProfit, 0, "Set", 50, orderData.profitPips, orderData.profit);


            }
        }

        class channelingTab3_Class
        {
            public DataGridView dgv;
        }

        class channelingTab4_Class
        {
            public channelingTab3_Class gridHolder;

            internal void removeRow()
            {
                gridHolder.dgv.Rows.Remove(dgvr);
            }

            public DataGridViewRow dgvr;
        }

        class showBoxx_Class
        {

            public string text;
            public string title;
            public frmMainForm owner;
            internal void MessageBox_WriteLine()
            {

                DialogResult mb = MessageBox.Show(owner, text, title, MessageBoxButtons.OK, MessageBoxIcon.Information);

            }

        }
        internal class dOpening_Class
        {
            public int i;

            internal bool matchesNumber(DisplayPanel x) => x.number == i;
        }
        internal class names_Class
        {

            public List<string> lNames;

            internal void addName(controlEnabled x) => lNames.Add(x.name);
        }
        internal class nameMatch_Class
        {
            public names_Class names;
            public string str;

            internal bool isMatch(controlEnabled x) => x.name == str;
        }
        internal class names_Class1
        {

            public List<string> lNames;

            internal void addName(controlEnabled x) => lNames.Add(x.name);
        }
        internal class nameMatch_Class1
        {
            public names_Class1 names;
            public string str;

            internal bool isMatch(controlEnabled x) => x.name == str;
        }
    }
}
