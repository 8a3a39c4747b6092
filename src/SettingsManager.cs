/*
 * Keeps the program's user settings as two untyped ArrayList values that ApplicationSettingsBase
 * stores as XML in user scope. setDefaultSettings builds one preset named "Default" as nested
 * lists of positional groups, appends it to AllSettingsList and saves. Nothing in the lists
 * carries names or types, so readers must know each group's position and each entry's boxed type.
 * Errors during building or saving are shown in a message box and are not rethrown.
 */
using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace VeltaLor
{
    /// <summary>
    /// Class that manage the settings
    /// </summary>
    [Serializable]
    public class SettingsManager : ApplicationSettingsBase
    {        
        /// <summary>
        /// Store the lists of the use variable in the program
        /// name of setting, use of partials close, value of the partial close, screenshot management, path where the screenshot will be save and type of the screenshot, sl tp management values, use ts, ts value start, ts value distance, ts llue step, use go, go value, use tp, tp value, time management,closeOrders day, closeOrders hour, use close orders to close day or not, closeorders at, hour of closings, openBuyOrders on, openBuyOrders day, openBuyOrders hour, openSellOrders on, openSellOrders day,openSellOrders hour, hotkey the rest to manage
        /// </summary>
        [UserScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("")]
        public ArrayList AllSettingsList
        {
            get
            {
                // Casts whatever the settings indexer holds under this name; a stored value of
                // another type makes the cast throw InvalidCastException.
                return ((ArrayList)(this["AllSettingsList"]));
            }
            set
            {
                // Writing through the indexer raises ApplicationSettingsBase's SettingChanging and
                // PropertyChanged events; nothing is persisted until Save is called.
                this["AllSettingsList"] = value;
            }
        }

        /// <summary>
        /// Store the tickets that have already done partial close
        /// </summary>
        [UserScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("")]
        public ArrayList TicketPartialCloseList
        {
            get
            {
                // Same cast-through-indexer pattern as AllSettingsList, under its own key, so the
                // two lists are stored independently.
                return ((ArrayList)(this["TicketPartialCloseList"]));
            }
            set
            {
                this["TicketPartialCloseList"] = value;
            }
        }

        /// <summary>
        /// Method to set the default settings
        /// </summary>
        public void setDefaultSettings()
        {
            // Any exception while building or saving ends here in a message box; the method then
            // returns normally, so callers get no signal that the defaults were not written.
            try
            {
                
                // Preset layout by index: 0 name, 1 menu, 2 tab1, 3 columns, 4 a bare bool, 5
                // SL/TP, 6 partial closes, 7 shortcuts, 8 time, 9 tab2, 10 general, giving 11
                // entries in all.
                ArrayList preset = new ArrayList();
                preset.Add("Default");
                ArrayList menuSettings = new ArrayList();
               
                #region DefaultAllSettings

                // Menu group holds seven entries: six bools followed by the int 5.
                menuSettings.Add(false);
                menuSettings.Add(false);
                
                menuSettings.Add(true);
                menuSettings.Add(true);
                menuSettings.Add(true);

                menuSettings.Add(true);
                menuSettings.Add(5);
                preset.Add(menuSettings);
                
                // Tab1 group holds 27 entries ending in an empty string. Numbers are boxed as
                // written, so 100 is an int and 0.1 is a double; unboxing one as the other's type
                // throws, and readers must cast each entry to the type stored here.
                ArrayList tab1Settings = new ArrayList();
                tab1Settings.Add(false);
                tab1Settings.Add(100);
                tab1Settings.Add(0);
                tab1Settings.Add(0.1);
                tab1Settings.Add(0);
                tab1Settings.Add(1);
                tab1Settings.Add(true);
                tab1Settings.Add(100);
                tab1Settings.Add(0);
                tab1Settings.Add(true);
                tab1Settings.Add(100);
                tab1Settings.Add(0);
                tab1Settings.Add(false);
                tab1Settings.Add(50);
                tab1Settings.Add(false);
                tab1Settings.Add(15);
                tab1Settings.Add(false);
                


                tab1Settings.Add(true);
                tab1Settings.Add(true);
                tab1Settings.Add(true);
                tab1Settings.Add(false);
                tab1Settings.Add(true);
                tab1Settings.Add(true);
                tab1Settings.Add(false);
                tab1Settings.Add(false);
                tab1Settings.Add(false);
                tab1Settings.Add("");
                preset.Add(tab1Settings);
                
                // Column group holds ten bools, all true.
                ArrayList columnSettings = new ArrayList();
                columnSettings.Add(true);
                columnSettings.Add(true);
                columnSettings.Add(true);
                columnSettings.Add(true);
                columnSettings.Add(true);
                columnSettings.Add(true);
                columnSettings.Add(true);
                columnSettings.Add(true);
                columnSettings.Add(true);
                columnSettings.Add(true);
                
                preset.Add(columnSettings);
                // Bare bool stored directly in the preset at index 4, not inside a group list.
                preset.Add(true);
               
                // Eleven entries in the same order as the SLTPManagement constructor's parameters:
                // trailing off, start 100, distance 100, step 1; break-even off, start 50,
                // distance 0; global SL off at -100; global TP off at 100. All are boxed ints,
                // including the two global values that SLTPManagement holds as double.
                ArrayList sltpSettings = new ArrayList();
                sltpSettings.Add(false);
                sltpSettings.Add(100);
                sltpSettings.Add(100);
                sltpSettings.Add(1);
                sltpSettings.Add(false);
                sltpSettings.Add(50);
                sltpSettings.Add(0);
                sltpSettings.Add(false);
                sltpSettings.Add(-100);
                sltpSettings.Add(false);
                sltpSettings.Add(100);
                preset.Add(sltpSettings);

               
                // Two four-entry lists, TP first and SL second, each in PartialClose constructor
                // order (used flag, "TP"/"SL", pips, percent). The TP entry means closing 50
                // percent at +100 pips; a PartialClose built from it with the flag on would give
                // "100:50" from getMt4StringFormat, but both flags start off, so each gives "".
                ArrayList partialCloseSettings = new ArrayList();
                ArrayList partialCloseTP = new ArrayList();
                partialCloseTP.Add(false);
                partialCloseTP.Add("TP");
                partialCloseTP.Add(100);
                partialCloseTP.Add(50);
                ArrayList partialCloseSL = new ArrayList();
                partialCloseSL.Add(false);
                partialCloseSL.Add("SL");
                partialCloseSL.Add(-100);
                partialCloseSL.Add(50);
                partialCloseSettings.Add(partialCloseTP);
                partialCloseSettings.Add(partialCloseSL);
                preset.Add(partialCloseSettings);
                
                // Index 0 of the shortcut group is a one-element list holding only the global
                // enable flag; each later entry is a three-element list of enabled flag, int
                // modifier value and key string.
                ArrayList shortcutSettings = new ArrayList();
                ArrayList useShortcuts = new ArrayList();
                useShortcuts.Add(false);
                shortcutSettings.Add(useShortcuts);

                // Action order is fixed by position: open buy, open sell, close all, close buys,
                // close sells, close pending buys, close pending sells, screenshot. No action name
                // is stored, so reordering these lists changes which action a key triggers.
                ArrayList openBuyShortcut = new ArrayList();
                openBuyShortcut.Add(true);
                openBuyShortcut.Add(1);
                openBuyShortcut.Add("1");
                shortcutSettings.Add(openBuyShortcut);

                ArrayList openSellShortcut = new ArrayList();
                openSellShortcut.Add(true);
                openSellShortcut.Add(1);
                openSellShortcut.Add("2");
                shortcutSettings.Add(openSellShortcut);
                
                ArrayList closeAllShortcut = new ArrayList();
                closeAllShortcut.Add(true);
                closeAllShortcut.Add(1);
                closeAllShortcut.Add("4");
                shortcutSettings.Add(closeAllShortcut);
                
                ArrayList closeBuysShortcut = new ArrayList();
                closeBuysShortcut.Add(false);
                closeBuysShortcut.Add(1);
                closeBuysShortcut.Add("5");
                shortcutSettings.Add(closeBuysShortcut);
                
                ArrayList closeSellsShortcut = new ArrayList();
                closeSellsShortcut.Add(false);
                closeSellsShortcut.Add(1);
                closeSellsShortcut.Add("6");
                shortcutSettings.Add(closeSellsShortcut);

                ArrayList closePendingBuysShortcut = new ArrayList();
                closePendingBuysShortcut.Add(false);
                closePendingBuysShortcut.Add(1);
                closePendingBuysShortcut.Add("7");
                shortcutSettings.Add(closePendingBuysShortcut);

                ArrayList closePendingSellsShortcut = new ArrayList();
                closePendingSellsShortcut.Add(false);
                closePendingSellsShortcut.Add(1);
                closePendingSellsShortcut.Add("8");
                shortcutSettings.Add(closePendingSellsShortcut);
                
                ArrayList screenshotShortcut = new ArrayList();
                screenshotShortcut.Add(false);
                screenshotShortcut.Add(1);
                screenshotShortcut.Add("S");
                shortcutSettings.Add(screenshotShortcut);
                preset.Add(shortcutSettings);

                // Three triples in TimeManagement constructor order (close orders, open buy, open
                // sell), each holding an off flag, a DateTime and a time string "12:00:00".
                ArrayList timeSettings = new ArrayList();
                 timeSettings.Add(false);
                // DateTime.Now is captured when the defaults are built, so the stored days are the
                // moment the defaults were written, not a fixed date.
                timeSettings.Add(System.DateTime.Now);
                timeSettings.Add("12:00:00");
                timeSettings.Add(false);
                timeSettings.Add(System.DateTime.Now);
                timeSettings.Add("12:00:00");
                
                timeSettings.Add(false);
                timeSettings.Add(System.DateTime.Now);
                timeSettings.Add("12:00:00");
                preset.Add(timeSettings);

                // Tab2 group holds 44 entries mixing bools, ints, doubles and two empty strings;
                // it is read by position just like tab1.
                ArrayList tab2Settings = new ArrayList();
                tab2Settings.Add(false);
                tab2Settings.Add(100);
                tab2Settings.Add(0);
                
                tab2Settings.Add(false);
                tab2Settings.Add(100);
                tab2Settings.Add(0.1);
                tab2Settings.Add(0.1);
                
                tab2Settings.Add(false);
                tab2Settings.Add(2);
                tab2Settings.Add(false);
                tab2Settings.Add(2);
                
                tab2Settings.Add(true);
                tab2Settings.Add(100);
                tab2Settings.Add(0);
                tab2Settings.Add(true);
                tab2Settings.Add(100);
                
                tab2Settings.Add(true);
                tab2Settings.Add(100);
                tab2Settings.Add(0);
                tab2Settings.Add(true);
                tab2Settings.Add(100);
                
                tab2Settings.Add(false);
                tab2Settings.Add(50);
                tab2Settings.Add(false);
                tab2Settings.Add(50);
                
                tab2Settings.Add(false);
                tab2Settings.Add(15);
                tab2Settings.Add(false);
                tab2Settings.Add(15);

                tab2Settings.Add(false);
                tab2Settings.Add(true);
                tab2Settings.Add(true);
                tab2Settings.Add(true);
                tab2Settings.Add(true);
                tab2Settings.Add(false);
                tab2Settings.Add(true);
                tab2Settings.Add(true);
                tab2Settings.Add(false);
                tab2Settings.Add(false);
                tab2Settings.Add(false);
                tab2Settings.Add(false);
                tab2Settings.Add("");
                tab2Settings.Add(false);
                tab2Settings.Add("");
                preset.Add(tab2Settings);

                // General group holds seven entries: four bools, the screenshot folder path at
                // index 4, the base name "FTM", and a final bool.
                ArrayList generalSettings = new ArrayList();
                generalSettings.Add(true);
                generalSettings.Add(false);

                generalSettings.Add(true);
                generalSettings.Add(true);

                // Uses the Personal special folder (the user's documents folder) and creates the
                // subfolder if it is absent.
                try
                {
                    string targetFolderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

                    if (!Directory.Exists(targetFolderPath + @"\FxCraftTradeManager"))
                        Directory.CreateDirectory(targetFolderPath + @"\FxCraftTradeManager");

                    generalSettings.Add(targetFolderPath + @"\FxCraftTradeManager");
                }
                catch (System.Exception exception)
                {
                    MessageBox.Show(exception.ToString());
                    // Adding an empty path on failure keeps the following entries at their
                    // expected indices, and the outer method still saves the preset.
                    generalSettings.Add("");
                }
                generalSettings.Add("FTM");
                generalSettings.Add(true);
                preset.Add(generalSettings);

                #endregion

                // Appends rather than replaces, so calling this again adds another "Default"
                // preset after any that already exist.
                AllSettingsList.Add(preset);
                // Assigning the list back to itself sends the changed list through the setter and
                // the settings indexer before Save.
                AllSettingsList = AllSettingsList;
                // Save writes all user-scoped values, including TicketPartialCloseList, to the
                // user configuration store.
                Save();
            }
            catch (System.Exception exception)
            {
                MessageBox.Show("exception: " + exception);
            }
        }
    }
}
