using System.Windows.Forms;
using System.Collections.Generic;
using System.Management;
using System.Reflection;
using System.Security.Cryptography;
using System;
using System.Security.Cryptography.X509Certificates;
using System.Linq;
using ATcs;

namespace VeltaLor
{
    public partial class frmMainForm : Form
    {
        #region Action Methods
        
        private void cbSL_CheckedChanged(object sender, EventArgs e)
        {
            if (cmbSL.SelectedItem.ToString() == "Points")
            {
                nudSL.DecimalPlaces = 0;
                nudSL.Increment = 1;
                nudSL.Minimum = -99999;
                nudSL.Maximum = 99999;
                nudSL.Value = 0;
                nudSLTab2.DecimalPlaces = 0;
                nudSLTab2.Increment = 1;
                nudSLTab2.Minimum = -99999;
                nudSLTab2.Maximum = 99999;
                nudSLTab2.Value = 0;
            }
            else
            {
                nudSL.DecimalPlaces = digits;
                nudSL.Increment = (decimal)point;
                nudSL.Minimum = 0;
                nudSL.Value = Convert.ToDecimal(fd.bid);
                nudSLTab2.DecimalPlaces = digits;
                nudSLTab2.Increment = (decimal)point;
                nudSLTab2.Minimum = 0;
                nudSLTab2.Value = Convert.ToDecimal(fd.bid);
            }
        }

