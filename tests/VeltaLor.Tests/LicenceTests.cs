/*
 * Tests the licence agreement, the trial period and the one-panel-per-symbol rule through the
 * Terminal, Dialogs and Wait helpers. The static Licence class performs the run's first
 * CheckValidity calls and records what it saw. Every test can therefore call Accept first, and the
 * refuse-then-accept sequence happens only once, whichever test runs first.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace VeltaLor.Tests
{
    /// <summary>
    /// The first start of a test run, from a fresh HOME: the agreement is refused once, then accepted
    /// </summary>
    static class Licence
    {
        static bool started;
        public static int cancelled, accepted;
        public static bool panelAfterCancel, okBeforeAccept, okAfterAccept;

        public static void Accept()
        {
            // The started flag makes later calls return at once, so the recorded values stay those
            // of the first call.
            if (started) return;
            started = true;

            // The dialog handler is registered before CheckValidity so it is waiting when the
            // agreement opens. The Wait that follows surfaces any failure inside the handler.
            Task<Form> cancel = Dialogs.On<LicenseForm>(f => ((Button)f.Controls.Find("btnCancel", true)[0]).PerformClick());
            cancelled = Terminal.CheckValidity();
            cancel.Wait();
            // A panel is requested right after refusing; panelAfterCancel records whether one
            // opened anyway.
            Terminal.Export("REFUSED", "openWindow", 5, 0.00001, 0.01, 100.0, false, 1.0, 0, "", 1.1, 1.1002, 10000.0);
            panelAfterCancel = Terminal.Form("REFUSED") != null;

            Task<Form> accept = Dialogs.On<LicenseForm>(f =>
            {
                Button ok = (Button)f.Controls.Find("btnOk", true)[0];
                // The OK button is read before and after ticking the acceptance box, so the test
                // can check that only the tick enables it.
                okBeforeAccept = ok.Enabled;
                ((CheckBox)f.Controls.Find("cbAccept", true)[0]).Checked = true;
                okAfterAccept = ok.Enabled;
                ok.PerformClick();
            });
            accepted = Terminal.CheckValidity();
            accept.Wait();
        }
    }

    public class LicenceTests
    {
        [Fact]
        public void AgreementIsAcceptedOnceBeforeTheProductRuns()
        {
            Licence.Accept();
            Assert.Equal(-1, Licence.cancelled);
            Assert.False(Licence.panelAfterCancel);
            Assert.False(Licence.okBeforeAccept);
            Assert.True(Licence.okAfterAccept);
            Assert.Equal(0, Licence.accepted);

            LicenseAcceptedManager saved = new LicenseAcceptedManager();
            saved.Reload();
            Assert.NotEmpty(saved.InitializeList);
            // With the acceptance saved, CheckValidity must not show the agreement again. No
            // dialog arrives within 3000, so the handler's task faults and Wait throws
            // AggregateException.
            Task<Form> asked = Dialogs.On<LicenseForm>(f => f.Close(), 3000);
            Assert.Equal(0, Terminal.CheckValidity());
            Assert.Throws<AggregateException>(() => asked.Wait());
        }

        [Fact]
        public void TrialEndsFortyDaysAfterFirstUse()
        {
            Licence.Accept();
            string trial = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/RalsaNixData/VELTALOR.txt";
            string format = "yyyy-MM-dd HH:mm:ss";
            Assert.True(File.Exists(trial));
            try
            {
                // The file holds the first-use time. Writing 41 days back puts it past the 40-day
                // trial, which gives -1 and an end message; writing 39 days back keeps it inside,
                // which gives 0.
                File.WriteAllText(trial, DateTime.Now.AddDays(-41).ToString(format));
                Task<string> message = Dialogs.Answer("Ok");
                Assert.Equal(-1, Terminal.CheckValidity());
                Assert.Contains("End of version", message.Result);

                File.WriteAllText(trial, DateTime.Now.AddDays(-39).ToString(format));
                Assert.Equal(0, Terminal.CheckValidity());
            }
            finally
            {
                // The reset to now and the recheck run even if an assert fails, so later tests see
                // a fresh trial.
                File.WriteAllText(trial, DateTime.Now.ToString(format));
                Terminal.CheckValidity();
            }
        }

        [Fact]
        public void OnePanelPerSymbolAndMagicNumber()
        {
            using (Panel panel = Terminal.Open())
            {
                Task<string> message = Dialogs.Answer("Ok");
                // Terminal.Open already holds a panel for this symbol and magic number, so a
                // second openWindow returns -1 with a message and the first panel stays open.
                Assert.Equal(-1, panel.Export("openWindow", 5, 0.00001, 0.01, 100.0, false, 1.0, 0, "", 1.1, 1.1002, 10000.0));
                Assert.Contains("already opened", message.Result);
                Assert.False((bool)panel.Export("isClosed"));

                panel.Dispose();
                // isClosed turns true only some time after Dispose, hence the polling wait.
                Wait.Until(() => (bool)panel.Export("isClosed"));
            }
        }
    }
}
