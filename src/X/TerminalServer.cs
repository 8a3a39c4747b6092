/*
 * Exposes a set of stdcall entry points that a trading terminal calls to open, feed and query one
 * trading panel window per symbol and magic number. CheckValidity must run first. It checks
 * license acceptance, contacts a web service over HTTP POST, and sets the shared isActive flag;
 * every other export does nothing while that flag is false. openWindow builds a panel on its own
 * thread and stores it, with that thread, in the static terminals dictionary keyed by symbol plus
 * magic. The remaining exports look the panel up by that key and delegate to it. They report any
 * exception in a message box and return a fixed default value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Configuration;
using VeltaLor;
using System.Diagnostics;
using System.Management;
using System.Threading;
using RGiesecke.DllExport;
using X;
namespace X
{
/// <summary>
/// All members are static, so every exported call shares one isActive flag and one terminals
/// dictionary for the whole loaded library.
/// </summary>
internal class TerminalServer
{
/// <summary>
/// Assigned a new instance on every call to checkLicenseAccepted.
/// </summary>
public static VeltaLor.LicenseAcceptedManager N;
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static int openWindow (
[MarshalAs(UnmanagedType.LPWStr)]string symbol, 
int magic, 
int digits, 
double point, 
double minLot, 
double maxLot, 
bool isTesting, 
double pointValue, 
int handle, 
[MarshalAs(UnmanagedType.LPWStr)]string currSettingsName, 
double bid, 
double ask, 
double equity
)
{
try
{
if (isActive)
{
// The key is plain string concatenation, so symbol "EURUSD" with magic 123 gives "EURUSD123". A
// closed entry under that key is dropped and replaced; an open one makes the call refuse with -1.
if (terminals.ContainsKey(symbol + magic))
{if (terminals[symbol + magic].isClosed){terminals.Remove(symbol + magic);}else{MessageBox.Show("RalsaNix Trade Manager is already opened on symbol " + symbol + " and with magic number " + magic + ".\nPlease select different symbol or magic number.");
// -1 is the only refusal code. The caller gets 1 even when isActive is false or the constructor
// throws.
return -1;}
}
frmMainForm f = null;
// Starts unsignalled so the calling thread blocks until the panel thread has finished constructing
// the form and assigned f.
ManualResetEvent created = new ManualResetEvent(false);
//the panel is created on the thread that shows it: Mono gives its menus their windows when they are constructed
Thread t = new Thread(() => { f = new frmMainForm(symbol, magic, digits, point, minLot, maxLot, isTesting, pointValue, handle,currSettingsName,bid,ask,equity); created.Set(); f.showMyForm(); });
t.Start();
// Without this wait, FormSet would be built while f is still null.
created.WaitOne();
FormSet set = new FormSet(f,t);
set.isClosed=false;
// The entry is stored only after the form exists, so later exports never find a FormSet whose form
// is null.
terminals.Add(symbol+magic,set);
}
}
catch (Exception r)
{
MessageBox.Show("problem :"+ r);
}
return 1;
}
/// <summary>
/// Writes value a into slot i of the panel's buttonAction array. An index outside that array
/// throws, and the exception is shown in a message box; nothing is returned to the caller.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static void setButtonAction([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic, int i, int a)
{
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
terminals[symbol + magic].myForm.buttonAction[i] = a;
}
}
catch (Exception r)
{
MessageBox.Show("problem :"+ r);
}
}

/// <summary>
/// Reads slot i of the same buttonAction array that setButtonAction writes. It returns 0 when
/// inactive, when no panel exists for the key, or on error.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static int getButtonAction([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic, int i)
{
int toRet = 0;
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
toRet = terminals[symbol + magic].myForm.buttonAction[i];
}
}
catch (Exception r)
{
MessageBox.Show("problem :"+ r);
}
return toRet;
}

/// <summary>
/// Delegates to the panel's checkPending for index i and returns 0 in the inactive, unknown-key and
/// error cases.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static double checkPending([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic, int i)
{
double toRet = 0;
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
toRet = terminals[symbol + magic].myForm.checkPending(i);
}
}
catch (Exception r)
{
MessageBox.Show("problem :"+ r);
}
return toRet;
}
/// <summary>
/// The default here is -1 rather than 0, so the caller can tell "no answer" apart from a returned
/// value of 0.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static int checkPriceType([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic, int i)
{
int toRet = -1;
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
toRet = terminals[symbol + magic].myForm.checkPriceType(i);
}
}
catch (Exception r)
{
MessageBox.Show("problem :"+ r);
}
return toRet;
}

/// <summary>
/// Like the other numeric getters, this returns 0 when the panel is missing, when isActive is
/// false, or when the panel call throws.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static double getSL([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic, int i)
{
double toRet = 0;
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
toRet = terminals[symbol + magic].myForm.getSL(i);
}
}
catch (Exception r)
{
MessageBox.Show("problem :"+ r);
}
return toRet;
}
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static double getTP([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic, int i)
{
double toRet = 0;
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
toRet = terminals[symbol + magic].myForm.getTP(i);
}
}
catch (Exception r)
{
MessageBox.Show("problem :"+ r);
}
return toRet;
}
/// <summary>
/// Passes the stop distance in points, account equity, point value and direction straight to the
/// panel. The lot computation itself happens in the panel.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static double getLotSize([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic, int SLinPoint, double AccEquity, double pv, int buySell)
{
double toRet = 0;
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
toRet = terminals[symbol + magic].myForm.getLotSize(SLinPoint,AccEquity,pv,buySell);
}
}
catch (Exception r)
{
MessageBox.Show("problem :"+ r);
}
return toRet;
}
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static int getSlippage([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic, int i)
{
int toRet = 0;
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
toRet = terminals[symbol + magic].myForm.getSlippage(i);
}
}
catch (Exception r)
{
MessageBox.Show("problem :"+ r);
}
return toRet;
}

[DllExport(CallingConvention = CallingConvention.StdCall)]
private static int getMaxSpread([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic, int i)
{
int toRet = 0;
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
toRet = terminals[symbol + magic].myForm.getMaxSpread(i);
}
}
catch (Exception r)
{
MessageBox.Show("problem :"+ r);
}
return toRet;
}

/// <summary>
/// The result is marshalled back as an LPTStr. An empty string comes back when inactive, when the
/// key is unknown, or on error.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
[return: MarshalAs(UnmanagedType.LPTStr)]
private static string getComment([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic, int i)
{
string toRet = "";
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
toRet = terminals[symbol + magic].myForm.getComment(i);
}
}
catch (Exception r)
{
MessageBox.Show("problem :"+ r);
}
return toRet;
}

/// <summary>
/// Defaults to -1, like checkPriceType, so that "no panel" is distinct from a mode value of 0.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static int getLotMode([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic, int i)
{
int  toRet = -1;
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
toRet = terminals[symbol + magic].myForm.getLotMode(i);
}
}
catch (Exception r)
{
MessageBox.Show("getRiskType, problem :"+ r);
}
return toRet;
}
/// <summary>
/// Takes no index, unlike most getters. It returns 0 when inactive or when the panel is not found.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static int getSLMode([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic)
{
int toRet = 0;
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
toRet = terminals[symbol + magic].myForm.getSLMode();
}
}
catch (Exception r)
{
MessageBox.Show("getRiskType, problem :"+ r);
}
return toRet;
}
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static int getTPMode([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic)
{
int toRet = 0;
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
toRet = terminals[symbol + magic].myForm.getTPMode();
}
}
catch (Exception r)
{
MessageBox.Show("getRiskType, problem :"+ r);
}
return toRet;
}

[DllExport(CallingConvention = CallingConvention.StdCall)]
private static double getRisk([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic, int i)
{
 double toRet = 0;
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
toRet = terminals[symbol + magic].myForm.getRisk(i);
}
}
catch (Exception r)
{
MessageBox.Show("getRiskType, problem :"+ r);
}
return toRet;
}
/// <summary>
/// Forwards one order's ticket, type, lot, prices and profit to the panel. Nothing is returned, so
/// a missing panel is silently ignored.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static void actualizeOrder([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic, int ticket, int type, double lot, double openPrice, double stopLoss, double takeProfit, double profit, int profitPips)
{
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
terminals[symbol + magic].myForm.actualizeOrder(ticket, type, lot, openPrice, stopLoss, takeProfit, profit, profitPips);
}
}
catch (Exception r)
{
MessageBox.Show("Actualize Order, problem :" + r);
}
}
/// <summary>
/// This is the only export without a try block. It reads the flag stored in FormSet and returns
/// false both for an open panel and for an unknown key.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static bool isClosed([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic)
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
return terminals[symbol + magic].isClosed;
}
return false;
}

/// <summary>
/// Returns whatever string the panel's getAction produces, or an empty string when inactive,
/// unknown or failing.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
[return: MarshalAs(UnmanagedType.LPTStr)]
private static string getAction([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic)
{
string toRet = "";
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
toRet = terminals[symbol + magic].myForm.getAction();
}
}
catch (Exception r)
{
MessageBox.Show("problem :"+ r);
}
return toRet;
}
/// <summary>
/// Delegates to the panel and shows only the exception text when it fails, without any prefix.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static void deleteAction([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic)
{
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
terminals[symbol + magic].myForm.deleteAction();
}
}
catch (Exception r)
{
MessageBox.Show(r.ToString());
}
}
/// <summary>
/// Delegates to the panel's startSynchronize; it does nothing when inactive or when no panel exists
/// for the key.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static void startSynchronize([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic)
{
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
terminals[symbol + magic].myForm.startSynchronize();
}
}
catch (Exception r)
{
MessageBox.Show(r.ToString());
}
}
/// <summary>
/// Delegates to the panel's endSynchronize under the same lookup rules as startSynchronize.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static void endSynchronize([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic)
{
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
terminals[symbol + magic].myForm.endSynchronize();
}
}
catch (Exception r)
{
MessageBox.Show(r.ToString());
}
}

/// <summary>
/// Pushes the latest bid, ask, time string, summed profit and loss, lot total, position count,
/// equity and a base-currency ticker into the panel.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static void setData([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic, double bid, double ask, [MarshalAs(UnmanagedType.LPWStr)]string time, 
double sumPLinCurrency, int sumPLinPoints, double sumLot, int positionsNumber, double equity, double baseCurrencyTicker)
{
// A Win32Exception from the panel is swallowed with no message; every other exception type is
// shown.
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
terminals[symbol + magic].myForm.setData(bid, ask,  time, sumPLinCurrency, sumPLinPoints, sumLot, positionsNumber,equity,baseCurrencyTicker);
}
}catch (System.ComponentModel.Win32Exception) { } catch (Exception r)
{
MessageBox.Show(r.ToString());
}
}
/// <summary>
/// Asks the panel to close. The FormSet entry stays in terminals, and openWindow removes it later
/// once isClosed is true.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static void closeWindow([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic)
{
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
terminals[symbol + magic].myForm.closeWindow();
}
}
catch (Exception r)
{
MessageBox.Show(r.ToString());
}
}
/// <summary>
/// Besides returning the panel's speed value, this blocks the calling thread for a delay chosen
/// from that value.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static int testerSpeed([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic)
{
int toRet = 1;
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
toRet = terminals[symbol + magic].myForm.testerSpeed();
// Worked delays: 0 sleeps 100 ms, 2 sleeps 50/2 = 25 ms, 5 sleeps 10 ms, 7 sleeps 5 ms, 8 sleeps 3
// ms, 9 sleeps 1 ms. Any other value, such as -1 or 10, sleeps not at all. Integer division makes
// 3 sleep 16 ms.
if (toRet < 7 && toRet >= 0)
{if(toRet>0)
Thread.Sleep(50/toRet);
else
Thread.Sleep(100);

}
else if(toRet == 7)
{
Thread.Sleep(5);
}
else if(toRet == 8)
{
Thread.Sleep(3);
}
else if (toRet == 9)
{
Thread.Sleep(1);
}
}
}
catch (Exception r)
{
MessageBox.Show(r.ToString());
}
return toRet;
}
/// <summary>
/// Returns the panel's value for index i, or 0 when inactive, unknown or failing.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static int getTSValue([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic, int i)
{
int toRet = 0;
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
toRet = terminals[symbol + magic].myForm.getTSValue(i);
}
}
catch (Exception r)
{
MessageBox.Show("problem :"+ r);
}
return toRet;
}
/// <summary>
/// Same lookup and defaults as getTSValue, delegating to getBEValue.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static int getBEValue([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic, int i)
{
int toRet = 0;
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
toRet = terminals[symbol + magic].myForm.getBEValue(i);
}
}
catch (Exception r)
{
MessageBox.Show("problem :"+ r);
}
return toRet;
}
/// <summary>
/// Returns the panel's global stop-loss value for index i as a double, with 0 as the default.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static double getGlobalSLValue([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic, int i)
{
double toRet = 0;
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
toRet = terminals[symbol + magic].myForm.getGlobalSLValue(i);
}
}
catch (Exception r)
{
MessageBox.Show("problem :"+ r);
}
return toRet;
}
/// <summary>
/// Mirrors getGlobalSLValue for the take-profit side.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static double getGlobalTPValue([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic, int i)
{
double toRet = 0;
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
toRet = terminals[symbol + magic].myForm.getGlobalTPValue(i);
}
}
catch (Exception r)
{
MessageBox.Show("problem :"+ r);
}
return toRet;
}

/// <summary>
/// Returns directly from inside the try block; control reaches the final empty string only on the
/// inactive, unknown-key or error paths.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
[return: MarshalAs(UnmanagedType.LPTStr)]
private static string getTimeToCloseBuySell([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic, int i)
{

try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
return terminals[symbol + magic].myForm.getTimeToCloseBuySell(i);
}
}
catch (Exception r)
{
MessageBox.Show("problem :"+ r);
}
return "";
}

/// <summary>
/// Returns the panel's partial-close list as one marshalled string, or an empty string.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
[return: MarshalAs(UnmanagedType.LPTStr)]

private static string getPartialCloseList([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic)
{
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
return terminals[symbol + magic].myForm.getPartialCloseList();
}
}
catch (Exception r)
{
MessageBox.Show("problem :"+ r);
}
return "";
}

/// <summary>
/// Reports a finished partial close back to the panel: the original ticket, the new ticket, the
/// level and the addLevel flag.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static  void addCompletedPartialClose([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic, int ticket, int newTicket, int level, bool addLevel)
{
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
terminals[symbol + magic].myForm.addCompletedPartialClose( ticket,  newTicket, level, addLevel);
}
}
catch (Exception r)
{
MessageBox.Show("problem :"+ r);
}
}

/// <summary>
/// Fetches, for one ticket, the string the panel builds from its completed partial closes.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
[return: MarshalAs(UnmanagedType.LPTStr)]
private static string getCompletedPartialCloseList([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic, int ticket)
{
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
return terminals[symbol + magic].myForm.getCompletedPartialCloseList(ticket);
}
}
catch (Exception r)
{
MessageBox.Show("problem :"+ r);
}
return "";
}
/// <summary>
/// Returns the panel's list of tickets as a single string, with an empty string as the default.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
[return: MarshalAs(UnmanagedType.LPTStr)]
private static string getPartialCloseTicketsList([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic)
{
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
return terminals[symbol + magic].myForm.getPartialCloseTicketsList();
}
}
catch (Exception r)
{
MessageBox.Show("problem :"+ r);
}
return "";
}
/// <summary>
/// Asks the panel to drop the ticket from its partial-close bookkeeping; it does nothing when
/// inactive or unknown.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static void removeTicketFromPartialCloseList([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic, int ticket)
{
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
terminals[symbol + magic].myForm.removeTicketFromPartialCloseList(ticket);
}
}
catch (Exception r)
{
MessageBox.Show("problem :"+ r);
}
}
/// <summary>
/// Returns false when inactive, when the key is unknown, or on error, so the caller cannot tell
/// those cases from a real false.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static bool getInfoRealization([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic)
{
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
return terminals[symbol + magic].myForm.getInfoRealization();
}
}
catch (Exception r)
{
MessageBox.Show("problem :"+ r);
}
return false;
}

/// <summary>
/// Forwards text, title and an error flag to the panel's showInfo.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static void showInfo([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic, [MarshalAs(UnmanagedType.LPWStr)]string text, [MarshalAs(UnmanagedType.LPWStr)]string title, bool error)
{
try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
terminals[symbol + magic].myForm.showInfo(text,title,error);
}
}
catch (Exception r)
{
MessageBox.Show("problem :"+ r);
}
}

/// <summary>
/// Returns the settings name held by the panel, which openWindow received as currSettingsName, or
/// an empty string.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
[return: MarshalAs(UnmanagedType.LPTStr)]
private static string getCurrentSettingsName([MarshalAs(UnmanagedType.LPWStr)]string symbol, int magic)
{

try
{
if (isActive)
if (terminals.ContainsKey(symbol + magic))
{
return terminals[symbol + magic].myForm.getCurrentSettingsName();
}
}
catch (Exception r)
{
MessageBox.Show("problem :"+ r);
}
return "";
}
/// <summary>
/// Returns false only when InitializeList is still empty after Reload, Upgrade and a second Reload,
/// and the license dialog is not confirmed with OK. A non-empty list, a confirmed dialog, or the
/// catch path all end in true.
/// </summary>
private static bool checkLicenseAccepted()
{
bool toRet = false;
try
{
N = new VeltaLor.LicenseAcceptedManager();
N.Reload();
// An empty list is treated as "not yet accepted". Upgrade is tried first so that an entry kept
// from earlier settings is found before the dialog is shown.
if (N.InitializeList.Count == 0)
{
N.Upgrade();
N.Reload();if (N.InitializeList.Count == 0) { 
LicenseForm f = new LicenseForm();
DialogResult dlg = f.ShowDialog();
if (dlg == DialogResult.OK)
{
toRet = true;
// Records acceptance as a true entry and saves it, so a later call finds a non-empty list and
// skips the dialog.
N.InitializeList.Add(true);
N.InitializeList = N.InitializeList;
N.Save();
return true;
}
return false;}
}
}
catch (Exception)
{
// When loading the settings throws, the per-user configuration file is read whole, patched as
// text, and written back.
try
{
// The path comes from the roaming and local user level, the same file the settings classes read.
string s = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath;
string content = "";
using (StreamReader streamReader = new StreamReader(s))
{
content = streamReader.ReadToEnd();
}
using (StreamWriter streamWriter = new StreamWriter(s))
{
// replace the selected version's string with the updated string
string SearchPhraseUpgrade = "System.Configuration.UserSettingsGroup, System, Version=";
int UpgradeStartIndex = content.IndexOf(SearchPhraseUpgrade) + SearchPhraseUpgrade.Length;
int UpgradeEndIndex = content.IndexOf(",", UpgradeStartIndex);
string UpgradeFoundVersionString = content.Substring(UpgradeStartIndex, UpgradeEndIndex - UpgradeStartIndex);
string UpgradeVersionString = "System.Configuration.UserSettingsGroup, System, Version=2.0.0.0";
content = content.Replace(SearchPhraseUpgrade + UpgradeFoundVersionString, UpgradeVersionString);

// replace the selected version's string with the updated string
string ProgramName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;

// The section name is built from the executing assembly's name, so this matches only a section
// named after that assembly followed by ".SettingsManager".
string SearchPhraseSettings = "name=\"" + ProgramName + ".SettingsManager\" type=\"System.Configuration.ClientSettingsSection, System, Version=";
int SettingsStartIndex = content.IndexOf(SearchPhraseSettings) + SearchPhraseSettings.Length;
int SettingsEndIndex = content.IndexOf(",", SettingsStartIndex);
string SettingsFoundVersionString = content.Substring(SettingsStartIndex, SettingsEndIndex - SettingsStartIndex);
string SettingsVersionString = SearchPhraseSettings + "2.0.0.0";
content = content.Replace(SearchPhraseSettings + SettingsFoundVersionString, SettingsVersionString);


// replace the selected version's string with the updated string
string SearchPhraseLicense = "name=\"" + ProgramName + ".LicenseAcceptedManager\" type=\"System.Configuration.ClientSettingsSection, System, Version=";
int LicenseStartIndex = content.IndexOf(SearchPhraseLicense) + SearchPhraseLicense.Length;
int LicenseEndIndex = content.IndexOf(",", LicenseStartIndex);
string LicenseFoundVersionString = content.Substring(LicenseStartIndex, LicenseEndIndex - LicenseStartIndex);
string LicenseVersionString = SearchPhraseLicense + "2.0.0.0";
content = content.Replace(SearchPhraseLicense + LicenseFoundVersionString, LicenseVersionString);


// The writer was opened on the same path after the reader was disposed, so this overwrites the
// file with the patched text.
streamWriter.Write(content);

}
// Appends toRet, which is still false here, and saves. Any failure in this block is shown in a
// message box.
N.InitializeList.Add(toRet);
N.Save();
}
catch (Exception df)
{
MessageBox.Show(df.ToString());
}
}
return true;
}
/// <summary>
/// Sends opts as an ASCII form-urlencoded POST body over HTTP/1.0 without keep-alive. It returns
/// the response body split into lines, so a body "check\n1\n1\n30\nx\n0" becomes a six-element
/// list. Any exception, including a network or HTTP error, yields null instead of a list.
/// </summary>
private static List<string> recieveData(string opts)
{
try{
Console.WriteLine("Start");
// Enables TLS 1.0, 1.1 and 1.2 process-wide before the request is created.
ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
string page = "https://vendor.example/licence.php/";
HttpWebRequest request = (HttpWebRequest)WebRequest.Create(page);
request.KeepAlive = false;
request.ProtocolVersion = HttpVersion.Version10;
request.Method = "POST";

byte[] postBytes = Encoding.ASCII.GetBytes(opts);

request.ContentType = "application/x-www-form-urlencoded";

request.ContentLength = postBytes.Length;

Stream requestStream = request.GetRequestStream();

requestStream.Write(postBytes, 0, postBytes.Length);
requestStream.Close();

HttpWebResponse response = (HttpWebResponse)request.GetResponse();

Stream responseStream = response.GetResponseStream();

StreamReader responseReader = new StreamReader(responseStream);
List<string> parsedResponse = new List<string>();
// Peek returns -1 at end of stream, so an empty body produces an empty list, not null; callers
// check both.
while (responseReader.Peek() >= 0) {
    parsedResponse.Add(responseReader.ReadLine());
}
Console.WriteLine("Done");

responseReader.Close();
responseStream.Close();
response.Close();
return parsedResponse;
}catch(Exception){
            return null;
}
}
/// <summary>
/// Starts false. Only CheckValidity sets it true, so every export that checks it does nothing until
/// CheckValidity has run.
/// </summary>
private static bool isActive = false;
private static string title = "RalsaNix Trade Manager - vendor.example";
private static string franchiseURL = "http://vendor.example/produkt/ralsanix-trade-manager/";
private static string franchiseURLEngl = "http://vendor.example/en/product/ralsanix-trade-manager/";
private static string codename = "VELTALOR";
/// <summary>
/// Public and static, and shared by all exported calls. Entries are added by openWindow and removed
/// only there, when a closed panel's key is reused.
/// </summary>
public static Dictionary<string, FormSet> terminals = new Dictionary<string, FormSet>();
public static string at = "";
public static F Licence = new F();

/// <summary>
/// Returns 0 when use is allowed and -1 otherwise, setting isActive to match on most exits. It
/// chains up to four service calls: check, add (only for a new user), update, and news. Dialogs
/// shown along the way can also end the call early with -1 after opening a browser page.
/// </summary>
[DllExport(CallingConvention = CallingConvention.StdCall)]
private static int CheckValidity([MarshalAs(UnmanagedType.LPTStr)]string brokerAccount, [MarshalAs(UnmanagedType.LPTStr)]string brokerName, [MarshalAs(UnmanagedType.LPTStr)]string terminalType, [MarshalAs(UnmanagedType.LPTStr)]string version)
{
if (!checkLicenseAccepted())
{
isActive = false;
return -1;
}
// Set before any network call. Exits such as choosing Yes on a purchase prompt return -1 while
// leaving it true.
isActive = true;
at = version;
// The "hardware" identifier is the first physical-media serial number found, or an empty string.
string hardID = getMotherboardSerial();
string procedureState = "CHECK";
bool isAccountCorrect = false;
bool accountCheckedIfBetaAccepted = false;
int days = -1;
bool hasUnlimited = false;
bool licenceOk = false;
string licencePath = codename + ".txt";
string folder = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/RalsaNixData/";
string dateFormatString1 = "yyyy-MM-dd HH:mm:ss";
string querystring = "proc=check&acc=" + brokerAccount + "&brocker=" + brokerName + "&codename=" + codename + "&hardwareID=" + hardID + "&type=" + terminalType;
Licence.J(true);
Licence.O(1);
List<string> data = recieveData(querystring);
// null from recieveData or an empty list both count as "no answer" and take the offline branch
// below.
if (data != null&&data.Count>0)
{
// "userError" marks an unknown account. The state becomes NEW and the current time is stored in
// the stamp file under the ApplicationData folder.
if (data[0].Equals("userError"))
{
procedureState = "NEW";
try
{
if (!System.IO.Directory.Exists(folder))
{
System.IO.Directory.CreateDirectory(folder);
}
System.IO.StreamWriter file = new System.IO.StreamWriter(folder + licencePath);
file.Write(System.DateTime.Now.ToString(dateFormatString1));

file.Close();
}
catch (Exception)
{
}
}
else if (data[0].Equals("check") && data.Count > 5)
{
// data[1], data[2], data[3] and data[5] are read only when more than five lines came back. For a
// first line other than "userError" or "check", the state stays CHECK with every flag false and
// days -1, which leads to the expired-license prompt.
if (data[1].Equals("1")) isAccountCorrect = true;
if (data[2].Equals("1")) accountCheckedIfBetaAccepted = true;
days = Convert.ToInt32(data[3]);
if (data[5].Equals("1")) hasUnlimited = true;
try
{
if (!System.IO.Directory.Exists(folder))
{
System.IO.Directory.CreateDirectory(folder);
}
System.IO.StreamWriter file = new System.IO.StreamWriter(folder + licencePath);
file.Write(System.DateTime.Now.ToString(dateFormatString1));

file.Close();
}
catch (Exception)
{
}
}
}
else
{
// no answer from the service: offline trial period
isAccountCorrect = true;
// With no answer, both flags are forced true, so the offline path ends in the fully-licensed
// branch with days 10, which is at least 8 and shows no dialog.
accountCheckedIfBetaAccepted = true;
days = 10;
try
{
// The first offline run only writes a stamp. Later runs compare against it, so the 40-day window
// counts from the first stamp written by any branch.
if (!System.IO.File.Exists(folder + licencePath))
{
if (!System.IO.Directory.Exists(folder))
{
System.IO.Directory.CreateDirectory(folder);
}
System.IO.StreamWriter file = new System.IO.StreamWriter(folder + licencePath);
file.Write(System.DateTime.Now.ToString(dateFormatString1));

file.Close();
}
else
{
// The stamp must parse with the same "yyyy-MM-dd HH:mm:ss" format; a parse failure is swallowed by
// the empty catch, and the run continues as if within the window.
System.IO.StreamReader file = new System.IO.StreamReader(folder + licencePath);
string lic = file.ReadToEnd();
DateTime d = DateTime.ParseExact(lic, dateFormatString1, null);
DateTime now = DateTime.Now;
TimeSpan t = new TimeSpan(40, 0, 0, 0);
d = d.Add(t);
file.Close();
// A stamp written 41 days ago plus 40 days lies before now, so CompareTo is negative and the call
// returns -1. At 39 days it passes.
if (d.CompareTo(now) < 0)
{Licence.J(false);
Licence.O(-1);
MessageBox.Show("End of version. Contact with office@vendor.example");
isActive =false;
return -1;
}
}
}
catch (Exception)
{
}
}
// Chooses Polish texts and links only for the culture names "pl-PL" and "pl"; all other cultures
// get English.
bool polish = false;
if (CultureInfo.CurrentCulture.Name == "pl-PL" || CultureInfo.CurrentCulture.Name == "pl")
{
polish = true;
}
// For a new user, Yes opens the product page and returns -1. No sends proc=add to register a
// trial; an "ok" reply alone sets licenceOk.
if (procedureState.Equals("NEW"))
{string s = "Dziekujemy za zainteresowanie naszym produktem.\nZachęcamy do zakupu pełnej wersji lub przetestowania produktu.\nZapraszamy też do wypróbowania naszych innych produktów, które znajdziesz na vendor.example\n\nCzy chcesz zakupić pełną wersję? (wybór opcji \"Nie\" pozwoli na skorzystanie z wersji testowej)";
string link = franchiseURL;
if (!polish)
{s = "Thank you for your interest in our product.\nWe encourage you to purchase the full version, or test the product.\nWe also invite you to try our other products that you will find on vendor.example.\n\nDo you wish to purchase full version? (choosing \"No\" will allow you to use trial version)";
link = franchiseURLEngl;}
DialogResult result = MessageBox.Show(s, title, MessageBoxButtons.YesNo);
if (result == DialogResult.Yes)
{
Process.Start(link);
return -1;
}
if (result == DialogResult.No)
{
// Only an "ok" first line sets licenceOk. "userExist", any other reply, or no answer leave it
// false, so the update and news steps are skipped while the call still returns 0.
querystring = "acc=" + brokerAccount + "&brocker=" + brokerName + "&codename=" + codename + "&hardwareID=" + hardID + "&type=" + terminalType + "&proc=add";
data = recieveData(querystring);
if (data != null&&data.Count>0)
{
if (data[0].Equals("userExist"))
{
}
else if (data[0].Equals("ok")){
licenceOk = true;
}
}
}else{Licence.J(false);
Licence.O(-1);
isActive =false;
return -1;}
}
else
{
if (procedureState.Equals("CHECK"))
{
// An account that is not marked correct is treated as a trial: days ≥ 0 shows the remaining trial
// days, and a negative value shows the expiry prompt, which always returns -1.
if (!isAccountCorrect)
{
if (days >=0)
{
string s = "Twoja wersja próbna kończy się za " + days + " dni.\nZapraszamy też do wypróbowania naszych innych produktów, które znajdziesz na vendor.example\n\nCzy chcesz teraz zakupić nową licencję?";
string link = franchiseURL;
if (!polish)
{s ="Your trial version expires in "+days+" days.\nWe also invite you to try our other products that you will find on vendor.example\n\nDo you wish to purchase new licence now?";
link = franchiseURLEngl;}
DialogResult result = MessageBox.Show(s, title, MessageBoxButtons.YesNo);
if (result == DialogResult.Yes)
{
Process.Start(link);
return -1;
}
if (result == DialogResult.No)
{

licenceOk = true;
}
else
{
licenceOk = true;
}}
else
{
string s ="Twoja licencja wygasła.\nAby dalej używać programu zapraszamy do zakupu.\nWiecej informacji oraz inne nasze produkty znajdziesz na vendor.example\n\nCzy chcesz teraz zakupić nową licencję?";
string link = franchiseURL;
if (!polish)
{s ="Your license has expired.\nTo continue using the program we invite you to buy it.\nMore information and our other products you can find on vendor.example\n\nDo you wish to purchase new licence now?";
link = franchiseURLEngl;}
DialogResult result = MessageBox.Show(s, title, MessageBoxButtons.YesNo);
Licence.J(false);
Licence.O(-1);
if (result == DialogResult.Yes)
{
Process.Start(link);
isActive =false;
return -1;
}
if (result == DialogResult.No)
{
isActive =false;
return -1;
}
else
{
isActive =false;
return -1;
}
}
}
else
{
// A correct account whose second flag is not set gets the "awaiting payment" prompt with the
// remaining days, or the expiry prompt when days is negative.
if(!accountCheckedIfBetaAccepted){
if (days >= 0)
{
string s = "Kupiłeś licencję. Teraz czekamy na zaksięgowanie wpłaty.\nTwoja aktualna licencja kończy się za " + days + " dni.\nZapraszamy też do wypróbowania naszych innych produktów, które znajdziesz na vendor.example\n\nCzy chcesz teraz dokonać wpłaty?";
string link = franchiseURL;
if (!polish)
{s ="You bought a license. Now we are waiting for booking of payment.\nYour current license expires in "+days+" days.\nWe also invite you to try our other products that you will find on vendor.example\n\nDo you wish to proceed with payment now?";
link = franchiseURLEngl;}
DialogResult result = MessageBox.Show(s, title, MessageBoxButtons.YesNo);
if (result == DialogResult.Yes)
{
Process.Start(link);
return -1;
}
if (result == DialogResult.No)
{
licenceOk = true;
}
else
{
licenceOk = true;
}
}
else
{
string s ="Twoja licencja wygasła.\nAby dalej używać programu zapraszamy do zakupu.\nWiecej informacji oraz inne nasze produkty znajdziesz na vendor.example\n\nCzy chcesz teraz zakupić nową licencję?";
string link = franchiseURL;
if (!polish)
{s ="Your license has expired.\nTo continue using the program we invite you to buy it.\nMore information and our other products you can find on vendor.example\n\nDo you wish to purchase new licence now?";
link = franchiseURLEngl;}
DialogResult result = MessageBox.Show(s, title, MessageBoxButtons.YesNo);
Licence.J(false);
Licence.O(-1);
if (result == DialogResult.Yes)
{
Process.Start(link);
isActive =false;
return -1;
}
if (result == DialogResult.No)
{
isActive =false;
return -1;
}
else
{
isActive =false;
return -1;
}
}
}else{
// Fully licensed branch. With the unlimited flag, days of 7000 or more switch the text to the
// perpetual wording. Without it, 8 or more days shows nothing and sets licenceOk directly.
if (days >= 0)
{
bool allwaysPressOK = false;
string ss = "";
string l = "http://vendor.example/produkt/";
if (hasUnlimited)
{
if (days < 7000)
{
ss = "Dziekujemy za zakup licencji.\nTwoja aktualna licencja kończy się za " + days + " dni.\nZapraszamy też do wypróbowania naszych innych produktów, które znajdziesz na vendor.example\n\nCzy chcesz teraz zapoznać się z naszą ofertą?";}else{
ss = "Dziekujemy za zakup licencji.\nPosiadasz licencję bezterminową.\nZapraszamy też do wypróbowania naszych innych produktów, które znajdziesz na vendor.example\n\nCzy chcesz teraz zapoznać się z naszą ofertą?";
}
if (!polish)
{
if (days < 7000)
{
ss = "Thank you for purchasing a license.\nYour current license expires in "+days+" days.\nWe also invite you to try our other products that you will find on vendor.example\n\nDo you wish to browse through our offer now?";}else{
ss = "Thank you for purchasing a license.\nYou have a perpetual license.\nWe also invite you to try our other products that you will find on vendor.example\n\nDo you wish to browse through our offer now?";
}
l = "http://vendor.example/en/product/";
}
}
else
{
// Worked case: not unlimited with days 5 shows the expiry-soon prompt; days 30 sets allwaysPressOK
// and skips the dialog.
if (days < 8)
{

ss = "Twoja aktualna licencja kończy się za " + days + " dni.\nZapraszamy do wykupienia nowej licencnji lub do wypróbowania \nnaszych innych produktów, które znajdziesz na vendor.example\n\nCzy chcesz teraz zapoznać się z naszą ofertą?";
if (!polish)
{
ss ="Your current license expires in "+days+" days.\nWe invite you to buy new licence or to try our other \nproducts that you will find on vendor.example\n\nDo you wish to browse through our offer now?";
l = "http://vendor.example/en/product/";
}
}
else
{allwaysPressOK = true;licenceOk=true;}
}
// Yes opens the offer page and returns -1; No sets licenceOk.
if(!allwaysPressOK){
DialogResult result = MessageBox.Show(ss, title, MessageBoxButtons.YesNo);
if (result == DialogResult.Yes)
{
Process.Start(l);
return -1;
}
if (result == DialogResult.No)
{
licenceOk = true;
}
else
{
licenceOk = true;
}}
}
else
{
string s ="Twoja licencja wygasła.\nAby dalej używać programu zapraszamy do zakupu nowej licencji.\nWiecej informacji oraz inne nasze produkty znajdziesz na vendor.example\n\nCzy chcesz teraz zakupić nową licencję?";
string link = franchiseURL;
if (!polish)
{s ="Your license has expired.\nTo continue using the program we invite you to buy new licence.\nMore information and our other products you can find on vendor.example\n\nDo you wish to purchase new licence now?";
link = franchiseURLEngl;}
DialogResult result = MessageBox.Show(s, title, MessageBoxButtons.YesNo);
Licence.J(false);
Licence.O(-1);
if (result == DialogResult.Yes)
{
Process.Start(link);
isActive =false;
return -1;
}
if (result == DialogResult.No)
{
isActive =false;
return -1;
}
else
{
isActive =false;
return -1;
}
}}
}
}
}
// Runs only when some branch set licenceOk. It sends proc=update with the caller's version string.
if (licenceOk)
{
querystring = "proc=update&codename=" + codename+"&version="+version;
data = recieveData(querystring);
if (data != null&&data.Count>0)
{
// A lone "ok" means nothing to report. "ok" with at least three lines carries a version label in
// data[1] and a link in data[2].
if (data[0].Equals("ok") && data.Count==1)
{
}else if(data[0].Equals("ok")&&data.Count>=3){
string s = "Dostępna jest nowa wersja produktu (" + data[1] + ").\n\nCzy chcesz ją pobrać?";
string link = data[2];
if (!polish){s ="New version is available ("+data[1]+").\n\nDo you wish to download it?";}
// "off" as the version label swaps in the product-disabled text. Declining then deactivates and
// returns -1, while accepting opens the link and also returns -1.
if (data[1].Equals("off"))
{
s = "Produkt nie działa. W razie pytań skontaktuj się z producentem.\n\nCzy chcesz skontaktować się z producentem?";
if (!polish){s = "The product does not work. If you have questions please contact with us.\n\nDo you wish to contact the producer?";}
}
// A caller passing version "donotUpdate" suppresses the new-version prompt but still sees the
// "off" prompt.
if (!version.Equals("donotUpdate")||data[1].Equals("off")){
DialogResult result = MessageBox.Show(s, title, MessageBoxButtons.YesNo);
if (result == DialogResult.Yes)
{
Process.Start(link);
return -1;
}
if (result == DialogResult.No)
{
if (data[1].Equals("off"))
{
Licence.J(false);
Licence.O(-1);
isActive =false;
return -1;
}
}
else
{
if (data[1].Equals("off"))
{
Licence.J(false);
Licence.O(-1);
isActive =false;
return -1;
}
}}
}else if(data[0].Equals("codenameError")){
}
}
// The news request goes out whenever licenceOk is true, regardless of the update reply. A "news"
// reply needs at least seven lines: Polish text, words and link in data[1] to data[3], and English
// in data[4] to data[6].
querystring = "proc=news&acc=" + brokerAccount + "&brocker=" + brokerName + "&codename=" + codename + "&hardwareID=" + hardID;
data = recieveData(querystring);
if (data != null&&data.Count>0)
{
if (data[0].Equals("ok") && data.Count==1)
{
}else if(data[0].Equals("news")&&data.Count>=7){
string s = data[1] + "\n\n";
string[] arg = (data[2]).Split(' ');
string link = data[3];
if (!polish)
{s = data[4] + "\n\n";
arg = (data[5]).Split(' ');
link = data[6];
}
// Words are appended with a trailing space and a line break after every sixth. Eight words give
// one line of six, a break, then two more.
int j = 0;
foreach (string d in arg)
{
s = s + d + " ";
j++;
if (j == 6)
{
s += "\n";
j = 0;
}
}
if (!polish)
{
s += "\n\nDo you wish to read more?";
}
else
{
s += "\n\n Czy chcesz dowiedzieć się więcej?";
}
DialogResult result = MessageBox.Show(s, title, MessageBoxButtons.YesNo);
if (result == DialogResult.Yes)
{
Process.Start(link);
}
}else if(data[0].Equals("userError")){
//no account in service
}
}
}	
// 0 is the only success code. It is returned whenever no branch exited early, including when
// licenceOk stayed false.
return 0;
}
/// <summary>
/// Despite its name, this reads SerialNumber from Win32_PhysicalMedia through WMI.
/// </summary>
private static string getMotherboardSerial()
{
string read = "Win32_PhysicalMedia";
string propertyToCheck = "SerialNumber";
string serial = "";
try
{
ManagementClass mangnmt = new ManagementClass(read);
ManagementObjectCollection mofcoll = mangnmt.GetInstances();
foreach (ManagementObject mo in mofcoll)
{
// A medium whose SerialNumber is null makes ToString throw; the inner catch skips it and the loop
// tries the next one. The loop stops at the first medium that yields a string, and a WMI failure
// leaves the result empty.
if (serial == "")
{
// only the serial number of the first medium that has one
try
{
serial = mo[propertyToCheck].ToString();
break;
}
catch
{ }
}
}
}
catch (Exception)
{
}
return serial;
}
}
}
