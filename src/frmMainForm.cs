/*
 * Runs a trading panel form: the constructor copies the instrument's parameters (digits, point
 * size, lot limits, point value, testing flag, chart handle) into fields and stores the starting
 * prices in a FeedData object. It then wires the stop loss, take profit and risk boxes to one
 * handler and picks a saved settings row, either by name or by its current flag. After
 * construction, each price update arrives through setData. setData stores the tick in the shared
 * FeedData first, and in testing mode may stop early depending on the speed slider, before it
 * recomputes the lot and refreshes the labels of the visible tab. SetDisplay reads the same
 * FeedData to redraw prices onto the Buy and Sell buttons of the selected tab, replacing the
 * buttons' previous images.
 */
using VeltaLor.CustomObjects;
using VeltaLor.Tools;
using X;

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace VeltaLor
{
  public partial class frmMainForm : Form
  {
    /// <summary>
    /// Shared latest market snapshot: the constructor and setData write into it, and SetDisplay
    /// reads its ask and bid to paint the buttons.
    /// </summary>
    public FeedData fd = new FeedData();

    public string instrument = "";
    public int magic = 0;

    /// <summary>
    /// Defaults for a five-digit quote; the constructor always overwrites digits and point with the
    /// caller's values, and point is the divisor that turns a price difference into whole points in
    /// setData.
    /// </summary>
    public int digits = 5;
    public double point = 0.00001;

    /// <summary>
    /// Overwritten by the constructor from the caller's instrument data, like pointValue below.
    /// </summary>
    public double minLot = 0.01;
    public double maxLot = 100;
    public double pointValue = 1;

    /// <summary>
    /// When true, setData throttles screen refreshes by the tbSpeed slider; the prices in fd are
    /// still updated on every call.
    /// </summary>
    public bool isTesting = true;

    public int[] buttonAction = new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 };

    /// <summary>
    /// Tick counter used only for that throttling; setData raises it to 1..1000 and resets it to 0
    /// once it passes 1000, so it cycles through 1001 values.
    /// </summary>
    int testingPrice = 0;

    public SettingsManager settingsManager;

    /// <summary>
    /// BindingList raises list-change notifications, so controls bound to it follow orders being
    /// added or removed.
    /// </summary>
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

    /// <summary>
    /// When false, setData passes a base ticker of 1 to fd instead of the caller's
    /// baseCurrencyTicker.
    /// </summary>
    public bool convertCFD = true;

    public List<DisplayPanel> panelSettings = new List<DisplayPanel>();

    public frmOrderForm frmOrder = null;
    public int ChartHandle = 0;
    public string currentSettingsName = "";

    /// <summary>
    /// Created by InitializeComponent; tab 0 uses the unsuffixed controls, while tab 1 uses the
    /// Buy, Sell and Tab2 variants, as setData and SetDisplay show.
    /// </summary>
    private TabControl tcMain;
    private TabPage tpBothSides;
    private TabPage tpDefault;
    private Button btnBuy;
    private Button btnSell;
    private Label lblSpread;
    private NumericUpDown nudRisk;
    private CheckBox cbComment;
    private Label lblSumPL;
    private Label lblLot;
    private NumericUpDown nudSL;
    private NumericUpDown nudMaxSpread;
    private CheckBox cbPreview;
    private NumericUpDown nudSlippage;
    private CheckBox cbMaxSpread;
    private NumericUpDown nudLot;
    private CheckBox cbSlippage;
    private NumericUpDown nudTP;
    private CheckBox cbTP;
    private NumericUpDown nudPending;
    private ComboBox cmbLotMode;
    private ComboBox cmbTP;
    private ComboBox cmbSL;
    private Button btnCloseSell;
    private Button btnCloseBuy;
    private Button btnClosePendingSell;
    private Button btnClosePendingBuy;
    private Button btnCloseAll;
    private Label lblLastTick;
    private CheckBox cbSL;
    private ContextMenuStrip cmsTab1;
    private ToolStripMenuItem showPreviewToolStripMenuItem;
    private ToolStripMenuItem showPendingToolStripMenuItem;
    private ToolStripMenuItem showLotToolStripMenuItem;
    private ToolStripMenuItem showRiskToolStripMenuItem;
    private ToolStripMenuItem showSLToolStripMenuItem;
    private ToolStripMenuItem showTPToolStripMenuItem;
    private Label lblSumLots;
    private ToolTip tt;
    private Label lblLotBuy;
    private TrackBar tbSpeed;
    private Label lblLotSell;
    private NumericUpDown nudSLSell;
    private NumericUpDown nudRiskBuy;
    private CheckBox cbPending;
    private NumericUpDown nudMaxSpreadBuy;
    private CheckBox cbCommentSell;
    private NumericUpDown nudSlippageBuy;
    private CheckBox cbCommentBuy;
    private NumericUpDown nudTPSell;
    private CheckBox cbPreviewBuyTab2;
    private NumericUpDown nudLotBuy;
    private NumericUpDown nudPendingBuy;
    private CheckBox cbPreviewSellTab2;
    private Label lblSumLotsTab2;
    private ComboBox cmbPending;
    private ComboBox cmbLotModeBuy;
    private ComboBox cmbLotModeSell;
    private Label lblSpeed;
    private NumericUpDown nudSLBuy;
    private NumericUpDown nudRiskSell;
    private CheckBox cbMaxSpreadBuy;
    private NumericUpDown nudMaxSpreadSell;
    private CheckBox cbSlippageBuy;
    private NumericUpDown nudSlippageSell;
    private CheckBox cbTPBuy;
    private NumericUpDown nudTPBuy;
    private CheckBox cbSLBuy;
    private NumericUpDown nudLotSell;
    private NumericUpDown nudPendingSell;
    private CheckBox cbPendingBuy;
    private Label lblSumPLTab2;
    private Label lblSpreadTab2;
    private Button btnBuyTab2;
    private Button btnSellTab2;
    private Button btnOpenBoth;
    private ToolStripMenuItem showSlippageToolStripMenuItem;
    private ToolStripMenuItem showMaxSpreadToolStripMenuItem;
    private ToolStripMenuItem showCommentToolStripMenuItem;
    private ToolStripMenuItem tsmiShowPreview;
    private ToolStripMenuItem tsmiShowPending;
    private ToolStripMenuItem tsmiShowLot;
    private ToolStripMenuItem tsmiShowSL;
    private ToolStripMenuItem tsmiShowTP;
    private ToolStripMenuItem tsmiShowSlippage;
    private ToolStripMenuItem tsmiShowMaxSpread;
    private ToolStripMenuItem tsmiShowComment;
    private ToolStripMenuItem showClosePendingcmsMain;
    private Button btnView;
    private Button btnTools;
    private Button btnHelp;
    private Button btnScreenshot;
    private ToolStripMenuItem showCloseMarketcmsMain;
    private ToolStripMenuItem showCloseAllcmsMain;
    private ToolStripMenuItem showAlwaysOnTopcmsMain;
    private ContextMenuStrip cmsHelp;
    private ToolStripMenuItem showTesterSpeedcmsMain;
    private ToolStripMenuItem orderTableToolStripMenuItem;
    private ToolStripMenuItem tradeOptionsToolStripMenuItem;
    public ContextMenuStrip cmsTools;
    private CheckBox cbMaxSpreadSell;
    public ContextMenuStrip cmsMain;
    private CheckBox cbSlippageSell;
    private CheckBox cbTPSell;
    private CheckBox cbSLSell;
    private ToolStripMenuItem presetsToolStripMenuItem;
    private ToolStripMenuItem userManualToolStripMenuItem;
    public ContextMenuStrip cmsTab2;
    private ComboBox cmbTPTab2;
    private TextBox tbComment;
    private CheckBox cbPendingSell;
    private TextBox tbCommentBuy;
    private TextBox tbCommentSell;
    private CheckBox cbAlwaysOnTop;
    private CheckBox cbPin;
    private ToolStripMenuItem sampleVideoToolStripMenuItem;
    private ToolStripMenuItem aboutToolStripMenuItem;
    private ComboBox cmbSLTab2;
    private ComboBox cmbPendingTab2;

    public frmMainForm(string instrument, int magic, int digits, double point, double minLot, double maxLot, bool isTesting, double pointValue, int handle, string currSettingsName, double bid, double ask, double equity)
    {
      // Progress marker for the error message: it stays 0 through SetDisplay, is 2 during border
      // and settings setup, and 3 when everything has run.
      int step = 0;
      try {
        // Must run first: every control field is null until it has created them, and the handler
        // wiring and SetDisplay below use them.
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

        // Seeds fd with the starting prices so SetDisplay can draw real prices on the buttons
        // before the first setData call.
        fd.SetData(bid, ask, equity);

        // All seven boxes share one handler, so it runs on any edit of stop loss, take profit or
        // risk on either tab.
        nudSL.TextChanged += new EventHandler(SLTP_TextChanged);
        nudTP.TextChanged += new EventHandler(SLTP_TextChanged);
        nudRisk.TextChanged += new EventHandler(SLTP_TextChanged);
        nudSLBuy.TextChanged += new EventHandler(SLTP_TextChanged);
        nudTPBuy.TextChanged += new EventHandler(SLTP_TextChanged);
        nudSLSell.TextChanged += new EventHandler(SLTP_TextChanged);
        nudTPSell.TextChanged += new EventHandler(SLTP_TextChanged);

        loadPanelSettings();
        SetDisplay();

        step++;

        step++;
  			// An alpha of 0 makes the flat border fully transparent whatever the RGB values, so
  			// these four buttons show no border.
  			btnTools.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);  // colors as ARGB 32
  			btnScreenshot.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
  			btnHelp.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
  			btnView.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);

        // Reload fills AllSettingsList, whose rows are ArrayLists with the name at element 0 and
        // the current flag at element 4.
        settingsManager = new SettingsManager();
        settingsManager.Reload();
        // With no saved rows, defaults are created and the first row is loaded.
        if (settingsManager.AllSettingsList.Count == 0) {
          settingsManager.setDefaultSettings();
          LoadSettings(0);
        }
        else {
          // A non-empty name takes priority over the stored current flag; an unknown name falls
          // back to index 0 through settingsIndex.
          if (currSettingsName != "") {
            LoadSettings(this.settingsIndex(currSettingsName));
          }
          else
            LoadSettings(this.currentSettingsIndex());
          settingsManager.Save();
        }

        step++;
      }
      catch(Exception exc) {
        // The exception is shown, not rethrown, so the form is still returned and may be only
        // partly set up.
        MessageBox.Show("frmMainForm: " + step + ": " + exc); 
      }
    }
		///<summary>
		/// find settings index by name 
		///</summary>
    public int settingsIndex(string settingsName)
		{
      // Returns the first row whose element 0 equals the name exactly (ordinal, case-sensitive);
      // when nothing matches it returns 0, so a miss looks the same as a match on the first row.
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
      // Element 4 is read as a boolean; the first true row wins, and with none true the result is
      // 0. Convert.ToBoolean throws on a value it cannot convert, such as a non-boolean string.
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
      // A ticker of 1 leaves amounts unscaled when CFD conversion is off.
      double baseTicker = 1;
      if(convertCFD) baseTicker = baseCurrencyTicker;
      // Stored before the throttle below, so fd holds every tick even when its screen update is
      // skipped.
      fd.SetData(bid, ask, time, sumPLinCurrency, sumPLinPoints, sumLot, positionsNumber, equity, baseTicker);

      if (isTesting) {
        testingPrice++;
        if (testingPrice > 1000) testingPrice = 0;

        // Slider 0 to 6 refreshes on every tick, 7 on every 5th, 8 on every 30th, 9 on every
        // 100th, and any other value on every 1000th; for example at 9 the refreshes fall on
        // counts 100, 200 and so on up to 1000, then on the 0 after the wrap.
        int v = tbSpeed.Value;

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

      // Runs only on ticks that pass the throttle, with this tick's prices and equity.
      calculateLotFromRisk(bid, ask, equity);

      // The button prices are redrawn here only at licence level 1; at other levels this method
      // leaves the button images as they were.
      if (TerminalServer.Licence.getLevel() == 1) SetDisplay();

      lblLastTick.Text = time;

      // Only the selected tab's labels are refreshed; the hidden tab keeps older values until it
      // is selected and a later tick arrives.
      if (tcMain.SelectedIndex == 0) {
        // Spread in whole points, e.g. ask 1.10012 and bid 1.10000 with point 0.00001 give 12;
        // rounding absorbs floating-point error before the int cast.
        lblSpread.Text = ((int)Math.Round((ask - bid) / point)).ToString();
        lblSumPL.Text = sumPLinCurrency + " (" + sumPLinPoints + ")";
        // Green for profit, red for loss and black at exactly zero.
        if (sumPLinCurrency > 0) lblSumPL.ForeColor = Color.Green; else if (sumPLinCurrency < 0) lblSumPL.ForeColor = Color.Red; else lblSumPL.ForeColor = Color.Black;
        lblSumLots.Text = sumLot + " (" + positionsNumber + ")";
      }
      else if (tcMain.SelectedIndex == 1) {
        lblSpreadTab2.Text = ((int)Math.Round((ask - bid) / point)).ToString();
        lblSumPLTab2.Text = sumPLinCurrency + " (" + sumPLinPoints + ")";
        if (sumPLinCurrency > 0) lblSumPLTab2.ForeColor = Color.Green; else if (sumPLinCurrency < 0) lblSumPLTab2.ForeColor = Color.Red; else lblSumPLTab2.ForeColor = Color.Black;
        lblSumLotsTab2.Text = sumLot + " (" + positionsNumber + ")";
      }
    }
		///<summary>
		/// draw current prices on the buy and sell buttons of the active tab
		///</summary>
    private void SetDisplay()
    {
      Bitmap bmpBuy, bmpSell;
      Image[] replaced = null;

      // Each tab has its own pair of buttons; with any other selected index nothing is drawn and
      // no images are released.
      if (tcMain.SelectedIndex == 0) {
        replaced = new Image[] { btnBuy.Image, btnSell.Image };
        // The new bitmap matches the button's current client size, so a resized button gets a
        // correctly sized image on the next call.
        bmpBuy = new Bitmap(btnBuy.ClientRectangle.Width, btnBuy.ClientRectangle.Height);
        btnBuy.Image = DrawComponentOnBitmap(bmpBuy, fd.ask, "Buy");
        btnBuy.ImageAlign = ContentAlignment.MiddleCenter;

        bmpSell = new Bitmap(btnSell.ClientRectangle.Width, btnSell.ClientRectangle.Height);
        btnSell.Image = DrawComponentOnBitmap(bmpSell, fd.bid, "Sell");
        btnSell.ImageAlign = ContentAlignment.MiddleCenter;
      }
      else if (tcMain.SelectedIndex == 1) {
        replaced = new Image[] { btnBuyTab2.Image, btnSellTab2.Image };
        bmpBuy = new Bitmap(btnBuyTab2.ClientRectangle.Width, btnBuyTab2.ClientRectangle.Height);
        btnBuyTab2.Image = DrawComponentOnBitmap(bmpBuy, fd.ask, "Buy");
        btnBuyTab2.ImageAlign = ContentAlignment.MiddleCenter;

        bmpSell = new Bitmap(btnSellTab2.ClientRectangle.Width, btnSellTab2.ClientRectangle.Height);
        btnSellTab2.Image = DrawComponentOnBitmap(bmpSell, fd.bid, "Sell");
        btnSellTab2.ImageAlign = ContentAlignment.MiddleCenter;
      }
      // the replaced images are freed on the panel's thread, once no paint of the buttons still draws them
      if (replaced != null && IsHandleCreated) BeginInvoke((MethodInvoker)delegate { foreach (Image image in replaced) image?.Dispose(); });
    }
  }
}
