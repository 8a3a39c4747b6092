using VeltaLor.CustomControls;
using VeltaLor.CustomObjects;
using VeltaLor.Tools;

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;


namespace VeltaLor
{
  public partial class frmMainForm : Form
  {
    public FeedData fd = new FeedData();

    public string instrument = "";
    public int magic = 0;

    public int digits = 5;
    public double point = 0.00001;

    public double minLot = 0.01;
    public double maxLot = 100;
    public double pointValue = 1;

    public bool isTesting = true;

    public int[] buttonAction = new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 };

    int testingPrice = 0;

    public SettingsManager settingsManager;

    public BindingList<Order> lOrders = new BindingList<Order>();

    public List<OrderAction> lOrderActions = new List<OrderAction>();
    public List<PartialClose> lPartialClose = new List<PartialClose>();

    public List<Shortcut> lShortcuts = new List<Shortcut>();

    public ScreenshotManagement Screenshot = new ScreenshotManagement();
    public SLTPManagement sltpManagement = new SLTPManagement();
    public TimeManagement timeManagement = new TimeManagement();

    public bool oneClickTrading = true;
    public bool infoRealization = true;
    public bool infoError = true;

    public bool convertCFD = true;

    public List<DisplayPanel> panelSettings = new List<DisplayPanel>();

    public frmOrderForm frmOrder = null;
    public int ChartHandle = 0;
    public string currentSettingsName = "";

    private System.ComponentModel.IContainer components = null;

    private TabControl tabControl1;
    private TabPage tabPage1;
    private TabPage tabPage2;
    private Button buttonBuyPrice;
    private Button buttonSellPrice;
    private Label label06;
    private NumericUpDown cEditRisk;
    private CheckBox checkBox1;
    private Label label07;
    private Label label1;
    private NumericUpDown cEditStopLoss;
    private NumericUpDown numericUpDown1;
    private CheckBox checkBox2;
    private NumericUpDown numericUpDown2;
    private CheckBox checkBox3;
    private NumericUpDown numericUpDown3;
    private CheckBox checkBox4;
    private NumericUpDown cEditTakeProfit;
    private CheckBox checkBox5;
    private NumericUpDown numericUpDown4;
    private ComboBox comboBox1;
    private ComboBox comboBox2;
    private ComboBox comboBox3;
    private Button button1;
    private Button button2;
    private Button button3;
    private Button button4;
    private Button button5;
    private Label label03;
    private CheckBox checkBox6;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem toolStripMenuItem1;
    private ToolStripMenuItem toolStripMenuItem2;
    private ToolStripMenuItem toolStripMenuItem3;
    private ToolStripMenuItem toolStripMenuItem4;
    private ToolStripMenuItem toolStripMenuItem5;
    private ToolStripMenuItem toolStripMenuItem6;
    private Label label09;
    private ToolTip toolTip1;
    private Label label2;
    private TrackBar numericalRefresh;
    private Label label3;
    private NumericUpDown cEditStopLossP4;
    private NumericUpDown numericUpDown5;
    private CheckBox checkBox7;
    private NumericUpDown numericUpDown6;
    private CheckBox checkBox8;
    private NumericUpDown numericUpDown7;
    private CheckBox checkBox9;
    private NumericUpDown cEditStopLossP5;
    private CheckBox checkBox10;
    private NumericUpDown numericUpDown8;
    private NumericUpDown numericUpDown9;
    private CheckBox checkBox11;
    private Label label63;
    private ComboBox comboBox4;
    private ComboBox comboBox5;
    private ComboBox comboBox6;
    private Label label4;
    private NumericUpDown cEditStopLossP2;
    private NumericUpDown numericUpDown10;
    private CheckBox checkBox12;
    private NumericUpDown numericUpDown11;
    private CheckBox checkBox13;
    private NumericUpDown numericUpDown12;
    private CheckBox checkBox14;
    private NumericUpDown cEditStopLossP3;
    private CheckBox checkBox15;
    private NumericUpDown numericUpDown13;
    private NumericUpDown numericUpDown14;
    private CheckBox checkBox16;
    private Label label61;
    private Label label60;
    private Button buttonBuyPrice2;
    private Button buttonSellPrice2;
    private Button button6;
    private ToolStripMenuItem toolStripMenuItem7;
    private ToolStripMenuItem toolStripMenuItem8;
    private ToolStripMenuItem toolStripMenuItem9;
    private ToolStripMenuItem toolStripMenuItem10;
    private ToolStripMenuItem toolStripMenuItem11;
    private ToolStripMenuItem toolStripMenuItem12;
    private ToolStripMenuItem toolStripMenuItem13;
    private ToolStripMenuItem toolStripMenuItem14;
    private ToolStripMenuItem toolStripMenuItem15;
    private ToolStripMenuItem toolStripMenuItem16;
    private ToolStripMenuItem toolStripMenuItem17;
    private ToolStripMenuItem toolStripMenuItem18;
    private Button buttonSellBest;
    private Button buttonBuy;
    private Button buttonSell;
    private Button buttonBuyBest;
    private ToolStripMenuItem toolStripMenuItem19;
    private ToolStripMenuItem toolStripMenuItem20;
    private ToolStripMenuItem toolStripMenuItem21;
    private ContextMenuStrip contextMenuStrip2;
    private ToolStripMenuItem toolStripMenuItem22;
    private ToolStripMenuItem toolStripMenuItem23;
    private ToolStripMenuItem toolStripMenuItem24;
    public ContextMenuStrip cmsTools;
    private CheckBox checkBox17;
    public ContextMenuStrip cmsMain;
    private CheckBox checkBox18;
    private CheckBox checkBox19;
    private CheckBox checkBox20;
    private ToolStripMenuItem toolStripMenuItem25;
    private ToolStripMenuItem toolStripMenuItem26;
    public ContextMenuStrip cmsTab2;
    private ComboBox comboBox7;
    private TextBox textBox1;
    private CheckBox checkBox21;
    private TextBox textBox2;
    private TextBox textBox3;
    private CheckBox checkBox22;
    private CheckBox checkBox23;
    private ToolStripMenuItem toolStripMenuItem27;
    private ToolStripMenuItem toolStripMenuItem28;
    private ComboBox comboBox8;
    private ComboBox comboBox9;

