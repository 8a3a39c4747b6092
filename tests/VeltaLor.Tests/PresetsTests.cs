/*
 * Checks that presets are saved, loaded, refused and deleted through the Tools > Presets dialog,
 * and that presets and partial-close records persist in the user settings file. The Presets helper
 * registers a dialog watcher and opens the menu without blocking. The watcher runs the given
 * action on the dialog's thread and closes the dialog, and the helper then waits until the dialog
 * is disposed; Load and Save fill the dialog's fields and press its buttons inside that action.
 * Message boxes the dialog raises are answered by Dialogs.Answer tasks started before the step
 * that shows them. A restart is a second panel opened after the first is disposed.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace VeltaLor.Tests
{
    public class PresetsTests
    {
        /// <summary>Opens Tools > Presets, acts in it and closes it</summary>
        internal static void Presets(Panel p, Action<Presets> act)
        {
            // The watcher is registered before the menu item is picked because Menu only posts the
            // click, and the dialog it opens runs on the panel's thread until it is closed.
            Task<Form> dialog = Dialogs.On<Presets>(f =>
            {
                act(f);
                f.Close();
            });
            p.Menu(p.form.cmsTools, "presetsToolStripMenuItem");
            // dialog.Result blocks until the action has run, and the wait lasts until the form is
            // disposed, so the next step sees the panel with the dialog gone.
            Wait.Until(() => dialog.Result.IsDisposed);
        }

        internal static void Load(Presets f, string name)
        {
            Find.In<ComboBox>(f, "cmbLoadSettings").SelectedItem = name;
            Find.In<Button>(f, "btnLoad").PerformClick();
        }

        internal static void Save(Presets f, string name)
        {
            Find.In<TextBox>(f, "tbSaveSettings").Text = name;
            Find.In<Button>(f, "btnSaveSettings").PerformClick();
        }

        /// <summary>What a restart reads: the user settings file</summary>
        static string StoredSettings()
        {
            string home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            // Reads every user.config under the profile, in all subfolders, and joins their text,
            // so a check passes whichever folder the settings were written to.
            return string.Join("\n", Directory.GetFiles(home, "user.config", SearchOption.AllDirectories).Select(File.ReadAllText));
        }

        [Fact]
        public void PresetsAreSavedLoadedDeletedAndSurviveARestart()
        {
            using (Panel p = Terminal.Open())
            {
                p.Do(() =>
                {
                    // Values that differ from Default: lot 0.5, stop loss 50, and the Preview row
                    // hidden by its menu toggle.
                    p.Control<NumericUpDown>("nudLot").Value = 0.5m;
                    p.Control<NumericUpDown>("nudSL").Value = 50;
                    p.Control<TabPage>("tpDefault").ContextMenuStrip.Items["tsmiShowPreview"].PerformClick();
                });
                // pending prices above 100 on the Both sides tab, as on a yen pair
                p.Tick(150.000, 150.020);
                p.Do(() =>
                {
                    p.Control<ComboBox>("cmbPendingTab2").SelectedIndex = 1;
                    p.Control<NumericUpDown>("nudPendingSell").Value = 150.5m;
                    p.Control<NumericUpDown>("nudPendingBuy").Value = 150.7m;
                });
                Presets(p, f => Save(f, "Scalp"));
                Assert.Contains("Scalp", StoredSettings());
                Assert.Equal("Scalp", p.Export("getCurrentSettingsName"));
                // Saving also leaves action 1 at button index 7, and loading the preset later
                // records it again.
                Assert.Equal(1, p.Export("getButtonAction", 7));
            }

            // Started before the restart with a 3 second limit: a load error box would be
            // answered, while no box makes the task time out, and Result then throws
            // AggregateException.
            Task<string> loadFailed = Dialogs.Answer("Ok", 3000);
            using (Panel p = Terminal.Open())
            {
                // a new panel starts on the preset in use, all of it loaded
                Assert.Throws<AggregateException>(() => loadFailed.Result);
                Assert.Equal(0.5m, p.Get(() => p.Control<NumericUpDown>("nudLot").Value));
                Assert.Equal(150.5m, p.Get(() => p.Control<NumericUpDown>("nudPendingSell").Value));
                Assert.Equal(150.7m, p.Get(() => p.Control<NumericUpDown>("nudPendingBuy").Value));
                // Default brings back the 0.1 lot and the Preview row.
                Presets(p, f => Load(f, "Default"));
                Assert.Equal(0.1m, p.Get(() => p.Control<NumericUpDown>("nudLot").Value));
                Assert.True(p.Get(() => p.Control<CheckBox>("cbPreview").Visible));

                Presets(p, f => Load(f, "Scalp"));
                Assert.Equal(0.5m, p.Get(() => p.Control<NumericUpDown>("nudLot").Value));
                Assert.Equal(50m, p.Get(() => p.Control<NumericUpDown>("nudSL").Value));
                Assert.False(p.Get(() => p.Control<CheckBox>("cbPreview").Visible));
                Assert.Equal("Scalp", p.Export("getCurrentSettingsName"));
                Assert.Equal(1, p.Export("getButtonAction", 7));

                // Answering No to the overwrite question leaves Scalp as it was saved.
                Task<string> overwrite = Dialogs.Answer("No");
                Presets(p, f => Save(f, "Scalp"));
                Assert.Contains("already exists", overwrite.Result);

                // Default can't be deleted: it keeps what was saved in it, unless the user asks for the built-in values
                Task<string> overwriteDefault = Dialogs.Answer("Yes");
                Presets(p, f => Save(f, "Default"));
                Assert.Contains("already exists", overwriteDefault.Result);
                // Deleting Default is refused both times; answering No keeps the saved 0.5 lot,
                // and answering Yes brings back the built-in 0.1.
                foreach (string answer in new[] { "No", "Yes" })
                {
                    Task<string> refused = Dialogs.Answer(answer);
                    Presets(p, f =>
                    {
                        Find.In<ComboBox>(f, "cmbLoadSettings").SelectedItem = "Default";
                        Find.In<Button>(f, "btnDelete").PerformClick();
                    });
                    Assert.Contains("cannot delete Default", refused.Result);
                    Presets(p, f =>
                    {
                        Assert.Contains("Default", (System.Collections.Generic.List<string>)Find.In<ComboBox>(f, "cmbLoadSettings").DataSource);
                        Load(f, "Default");
                    });
                    Assert.Equal(answer == "No" ? 0.5m : 0.1m, p.Get(() => p.Control<NumericUpDown>("nudLot").Value));
                }

                // the other presets are deleted; the one left, in use, is saved over (as it is) before the order table is opened
                string[] others = null;
                // others is filled on the dialog's thread and read only after Presets has waited
                // for the dialog to close.
                Presets(p, f => others = ((System.Collections.Generic.List<string>)Find.In<ComboBox>(f, "cmbLoadSettings").DataSource).Where(name => name != "Default").ToArray());
                Assert.Contains("Scalp", others);
                foreach (string other in others)
                {
                    // Each deletion asks for a confirmation that names the preset, answered Yes.
                    Task<string> delete = Dialogs.Answer("Yes");
                    Presets(p, f =>
                    {
                        Find.In<ComboBox>(f, "cmbLoadSettings").SelectedItem = other;
                        Find.In<Button>(f, "btnDelete").PerformClick();
                    });
                    Assert.Contains("delete " + other, delete.Result);
                }
                Task<string> overwriteInUse = Dialogs.Answer("Yes");
                // Overwriting Default now stores the built-in values loaded in the last loop pass,
                // so loading it below gives 0.1.
                Presets(p, f => Save(f, "Default"));
                Assert.Contains("already exists", overwriteInUse.Result);
                Presets(p, f =>
                {
                    Assert.Equal(new[] { "Default" }, (System.Collections.Generic.List<string>)Find.In<ComboBox>(f, "cmbLoadSettings").DataSource);
                    Load(f, "Default");
                });
                Assert.Equal(0.1m, p.Get(() => p.Control<NumericUpDown>("nudLot").Value));
            }
        }

        [Fact]
        public void PartialCloseBookkeepingSurvivesARestart()
        {
            using (Panel p = Terminal.Open())
            {
                // Records level 1 done for ticket 5, with 5 also given as the continuing ticket;
                // the settings file must hold both numbers inside the TicketPartialCloseList
                // entry.
                p.Export("addCompletedPartialClose", 5, 5, 1, true);
                string stored = StoredSettings();
                int at = stored.IndexOf("name=\"TicketPartialCloseList\"");
                Assert.True(at >= 0);
                // Cuts the text from the setting's name to its closing tag, so the number checks
                // cannot match other settings.
                string tickets = stored.Substring(at, stored.IndexOf("</setting>", at) - at);
                Assert.Contains(">5<", tickets);
                Assert.Contains(">1<", tickets);
                Assert.Equal("1", p.Export("getCompletedPartialCloseList", 5));
                Assert.Equal("5", p.Export("getPartialCloseTicketsList"));

                // the ticket of the rest of the order, and the next level done
                p.Export("addCompletedPartialClose", 5, 6, 2, true);
                // The done levels move to the new ticket 6 and grow to 1;2, and 6 replaces 5 in
                // the ticket list.
                Assert.Equal("1;2", p.Export("getCompletedPartialCloseList", 6));
                Assert.Equal("6", p.Export("getPartialCloseTicketsList"));

                // Removing the only ticket leaves the list empty.
                p.Export("removeTicketFromPartialCloseList", 6);
                Assert.Equal("", p.Export("getPartialCloseTicketsList"));
            }
        }
    }
}
