/*
 * Exercises three tools of a terminal panel: the screenshot button, the About box and the pin
 * checkbox. Each test opens a panel with Terminal.Open inside a using block, drives it through
 * menu clicks, button clicks or control changes, and asserts on what results. Dialog handlers from
 * Dialogs.On are registered before the click that opens the dialog, so they are ready when it
 * appears.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace VeltaLor.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void ScreenshotWritesABitmapOfTheScreen()
        {
            // A fresh GUID-named parent folder means no file from an earlier run can match the
            // search below.
            string parent = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string folder = Path.Combine(parent, "shots");
            Directory.CreateDirectory(folder);
            using (Panel p = Terminal.Open())
            {
                // Choose browses on a thread of its own; the folder picked is written into the options on theirs
                bool? writtenOnItsThread = null;
                // Clicks OK on the folder browser, which accepts whatever folder it selects.
                Task<Form> browser = Dialogs.On(f => f.Text == "Browse For Folder", f => f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick());
                Task<Form> options = Dialogs.On<OptionsForm>(f =>
                {
                    TextBox folderBox = Find.In<TextBox>(f, "tbScreenshotFolderName");
                    // True when TextChanged runs on the thread that owns the box, false when it
                    // runs on another thread.
                    folderBox.TextChanged += (s, e) => writtenOnItsThread = !folderBox.InvokeRequired;
                    Find.In<TabControl>(f, "tbOptions").SelectedIndex = 4;
                    Find.In<Button>(f, "btnChooseScreenshotFolder").PerformClick();
                });
                p.Menu(p.form.cmsTools, "tradeOptionsToolStripMenuItem");
                browser.Wait();
                // TextChanged may fire after the browser task has finished, so this polls until
                // the flag is set.
                Wait.Until(() => writtenOnItsThread != null);
                // The options form belongs to another thread, so Close goes through Invoke.
                options.Result.Invoke(new Action(() => options.Result.Close()));
                Assert.True(writtenOnItsThread);

                OptionsTests.Options(p, f =>
                {
                    Find.In<RadioButton>(f, "rbScreenshotWindow").Checked = true;
                    Find.In<TextBox>(f, "tbScreenshotFolderName").Text = folder;
                    Find.In<TextBox>(f, "tbScreenshotName").Text = "shot";
                });
                p.Click("btnScreenshot");

                // the name is built as <folder>\<name>_<symbol>_<time>.bmp
                string[] shots = Directory.GetFiles(parent).Where(f => Path.GetFileName(f).StartsWith("shots\\shot_" + p.symbol + "_") && f.EndsWith(".bmp")).ToArray();
                // A single match shows the button wrote exactly one bitmap.
                Assert.Single(shots);
                // The bitmap must match the size of the screen that contains point 0,0.
                using (Bitmap shot = new Bitmap(shots[0]))
                    Assert.Equal(Screen.GetBounds(Point.Empty).Size, shot.Size);
            }
        }

        [Fact]
        public void AboutNamesTheProductAndItsVersion()
        {
            using (Panel p = Terminal.Open())
            {
                string text = null;
                // Reads the label and then presses OK, so the form closes itself.
                Task<Form> about = Dialogs.On<AboutForm>(f =>
                {
                    text = Find.In<Label>(f, "lblProduct").Text;
                    Find.In<Button>(f, "btnOk").PerformClick();
                });
                p.Menu(p.Field<ContextMenuStrip>("cmsHelp"), "aboutToolStripMenuItem");
                // Waiting for disposal ensures the handler has assigned text before the asserts.
                Wait.Until(() => about.Result.IsDisposed);
                Assert.Contains("RalsaNix Trade Manager", text);
                // The version comes from the assembly that holds AboutForm.
                Assert.Contains(typeof(AboutForm).Assembly.GetName().Version.ToString(), text);
            }
        }

        [Fact]
        public void PinWithoutAChartWindowChangesNothing()
        {
            using (Panel p = Terminal.Open())
            {
                CheckBox pin = p.Control<CheckBox>("cbPin");
                // The location is read before the toggle and again afterwards, so any move would
                // fail the equality check.
                Point before = p.Get(() => p.form.Location);
                p.Do(() => pin.Checked = false);
                p.Do(() => pin.Checked = true);
                Assert.Equal(before, p.Get(() => p.form.Location));
                Assert.True(p.Get(() => p.form.Visible));
            }
        }
    }
}
