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
                return ((ArrayList)(this["AllSettingsList"]));
            }
            set
            {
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
            try
            {
                
                ArrayList NewSettingsArray = new ArrayList();
                NewSettingsArray.Add("Default");
                ArrayList allEnable = new ArrayList();
               
                #region DefaultAllSettings

                allEnable.Add(false);
                allEnable.Add(false);
                
                allEnable.Add(true);
                allEnable.Add(true);
                allEnable.Add(true);

                allEnable.Add(true);
                allEnable.Add(5);
                NewSettingsArray.Add(allEnable);
                
                ArrayList partialCloseEnable = new ArrayList();
                partialCloseEnable.Add(false);
                partialCloseEnable.Add(100);
                partialCloseEnable.Add(0);
                partialCloseEnable.Add(0.1);
                partialCloseEnable.Add(0);
                partialCloseEnable.Add(1);
                partialCloseEnable.Add(true);
                partialCloseEnable.Add(100);
                partialCloseEnable.Add(0);
                partialCloseEnable.Add(true);
                partialCloseEnable.Add(100);
                partialCloseEnable.Add(0);
                partialCloseEnable.Add(false);
                partialCloseEnable.Add(50);
                partialCloseEnable.Add(false);
                partialCloseEnable.Add(15);
                partialCloseEnable.Add(false);
                


                partialCloseEnable.Add(true);
                partialCloseEnable.Add(true);
                partialCloseEnable.Add(true);
                partialCloseEnable.Add(false);
                partialCloseEnable.Add(true);
                partialCloseEnable.Add(true);
                partialCloseEnable.Add(false);
                partialCloseEnable.Add(false);
                partialCloseEnable.Add(false);
                partialCloseEnable.Add("");
                NewSettingsArray.Add(partialCloseEnable);
                
                ArrayList screenshotManagement = new ArrayList();
                screenshotManagement.Add(true);
                screenshotManagement.Add(true);
                screenshotManagement.Add(true);
                screenshotManagement.Add(true);
                screenshotManagement.Add(true);
                screenshotManagement.Add(true);
                screenshotManagement.Add(true);
                screenshotManagement.Add(true);
                screenshotManagement.Add(true);
                screenshotManagement.Add(true);
                
                NewSettingsArray.Add(screenshotManagement);
                NewSettingsArray.Add(true);
               
                ArrayList slTpManagement = new ArrayList();
                slTpManagement.Add(false);
                slTpManagement.Add(100);
                slTpManagement.Add(100);
                slTpManagement.Add(1);
                slTpManagement.Add(false);
                slTpManagement.Add(50);
                slTpManagement.Add(0);
                slTpManagement.Add(false);
                slTpManagement.Add(-100);
                slTpManagement.Add(false);
                slTpManagement.Add(100);
                NewSettingsArray.Add(slTpManagement);

               
                ArrayList partialClose = new ArrayList();
                ArrayList partialClose1 = new ArrayList();
                partialClose1.Add(false);
                partialClose1.Add("TP");
                partialClose1.Add(100);
                partialClose1.Add(50);
                ArrayList partialClose2 = new ArrayList();
                partialClose2.Add(false);
                partialClose2.Add("SL");
                partialClose2.Add(-100);
                partialClose2.Add(50);
                partialClose.Add(partialClose1);
                partialClose.Add(partialClose2);
                NewSettingsArray.Add(partialClose);
                
                ArrayList hotkeysList = new ArrayList();
                ArrayList hotkeys1 = new ArrayList();
                hotkeys1.Add(false);
                hotkeysList.Add(hotkeys1);

                ArrayList hotkeys2 = new ArrayList();
                hotkeys2.Add(true);
                hotkeys2.Add(1);
                hotkeys2.Add("1");
                hotkeysList.Add(hotkeys2);

                ArrayList hotkeys3 = new ArrayList();
                hotkeys3.Add(true);
                hotkeys3.Add(1);
                hotkeys3.Add("2");
                hotkeysList.Add(hotkeys3);
                
                ArrayList hotkeys5 = new ArrayList();
                hotkeys5.Add(true);
                hotkeys5.Add(1);
                hotkeys5.Add("4");
                hotkeysList.Add(hotkeys5);
                
                ArrayList hotkeys6 = new ArrayList();
                hotkeys6.Add(false);
                hotkeys6.Add(1);
                hotkeys6.Add("5");
                hotkeysList.Add(hotkeys6);
                
                ArrayList hotkeys7 = new ArrayList();
                hotkeys7.Add(false);
                hotkeys7.Add(1);
                hotkeys7.Add("6");
                hotkeysList.Add(hotkeys7);

                ArrayList hotkeys8 = new ArrayList();
                hotkeys8.Add(false);
                hotkeys8.Add(1);
                hotkeys8.Add("7");
                hotkeysList.Add(hotkeys8);

                ArrayList hotkeys9 = new ArrayList();
                hotkeys9.Add(false);
                hotkeys9.Add(1);
                hotkeys9.Add("8");
                hotkeysList.Add(hotkeys9);
                
                ArrayList hotkeys10 = new ArrayList();
                hotkeys10.Add(false);
                hotkeys10.Add(1);
                hotkeys10.Add("S");
                hotkeysList.Add(hotkeys10);
                NewSettingsArray.Add(hotkeysList);

                ArrayList timeManagement = new ArrayList();
                 timeManagement.Add(false);
                timeManagement.Add(System.DateTime.Now);
                timeManagement.Add("12:00:00");
                timeManagement.Add(false);
                timeManagement.Add(System.DateTime.Now);
                timeManagement.Add("12:00:00");
                
                timeManagement.Add(false);
                timeManagement.Add(System.DateTime.Now);
                timeManagement.Add("12:00:00");
                NewSettingsArray.Add(timeManagement);

                ArrayList commentsAll = new ArrayList();
                commentsAll.Add(false);
                commentsAll.Add(100);
                commentsAll.Add(0);
                
                commentsAll.Add(false);
                commentsAll.Add(100);
                commentsAll.Add(0.1);
                commentsAll.Add(0.1);
                
                commentsAll.Add(false);
                commentsAll.Add(2);
                commentsAll.Add(false);
                commentsAll.Add(2);
                
                commentsAll.Add(true);
                commentsAll.Add(100);
                commentsAll.Add(0);
                commentsAll.Add(true);
                commentsAll.Add(100);
                
                commentsAll.Add(true);
                commentsAll.Add(100);
                commentsAll.Add(0);
                commentsAll.Add(true);
                commentsAll.Add(100);
                
                commentsAll.Add(false);
                commentsAll.Add(50);
                commentsAll.Add(false);
                commentsAll.Add(50);
                
                commentsAll.Add(false);
                commentsAll.Add(15);
                commentsAll.Add(false);
                commentsAll.Add(15);

                commentsAll.Add(false);
                commentsAll.Add(true);
                commentsAll.Add(true);
                commentsAll.Add(true);
                commentsAll.Add(true);
                commentsAll.Add(false);
                commentsAll.Add(true);
                commentsAll.Add(true);
                commentsAll.Add(false);
                commentsAll.Add(false);
                commentsAll.Add(false);
                commentsAll.Add(false);
                commentsAll.Add("");
                commentsAll.Add(false);
                commentsAll.Add("");
                NewSettingsArray.Add(commentsAll);

                ArrayList newGui = new ArrayList();
                newGui.Add(true);
                newGui.Add(false);

                newGui.Add(true);
                newGui.Add(true);

                try
                {
                    string targetFolderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

                    if (!Directory.Exists(targetFolderPath + @"\FxCraftTradeManager"))
                        Directory.CreateDirectory(targetFolderPath + @"\FxCraftTradeManager");

                    newGui.Add(targetFolderPath + @"\FxCraftTradeManager");
                }
                catch (System.Exception exception)
                {
                    MessageBox.Show(exception.ToString());
                    newGui.Add("");
                }
                newGui.Add("FTM");
                newGui.Add(true);
                NewSettingsArray.Add(newGui);

                #endregion

                AllSettingsList.Add(NewSettingsArray);
                AllSettingsList = AllSettingsList;
                Save();
            }
            catch (System.Exception exception)
            {
                MessageBox.Show("exception: " + exception);
            }
        }
    }
}