    public frmMainForm(string instrument, int magic, int digits, double point, double minLot, double maxLot, bool isTesting, double pointValue, int handle, string currSettingsName, double bid, double ask, double equity)
    {
      int I = 0;
      try {
        InitializeComponent();

        this.instrument = instrument;

        this.magic = magic;

        this.digits = digits;
        this.point = point;

        this.minLot = minLot;
        this.maxLot = maxLot;

        this.pointValue = pointValue;

        this.isTesting = isTesting;

        this.ChartHandle = handle;

        fd.SetData(bid, ask, equity);

        cEditStopLoss.TextChanged += new EventHandler(SLTP_TextChanged);
        cEditTakeProfit.TextChanged += new EventHandler(SLTP_TextChanged);
        cEditRisk.TextChanged += new EventHandler(SLTP_TextChanged);
        cEditStopLossP2.TextChanged += new EventHandler(SLTP_TextChanged);
        cEditStopLossP3.TextChanged += new EventHandler(SLTP_TextChanged);
        cEditStopLossP4.TextChanged += new EventHandler(SLTP_TextChanged);
        cEditStopLossP5.TextChanged += new EventHandler(SLTP_TextChanged);

        loadPanelSettings();
        SetText();

        I++;

        I++;
  			buttonBuy.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);  // colors as ARGB 32
  			buttonBuyBest.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
  			buttonSell.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
  			buttonSellBest.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);

        settingsManager = new SettingsManager();
        settingsManager.Reload();
        if (settingsManager.AllSettingsList.Count == 0) {
          settingsManager.setDefaultSettings();
          LoadSettings(0);
        }
        else {
          if (currSettingsName != "") {
            LoadSettings(this.settingsIndex(currSettingsName));
          }
          else
            LoadSettings(this.currentSettingsIndex());
          settingsManager.Save();
        }