        private void cmbSLTab2_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbSLTab2.SelectedItem.ToString() == "Points")
            {
                var currVal = (double)nudSLBuy.Value;
                nudSLBuy.DecimalPlaces = 0;
                nudSLBuy.Increment = 1;
                Log.Write("curr value sell: " + currVal + ", ask: " + fd.ask + ", bid : " + fd.bid + ", point: " + point.ToString());
                if (Index.tab2SLMode == 1)
                {
                    nudSLBuy.Value = Math.Abs((int)((fd.ask - currVal) / point));
                }
                else if(Index.tab2SLMode == 2)
                {
                    nudSLBuy.Value = nudSLBuy.Value/ (Convert.ToDecimal(pointValue * fd.getBaseCurrencyTicker(convertCFD)) * nudLotBuy.Value);
                }
                
                if (!cmbSLBuy.Items.Contains("Percent"))
                    cmbSLBuy.Items.Add("Percent");

                if (!cmbSLBuy.Items.Contains("Cash"))
                    cmbSLBuy.Items.Add("Cash");

                var currVal2 = (double)nudSLSell.Value;
                nudSLSell.DecimalPlaces = 0;
                nudSLSell.Increment = 1;
                Log.Write("curr value buy: " + currVal2 + ", ask: " + fd.ask + ", bid : " + fd.bid + ", point: " + point.ToString());
                if (Index.tab2SLMode == 1)
                {
                    nudSLSell.Value = Math.Abs((int)((currVal2 - fd.bid) / point));
                }
                else if(Index.tab2SLMode == 2)
                {
                    nudSLSell.Value = nudSLSell.Value / (Convert.ToDecimal(pointValue * fd.getBaseCurrencyTicker(convertCFD)) * nudLotSell.Value);
                }
                
                if (!cmbSLSell.Items.Contains("Percent"))
                    cmbSLSell.Items.Add("Percent");

                if (!cmbSLSell.Items.Contains("Cash"))
                    cmbSLSell.Items.Add("Cash");
            }
            else if (cmbSLTab2.SelectedItem.ToString() == "Price")
            {
                nudSLBuy.DecimalPlaces = digits;
                nudSLBuy.Increment = (decimal)point;
                nudSLBuy.Value = Convert.ToDecimal(fd.ask);
                nudSLSell.DecimalPlaces = digits;
                nudSLSell.Increment = (decimal)point;
                nudSLSell.Value = Convert.ToDecimal(fd.bid);
                if (!cmbSLSell.Items.Contains("Percent"))
                    cmbSLSell.Items.Add("Percent");

                if (!cmbSLSell.Items.Contains("Cash"))
                    cmbSLSell.Items.Add("Cash");

                if (!cmbSLBuy.Items.Contains("Percent"))
                    cmbSLBuy.Items.Add("Percent");

                if (!cmbSLBuy.Items.Contains("Cash"))
                    cmbSLBuy.Items.Add("Cash");
            }
            else if (cmbSLTab2.SelectedIndex == 2)
            {                 
                if(Index.tab2SLMode != 2)
                {
                    double tmpVal = 0;
                    var currVal = (double)nudSLBuy.Value;
                    if (Index.tab2SLMode == 1)
                    {   
                        tmpVal = Math.Abs((int)((fd.ask - currVal) / point));
                    }
                    else
                    {
                        tmpVal = Convert.ToDouble(nudSLBuy.Value);
                    }
                    nudSLBuy.Value = Convert.ToDecimal(tmpVal * pointValue * fd.getBaseCurrencyTicker(convertCFD)) * nudLotBuy.Value;

                    double tmpVal2 = 0;
                    var currVal2 = (double)nudSLSell.Value;
                    if (Index.tab2SLMode == 1)
                    {
                        tmpVal2 = Math.Abs((int)((currVal2 - fd.bid) / point));
                    }
                    else
                    {
                        tmpVal2 = Convert.ToDouble(nudSLSell.Value);
                    }
                    nudSLSell.Value = Convert.ToDecimal(tmpVal2 * pointValue * fd.getBaseCurrencyTicker(convertCFD)) * nudLotSell.Value;

                    if (cmbSLBuy.Items.Contains("Percent"))
                        cmbSLBuy.Items.Remove("Percent");

                    if (cmbSLBuy.Items.Contains("Cash"))
                        cmbSLBuy.Items.Remove("Cash");

                    if (cmbSLSell.Items.Contains("Percent"))
                        cmbSLSell.Items.Remove("Percent");

                    if (cmbSLSell.Items.Contains("Cash"))
                        cmbSLSell.Items.Remove("Cash");
                }
            }
            Index.tab2SLMode = cmbSLTab2.SelectedIndex;
        }

        private void cmbTPTab2_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbTPTab2.SelectedItem.ToString() == "Points")
            {
                var ask = (double)nudTPBuy.Value;
                nudTPBuy.DecimalPlaces = 0;
                nudTPBuy.Increment = 1;
                if (Index.tab2TPMode == 1)
                {
                    nudTPBuy.Value = (decimal)Math.Abs((int)((ask - fd.ask) / point));
                }
                else if(Index.tab2TPMode ==2)
                {
                    nudTPBuy.Value = nudTPBuy.Value / (Convert.ToDecimal(pointValue * fd.getBaseCurrencyTicker(convertCFD)) * nudLotBuy.Value);
                }
                
                var bid = (double)nudTPSell.Value;
                nudTPSell.DecimalPlaces = 0;
                nudTPSell.Increment = 1;
                if (Index.tab2TPMode == 1)
                {
                    nudTPSell.Value = (decimal)Math.Abs((int)((fd.bid - bid) / point));
                }
                else if (Index.tab2TPMode == 2)
                {
                    nudTPSell.Value = nudTPSell.Value / (Convert.ToDecimal(pointValue * fd.getBaseCurrencyTicker(convertCFD)) * nudLotSell.Value);
                }
            }
            else if (cmbTPTab2.SelectedItem.ToString() == "Price")
            {
                nudTPBuy.DecimalPlaces = digits;
                nudTPBuy.Increment = (decimal)point;
                nudTPBuy.Value = Convert.ToDecimal(fd.bid);
                nudTPSell.DecimalPlaces = digits;
                nudTPSell.Increment = (decimal)point;
                nudTPSell.Value = Convert.ToDecimal(fd.bid);
            }
            else if (cmbTPTab2.SelectedIndex == 2)
            {
                if(Index.tab2TPMode != 2)
                {
                    double tmpVal = 0;
                    var bid = (double)nudTPSell.Value;
                    if (Index.tab2TPMode == 1)
                    {
                        tmpVal = Math.Abs((int)((fd.bid - bid) / point));
                    }
                    else
                    {
                        tmpVal = Convert.ToDouble(nudTPPercentSell.Value);
                    }
                    nudTPSell.Value = Convert.ToDecimal(tmpVal * pointValue * fd.getBaseCurrencyTicker(convertCFD)) * nudLotSell.Value;

                    double tmpVal2 = 0;
                    var ask = (double)nudTPBuy.Value;
                    if (Index.tab2TPMode == 1)
                    {
                        tmpVal2 = Math.Abs((int)((ask - fd.ask) / point));
                    }
                    else
                    {
                        tmpVal2 = Convert.ToDouble(nudTPPercentSell.Value);
                    }
                    nudTPBuy.Value = Convert.ToDecimal(tmpVal2 * pointValue * fd.getBaseCurrencyTicker(convertCFD)) * nudLotBuy.Value;
                }
            }
            Index.tab2TPMode = cmbTPTab2.SelectedIndex;
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            new OptionsForm(this) { TopMost = TopMost }.ShowDialog();
        }

        private void btnCloseAll_Click(object sender, EventArgs e)
        {
            if (!cbTab2.Checked)
            {
                this.BeginInvoke((MethodInvoker)delegate
                {
                    btnCloseAll_Click();
                });
            }
            else
            {
                this.BeginInvoke((MethodInvoker)delegate
                {
                    tab2CloseAll();
                });
            }
        }

        private void btnPresets_Click(object sender, EventArgs e)
        {
            new Presets(this) { TopMost = TopMost }.ShowDialog();
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            string key = e.KeyCode.ToString().Trim();
            if (key.Length > 1 && key.StartsWith("D"))
                key = key.Substring(1);
            for (int i = 1; i < lShortcuts.Count; i++)
            {
                Shortcut s = lShortcuts[i];

                //Check if wanted key(set in s.key)  is used, if not, there is no need for futher checking, so skip
                if (key != s.key)
                    continue;

                //Every special key the shortcut needs has to be held
                if (s.specialKey != 0)
                {
                    if ((s.specialKey == 2 || s.specialKey == 4) && !e.Control)
                        continue;
                    if ((s.specialKey == 3 || s.specialKey == 4) && !e.Shift)
                        continue;
                    if ((s.specialKey == 1 || s.specialKey == 4) && !e.Alt)
                        continue;
                }

                if (i - 1 == 1)
                    btnBuy_Click();
                else if (i - 1 == 0)
                    btnSell_Click();
                else if (i - 1 == 2)
                    btnPending_Click();
                else if (i - 1 == 4)
                    btnCloseSell_Click();
                else if (i - 1 == 3)
                    btnCloseBuy_Click();
                else if (i - 1 == 6)
                    btnClosePendingSell_Click();
                else if (i - 1 == 5)
                    btnClosePendingBuy_Click();
            }
            if(e.KeyCode == Keys.Return)
            {
                ActiveControl = null;
            }
        }

        private void nudRBuy_ValueChanged(object sender, EventArgs e)
        {
            calculateLotFromRisk(fd.bid, fd.ask, fd.equity);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            loadSettings();

            resetPanels();
        }
        #endregion
        #region Other Methods
        #region Panel Settings
        public void loadPanelSettings()
        {
            List<DisplayPanel> panels = new List<DisplayPanel>();

            //Tab 1:
            DisplayPanel pSumPL = new DisplayPanel();
            pSumPL.number = 0;
            pSumPL.name = "SumPL";
            pSumPL.show = true;
            pSumPL.controls = new List<controlEnabled>{
                new controlEnabled("lblSumPL",true),
                new controlEnabled("lblLots",true)
            };
            pSumPL.tabNumber = 0;
            panels.Add(pSumPL);

            DisplayPanel pPreview = new DisplayPanel();
            pPreview.number = 1;
            pPreview.name = "Preview";
            pPreview.show = true;
            pPreview.controls = new List<controlEnabled>
            {
                new controlEnabled("cbPreview",true)
            };
            pPreview.tabNumber = 0;
            panels.Add(pPreview);

            DisplayPanel pPending = new DisplayPanel();
            pPending.number = 2;
            pPending.name = "Pending";
            pPending.show = true;
            pPending.controls = new List<controlEnabled>
            {
                new controlEnabled("cbPending",true),
                new controlEnabled("nudPending",false),
                new controlEnabled("cmbPending",false)
            };
            pPending.tabNumber = 0;
            panels.Add(pPending);

            DisplayPanel pLot = new DisplayPanel();
            pLot.number = 3;
            pLot.name = "Lot";
            pLot.show = true;
            pLot.controls = new List<controlEnabled>
            {
                new controlEnabled("lblLot",true),
                new controlEnabled("nudLot",true),
                new controlEnabled("cmbLotMode",true),
                new controlEnabled("nudRisk",false)
            };
            pLot.tabNumber = 0;
            panels.Add(pLot);

            DisplayPanel pSL = new DisplayPanel();
            pSL.number = 4;
            pSL.name = "SL";
            pSL.show = true;
            pSL.controls = new List<controlEnabled>
            {
                new controlEnabled("cbSL",true),
                new controlEnabled("nudSL",false),
                new controlEnabled("cmbSL",false)
            };
            pSL.tabNumber = 0;
            panels.Add(pSL);

            DisplayPanel pTP = new DisplayPanel();
            pTP.number = 5;
            pTP.name = "TP";
            pTP.show = true;
            pTP.controls = new List<controlEnabled>
            {
                new controlEnabled("cbTP",true),
                new controlEnabled("nudTP",false),
                new controlEnabled("cmbTP",false)
            };
            pTP.tabNumber = 0;
            panels.Add(pTP);

            DisplayPanel pSlippage = new DisplayPanel();
            pSlippage.number = 6;
            pSlippage.name = "Slippage";
            pSlippage.show = true;
            pSlippage.controls = new List<controlEnabled>
            {
                new controlEnabled("cbSlippage",true),
                new controlEnabled("nudSlippage",false)
            };
            pSlippage.tabNumber = 0;
            panels.Add(pSlippage);

            DisplayPanel pMaxSpread = new DisplayPanel();
            pMaxSpread.number = 7;
            pMaxSpread.name = "MaxSpread";
            pMaxSpread.show = true;
            pMaxSpread.controls = new List<controlEnabled>
            {
                new controlEnabled("cbMaxSpread",true),
                new controlEnabled("nudMaxSpread",false)
            };
            pMaxSpread.tabNumber = 0;
            panels.Add(pMaxSpread);

            DisplayPanel pComment = new DisplayPanel();
            pComment.number = 8;
            pComment.name = "Comment";
            pComment.show = true;
            pComment.controls = new List<controlEnabled>
            {
                new controlEnabled("cbComment",true),
                new controlEnabled("tbComment",false)
            };
            pComment.tabNumber = 0;
            panels.Add(pComment);
            
            DisplayPanel pTcMain = new DisplayPanel();
            pTcMain.number = 0;
            pTcMain.name = "TcMain";
            pTcMain.show = true;
            pTcMain.controls = new List<controlEnabled>
            {
                new controlEnabled("tcMain",true)
            };
            pTcMain.tabNumber = -1;
            panels.Add(pTcMain);

            DisplayPanel pCloseOpened = new DisplayPanel();
            pCloseOpened.number = 1;
            pCloseOpened.name = "CloseOpened";
            pCloseOpened.show = false;
            pCloseOpened.controls = new List<controlEnabled>
            {
                new controlEnabled("btnCloseBuy",true),
                new controlEnabled("btnCloseSell",true)
            };
            pCloseOpened.tabNumber = -1;
            panels.Add(pCloseOpened);

            DisplayPanel pClosePending = new DisplayPanel();
            pClosePending.number = 2;
            pClosePending.name = "ClosePending";
            pClosePending.show = false;
            pClosePending.controls = new List<controlEnabled>
            {
                new controlEnabled("btnClosePendingBuy",true),
                new controlEnabled("btnClosePendingSell",true)
            };
            pClosePending.tabNumber = -1;
            panels.Add(pClosePending);

            DisplayPanel pCloseAll = new DisplayPanel();
            pCloseAll.number = 3;
            pCloseAll.name = "CloseAll";
            pCloseAll.show = true;
            pCloseAll.controls = new List<controlEnabled>
            {
                new controlEnabled("btnCloseAll",true)
            };
            pCloseAll.tabNumber = -1;
            panels.Add(pCloseAll);

            DisplayPanel pAlwaysOnTop = new DisplayPanel();
            pAlwaysOnTop.number = 4;
            pAlwaysOnTop.name = "AlwaysOnTop";
            pAlwaysOnTop.show = false;
            pAlwaysOnTop.controls = new List<controlEnabled>
            {
                new controlEnabled("cbAlwaysOnTop",true),
                new controlEnabled("cbPin",true),
                new controlEnabled("lblLastTick",true)
            };
            pAlwaysOnTop.tabNumber = -1;
            panels.Add(pAlwaysOnTop);

            DisplayPanel pTesterSpeed = new DisplayPanel();
            pTesterSpeed.number = 5;
            pTesterSpeed.name = "TesterSpeed";
            pTesterSpeed.show = true;
            pTesterSpeed.controls = new List<controlEnabled>
            {
                new controlEnabled("lblSpeed",true),
                new controlEnabled("tbSpeed",true)
            };
            pTesterSpeed.tabNumber = -1;
            panels.Add(pTesterSpeed);

            //Tab 2:
            DisplayPanel pSumPLTab2 = new DisplayPanel();
            pSumPLTab2.number = 0;
            pSumPLTab2.name = "SumPL";
            pSumPLTab2.show = true;
            pSumPLTab2.controls = new List<controlEnabled>{
                new controlEnabled("lblSumPLTab2",true),
                new controlEnabled("lblLotsTab2",true)
            };
            pSumPLTab2.tabNumber = 1;
            panels.Add(pSumPLTab2);

            DisplayPanel pPreviewTab2 = new DisplayPanel();
            pPreviewTab2.number = 1;
            pPreviewTab2.name = "Preview";
            pPreviewTab2.show = true;
            pPreviewTab2.controls = new List<controlEnabled>
            {
                new controlEnabled("cbPreviewBuyTab2",true),
                new controlEnabled("cbPreviewSellTab2",true)
            };
            pPreviewTab2.tabNumber = 1;
            panels.Add(pPreviewTab2);

            DisplayPanel pPendingTab2 = new DisplayPanel();
            pPendingTab2.number = 2;
            pPendingTab2.name = "Pending";
            pPendingTab2.show = true;
            pPendingTab2.controls = new List<controlEnabled>
            {
                new controlEnabled("cbPendingSell",true),
                new controlEnabled("nudPendingSell",false),
                new controlEnabled("cmbPendingTab2",false),
                new controlEnabled("cbPendingBuy",true),
                new controlEnabled("nudPendingBuy",false)
            };
            pPendingTab2.tabNumber = 1;
            panels.Add(pPendingTab2);

            DisplayPanel pLotTab2 = new DisplayPanel();
            pLotTab2.number = 3;
            pLotTab2.name = "Lot";
            pLotTab2.show = true;
            pLotTab2.controls = new List<controlEnabled>
            {
                new controlEnabled("lblLotSell",true),
                new controlEnabled("nudLotSell",true),
                new controlEnabled("lblLotBuy",true),
                new controlEnabled("nudLotBuy",true)
            };
            pLotTab2.tabNumber = 1;
            panels.Add(pLotTab2);

            DisplayPanel pRiskTab2 = new DisplayPanel();
            pRiskTab2.number = 4;
            pRiskTab2.name = "Risk";
            pRiskTab2.show = true;
            pRiskTab2.controls = new List<controlEnabled>
            {
                new controlEnabled("cmbLotModeSell",true),
                new controlEnabled("nudRiskSell",false),
                new controlEnabled("cmbLotModeBuy",true),
                new controlEnabled("nudRiskBuy",false)
            };
            pRiskTab2.tabNumber = 1;
            panels.Add(pRiskTab2);

            DisplayPanel pSLTab2 = new DisplayPanel();
            pSLTab2.number = 5;
            pSLTab2.name = "SL";
            pSLTab2.show = true;
            pSLTab2.controls = new List<controlEnabled>
            {
                new controlEnabled("cbSLSell",true),
                new controlEnabled("nudSLSell",false),
                new controlEnabled("cmbSLTab2",false),
                new controlEnabled("cbSLBuy",true),
                new controlEnabled("nudSLBuy",false)
            };
            pSLTab2.tabNumber = 1;
            panels.Add(pSLTab2);

            DisplayPanel pTPTab2 = new DisplayPanel();
            pTPTab2.number = 6;
            pTPTab2.name = "TP";
            pTPTab2.show = true;
            pTPTab2.controls = new List<controlEnabled>
            {
                new controlEnabled("cbTPSell",true),
                new controlEnabled("nudTPSell",false),
                new controlEnabled("cmbTPTab2",false),
                new controlEnabled("cbTPBuy",true),
                new controlEnabled("nudTPBuy",false)
            };
            pTPTab2.tabNumber = 1;
            panels.Add(pTPTab2);

            DisplayPanel pSlippageTab2 = new DisplayPanel();
            pSlippageTab2.number = 7;
            pSlippageTab2.name = "Slippage";
            pSlippageTab2.show = true;
            pSlippageTab2.controls = new List<controlEnabled>
            {
                new controlEnabled("cbSlippageSell",true),
                new controlEnabled("nudSlippageSell",false),
                new controlEnabled("cbSlippageBuy",true),
                new controlEnabled("nudSlippageBuy",false)
            };
            pSlippageTab2.tabNumber = 1;
            panels.Add(pSlippageTab2);

            DisplayPanel pMaxSpreadTab2 = new DisplayPanel();
            pMaxSpreadTab2.number = 8;
            pMaxSpreadTab2.name = "MaxSpread";
            pMaxSpreadTab2.show = true;
            pMaxSpreadTab2.controls = new List<controlEnabled>
            {
                new controlEnabled("cbMaxSpreadSell",true),
                new controlEnabled("nudMaxSpreadSell",false),
                new controlEnabled("cbMaxSpreadBuy",true),
                new controlEnabled("nudMaxSpreadBuy",false)
            };
            pMaxSpreadTab2.tabNumber = 1;
            panels.Add(pMaxSpreadTab2);

            DisplayPanel pCommentTab2 = new DisplayPanel();
            pCommentTab2.number = 9;
            pCommentTab2.name = "Comment";
            pCommentTab2.show = true;
            pCommentTab2.controls = new List<controlEnabled>()
            {
                new controlEnabled("cbCommentSell",true),
                new controlEnabled("tbCommentSell",false),
                new controlEnabled("cbCommentBuy",true),
                new controlEnabled("tbCommentBuy",false)
            };
            pCommentTab2.tabNumber = 1;
            panels.Add(pCommentTab2);

            panelSettings = panels;
        }
        #endregion
        
        private void pbPin_Click(object sender, EventArgs e)
        {
            miAlwaysOnTop.Checked = !miAlwaysOnTop.Checked;

            panelSettings.Find(p => p.name == "AlwaysOnTop").show = miAlwaysOnTop.Checked;

            resetPanels();
        }

        private void miBar1_Click(object sender, EventArgs e)
        {
            miBar1.Checked = !miBar1.Checked;

            panelSettings.Find(p => p.name == "SumPL").show = miBar1.Checked;

            resetPanels();
        }

        private void miBar2_Click(object sender, EventArgs e)
        {
            miBar2.Checked = !miBar2.Checked;

            panelSettings.Find(p => p.name == "Preview").show = miBar2.Checked;

            resetPanels();
        }
        private void miBar3_Click(object sender, EventArgs e)
        {
            miBar3.Checked = !miBar3.Checked;

            panelSettings.Find(p => p.name == "Pending").show = miBar3.Checked;

            resetPanels();
        }

        private void miBar4_Click(object sender, EventArgs e)
        {
            miBar4.Checked = !miBar4.Checked;

            panelSettings.Find(p => p.name == "Lot").show = miBar4.Checked;

            resetPanels();
        }

        private void miBar5_Click(object sender, EventArgs e)
        {
            miBar5.Checked = !miBar5.Checked;

            panelSettings.Find(p => p.name == "SL").show = miBar5.Checked;

            resetPanels();
        }

        private void miBar6_Click(object sender, EventArgs e)
        {
            miBar6.Checked = !miBar6.Checked;

            panelSettings.Find(p => p.name == "TP").show = miBar6.Checked;

            resetPanels();
        }

        private void miBar7_Click(object sender, EventArgs e)
        {
            miBar7.Checked = !miBar7.Checked;

            panelSettings.Find(p => p.name == "Slippage").show = miBar7.Checked;

            resetPanels();
        }

        private void miBar8_Click(object sender, EventArgs e)
        {
            miBar8.Checked = !miBar8.Checked;

            panelSettings.Find(p => p.name == "MaxSpread").show = miBar8.Checked;

            resetPanels();
        }

        private void miBar9_Click(object sender, EventArgs e)
        {
            miBar9.Checked = !miBar9.Checked;

            panelSettings.Find(p => p.name == "Comment").show = miBar9.Checked;

            resetPanels();
        }

        private void miBar11_Click(object sender, EventArgs e)
        {
            miBar11.Checked = !miBar11.Checked;

            panelSettings.Find(p => p.name == "TcMain").show = miBar11.Checked;

            resetPanels();
        }

        private void miBar12_Click(object sender, EventArgs e)
        {
            miBar12.Checked = !miBar12.Checked;

            panelSettings.Find(p => p.name == "CloseOpened").show = miBar12.Checked;

            resetPanels();
        }

        private void miBar13_Click(object sender, EventArgs e)
        {
            miBar13.Checked = !miBar13.Checked;

            panelSettings.Find(p => p.name == "ClosePending").show = miBar13.Checked;

            resetPanels();
        }
        
        private void miBar15_Click(object sender, EventArgs e)
        {
            miBar15.Checked = !miBar15.Checked;

            panelSettings.Find(p => p.name == "CloseAll").show = miBar15.Checked;

            resetPanels();
        }

        private void miBar18_Click(object sender, EventArgs e)
        {
            miBar18.Checked = !miBar18.Checked;

            panelSettings.Find(p => p.name == "TesterSpeed").show = miBar18.Checked;

            resetPanels();
        }

        private void miBar21_Click(object sender, EventArgs e)
        {
            miBar21.Checked = !miBar21.Checked;

            panelSettings.Find(p => p.name == "SumPL").show = miBar21.Checked;

            resetPanels();
        }

        private void miBar22_Click(object sender, EventArgs e)
        {
            miBar22.Checked = !miBar22.Checked;

            panelSettings.Find(p => p.name == "Preview").show = miBar22.Checked;

            resetPanels();
        }

        private void miBar23_Click(object sender, EventArgs e)
        {
            miBar23.Checked = !miBar23.Checked;

            panelSettings.Find(p => p.name == "Pending").show = miBar23.Checked;

            resetPanels();
        }

        private void miBar24_Click(object sender, EventArgs e)
        {
            miBar24.Checked = !miBar24.Checked;

            panelSettings.Find(p => p.name == "Lot").show = miBar24.Checked;

            resetPanels();
        }

        private void miBar25_Click(object sender, EventArgs e)
        {
            miBar25.Checked = !miBar25.Checked;

            panelSettings.Find(p => p.name == "Risk").show = miBar25.Checked;

            resetPanels();
        }

        private void miBar26_Click(object sender, EventArgs e)
        {
            miBar26.Checked = !miBar26.Checked;

            panelSettings.Find(p => p.name == "SL").show = miBar26.Checked;

            resetPanels();
        }

        private void miBar27_Click(object sender, EventArgs e)
        {
            miBar27.Checked = !miBar27.Checked;

            panelSettings.Find(p => p.name == "TP").show = miBar27.Checked;

            resetPanels();
        }

        private void miBar32_CheckedChanged(object sender, EventArgs e)
        {
            panelSettings.Find(p => p.name =="CloseOpened").controls.Find(c => c.name == "btnCloseBuy").enabled = miBar32.Checked;
            panelSettings.Find(p => p.name == "CloseOpened").controls.Find(c => c.name == "btnCloseSell").enabled = miBar32.Checked;
            btnCloseBuy.Enabled = miBar32.Checked;
            btnCloseSell.Enabled = miBar32.Checked;
        }

        private void cmbLotMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            var ind = cmbLotMode.SelectedIndex;
            var bol = ind == 0 ? false : true;

            if(ind == 1)
            {
                if(Index.mainTabLotMode == 2)
                {
                    decimal tmpVal = 100 * nudRisk.Value / Convert.ToDecimal(fd.equity);
                    nudRisk.Value = tmpVal;
                }
                nudRisk.Maximum = 100;
                nudRisk.DecimalPlaces = 1;
                nudRisk.Increment = Convert.ToDecimal(0.1);
                
                if (cmbRisk.Items.Contains("Cash"))
                    cmbRisk.Items.Remove("Cash");

                if(cmbRiskBuy.Items.Contains("Cash"))
                    cmbRiskBuy.Items.Remove("Cash");
            }
            else if(ind == 2)
            {
                nudRisk.Maximum = Convert.ToDecimal(fd.equity);
                nudRisk.DecimalPlaces = 0;
                nudRisk.Increment = Convert.ToDecimal(10);
                if (Index.mainTabLotMode == 1)
                {
                    nudRisk.Value = nudRisk.Value * Convert.ToDecimal(fd.equity) / 100 ;
                }

                if (cmbRisk.Items.Contains("Cash"))
                    cmbRisk.Items.Remove("Cash");

                if (cmbRiskBuy.Items.Contains("Cash"))
                    cmbRiskBuy.Items.Remove("Cash");


            }
            else
            {
               if (!cmbRisk.Items.Contains("Cash"))
                    cmbRisk.Items.Add("Cash");

                if (!cmbRiskBuy.Items.Contains("Cash"))
                    cmbRiskBuy.Items.Add("Cash");
            }

            panelSettings.Find(p => p.name == "Risk").controls.Find(c => c.name == "nudRisk").enabled = bol;
            panelSettings.Find(p => p.name == "Lot").controls.Find(c => c.name == "nudLot").enabled = !bol;
            nudRisk.Enabled = bol;
            nudLot.Enabled = !bol;

            calculateLotFromRisk(fd.bid, fd.ask, fd.equity);

            Index.mainTabLotMode = ind;
        }
        private void cbSLEnabled_CheckedChanged(object sender, EventArgs e)
        {
            panelSettings.Find(p => p.name == "SL").controls.Find(c => c.name == "nudSL").enabled = cbSLEnabled.Checked;
            panelSettings.Find(p => p.name == "SL").controls.Find(c => c.name == "cmbSL").enabled = cbSLEnabled.Checked;

            nudSLValue.Enabled = cbSLEnabled.Checked;
            cmbRisk.Enabled = cbSLEnabled.Checked;

            calculateLotFromRisk(fd.bid, fd.ask, fd.equity);
        }
        private void cbTPEnabled_CheckedChanged(object sender, EventArgs e)
        {
            panelSettings.Find(p => p.name == "TP").controls.Find(c => c.name == "nudTP").enabled = cbTPEnabled.Checked;
            panelSettings.Find(p => p.name == "TP").controls.Find(c => c.name == "cmbTP").enabled = cbTPEnabled.Checked;

            nudTPPercentSell.Enabled = cbTPEnabled.Checked;
            cmbRiskBuy.Enabled = cbTPEnabled.Checked;
        }
        #endregion
    }
}