        I++;
      }
      catch(Exception exc) {
        MessageBox.Show("frmMainForm: " + I + ": " + exc); 
      }
    }
		///<summary>
		/// find settings index by name 
		///</summary>
    public int settingsIndex(string settingsName)
		{
      int ndx = 0;

      for (int idx = 0; idx < settingsManager.AllSettingsList.Count; idx++) {
        ArrayList arrSettings = (ArrayList)settingsManager.AllSettingsList[idx];
        if (Convert.ToString(arrSettings[0]) == settingsName) {
          ndx = idx;
          break;
        }
      }

      return ndx;
    }
		///<summary>
		/// find current settings index 
		///</summary>
    public int currentSettingsIndex()
		{
      int ndx = 0;

      for (int idx = 0; idx < settingsManager.AllSettingsList.Count; idx++) {
        ArrayList arrSettings = (ArrayList)settingsManager.AllSettingsList[idx];
        if (Convert.ToBoolean(arrSettings[4])) {
          ndx = idx;
          break;
        }
      }

      return ndx;
    }

    public void setData(double bid, double ask, string time, double sumPLinCurrency, int sumPLinPoints, double sumLot, int positionsNumber, double equity, double baseCurrencyTicker)
    {
      double baseTicker = 1;
      if(convertCFD) baseTicker = baseCurrencyTicker;
      fd.SetData(bid, ask, time, sumPLinCurrency, sumPLinPoints, sumLot, positionsNumber, equity, baseTicker);

      if (isTesting) {
        testingPrice++;
        if (testingPrice > 1000) testingPrice = 0;

        int v = numericalRefresh.Value;

        if (v < 7 && v >= 0) {
          // nothing
        }
        else if (v == 7) {
          if (testingPrice % 5 != 0) return;
        }
        else if (v == 8) {
          if (testingPrice % 30 != 0) return;
        }
        else if (v == 9) {
          if (testingPrice % 100 != 0) return;
        }
        else {
          if (testingPrice % 1000 != 0) return;
        }
      }

      calculateLotFromRisk(bid, ask, equity);

      if (Activation.State() == 1) SetDisplay();

      label03.Text = time;

      if (tabControl1.SelectedIndex == 0) {
        label06.Text = ((int)Math.Round((ask - bid) / point)).ToString();
        label07.Text = sumPLinCurrency + " (" + sumPLinPoints + ")";
        if (sumPLinCurrency > 0) label07.ForeColor = Color.Green; else if (sumPLinCurrency < 0) label07.ForeColor = Color.Red; else label07.ForeColor = Color.Black;
        label09.Text = sumLot + " (" + positionsNumber + ")";
      }
      else if (tabControl1.SelectedIndex == 1) {
        label60.Text = ((int)Math.Round((ask - bid) / point)).ToString();
        label61.Text = sumPLinCurrency + " (" + sumPLinPoints + ")";
        if (sumPLinCurrency > 0) label61.ForeColor = Color.Green; else if (sumPLinCurrency < 0) label61.ForeColor = Color.Red; else label61.ForeColor = Color.Black;
        label63.Text = sumLot + " (" + positionsNumber + ")";
      }
    }
		///<summary>
		/// draw current prices on the buy and sell buttons of the active tab
		///</summary>
    private void SetDisplay()
    {
      Bitmap bmpBuy, bmpSell;

      if (tabControl1.SelectedIndex == 0) {
        bmpBuy = new Bitmap(buttonBuyPrice.ClientRectangle.Width, buttonBuyPrice.ClientRectangle.Height);
        buttonBuyPrice.Image = DrawPriceButton(bmpBuy, fd.ask, "Buy");
        buttonBuyPrice.ImageAlign = ContentAlignment.MiddleCenter;

        bmpSell = new Bitmap(buttonSellPrice.ClientRectangle.Width, buttonSellPrice.ClientRectangle.Height);
        buttonSellPrice.Image = DrawPriceButton(bmpSell, fd.bid, "Sell");
        buttonSellPrice.ImageAlign = ContentAlignment.MiddleCenter;
      }
      else if (tabControl1.SelectedIndex == 1) {
        bmpBuy = new Bitmap(buttonBuyPrice2.ClientRectangle.Width, buttonBuyPrice2.ClientRectangle.Height);
        buttonBuyPrice2.Image = DrawPriceButton(bmpBuy, fd.ask, "Buy");
        buttonBuyPrice2.ImageAlign = ContentAlignment.MiddleCenter;

        bmpSell = new Bitmap(buttonSellPrice2.ClientRectangle.Width, buttonSellPrice2.ClientRectangle.Height);
        buttonSellPrice2.Image = DrawPriceButton(bmpSell, fd.bid, "Sell");
        buttonSellPrice2.ImageAlign = ContentAlignment.MiddleCenter;
      }
    }
  }
}
