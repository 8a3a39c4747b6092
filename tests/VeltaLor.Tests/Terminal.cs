using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VeltaLor.Tests
{
    /// <summary>
    /// Calls the DLL's exports as the terminal does (by reflection: they are private static methods of
    /// X.TerminalServer) and reaches the panel they open.
    /// </summary>
    static class Terminal
    {
        /// <summary>
        /// The DLL's exports and its table of open panels live on this type, found by name because
        /// it is not reachable from the tests at compile time.
        /// </summary>
        static readonly Type server = typeof(frmMainForm).Assembly.GetType("X.TerminalServer");
        static int symbols;

        public static object Call(string name, params object[] args)
        {
            return server.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        }

        public static object Export(string symbol, string name, params object[] args)
        {
            // Every export takes the symbol and then 1 before its own arguments, so callers pass
            // only what follows.
            return Call(name, new object[] { symbol, 1 }.Concat(args).ToArray());
        }

        public static int CheckValidity()
        {
            return (int)Call("CheckValidity", "12345", "Demo Broker", "demo", "donotUpdate");
        }

        public static frmMainForm Form(string symbol)
        {
            IDictionary terminals = (IDictionary)server.GetField("terminals").GetValue(null);
            // symbol + 1 is string concatenation, so "SYM3" looks up the key "SYM31". A symbol
            // with no open panel gives null, not an exception.
            if (!terminals.Contains(symbol + 1)) return null;
            object set = terminals[symbol + 1];
            return (frmMainForm)set.GetType().GetField("myForm").GetValue(set);
        }

        /// <summary>Opens a panel on a new symbol (bid 1.10000, ask 1.10020, equity 10000), in the Strategy Tester when testing, and waits until it shows</summary>
        public static Panel Open(bool testing = false)
        {
            Licence.Accept();
            // The counter is static and never reset, so each panel gets a symbol no earlier test
            // used, and no stale table entry can answer for it.
            string symbol = "SYM" + Interlocked.Increment(ref symbols);
            Assert.Equal(1, Export(symbol, "openWindow", 5, 0.00001, 0.01, 100.0, testing, 1.0, 0, "", 1.10000, 1.10020, 10000.0));
            frmMainForm form = Form(symbol);
            // Nothing may be sent to the panel's thread before its controls exist; see Wait.Shown.
            Wait.Shown(form);
            return new Panel(symbol, form);
        }
    }

    /// <summary>A panel opened through openWindow</summary>
    class Panel : IDisposable
    {
        public readonly string symbol;
        public readonly frmMainForm form;

        readonly System.Threading.Thread thread;

        public Panel(string symbol, frmMainForm form)
        {
            this.symbol = symbol;
            this.form = form;
            IDictionary terminals = (IDictionary)form.GetType().Assembly.GetType("X.TerminalServer").GetField("terminals").GetValue(null);
            object set = terminals[symbol + 1];
            // Dispose uses this thread's end, not the form's state, to know the panel is gone.
            thread = (System.Threading.Thread)set.GetType().GetField("oThread").GetValue(set);
        }

        public object Export(string name, params object[] args)
        {
            return Terminal.Export(symbol, name, args);
        }

        /// <summary>A quote; sent while the panel's thread waits, as Mono's drawing is not safe from two threads at once</summary>
        public void Tick(double bid, double ask, double sumPL = 0, int sumPoints = 0, double sumLots = 0, int count = 0, string time = "12:00:00")
        {
            Do(() => Export("setData", bid, ask, time, sumPL, sumPoints, sumLots, count, 10000.0, 1.0));
        }

        public T Control<T>(string name) where T : Control
        {
            // Searches nested controls too. A missing name throws IndexOutOfRangeException rather
            // than returning null.
            return (T)form.Controls.Find(name, true)[0];
        }

        public T Field<T>(string name)
        {
            return (T)typeof(frmMainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Runs on the panel's own thread, as a user's action does</summary>
        public void Do(Action action)
        {
            // Invoke blocks until the action has run, and an exception thrown in it reaches the
            // caller.
            form.Invoke(action);
        }

        public T Get<T>(Func<T> read)
        {
            return (T)form.Invoke(read);
        }

        /// <summary>Picks a menu item as a user does; a dialog it opens runs on the panel's thread</summary>
        public void Menu(ContextMenuStrip menu, string item)
        {
            // BeginInvoke, not Invoke: a modal dialog opened by the click would block Invoke until
            // it closed. Start a Dialogs watcher before calling this.
            form.BeginInvoke(new Action(() => menu.Items[item].PerformClick()));
        }

        /// <summary>A key pressed on the panel</summary>
        public void Key(Keys keys)
        {
            // OnKeyDown is protected, so it is reached by reflection; the key goes to the form
            // whatever has focus.
            Do(() => typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new KeyEventArgs(keys) }));
        }

        public void Click(string button)
        {
            Do(() => Control<Button>(button).PerformClick());
        }

        public void Dispose()
        {
            // one panel thread at a time: wait until this one has closed its window and ended
            if (!thread.IsAlive) return;
            // Only reached while the thread lives. Posting to a form whose thread has ended could
            // fail.
            form.BeginInvoke(new Action(() => form.Close()));
            Wait.Until(() => !thread.IsAlive);
        }
    }

    static class Find
    {
        public static T In<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }
    }

    static class Wait
    {
        /// <summary>
        /// Waits until a window shows and has had time to create its controls. Mono maps a window and
        /// then creates its controls in a nested message loop: a call sent to its thread meanwhile
        /// would run in the middle of that, so nothing is sent to it until then.
        /// </summary>
        public static void Shown(Form form)
        {
            Until(() => form.IsHandleCreated && form.Visible);
            // A fixed pause, since nothing tells when the nested loop that creates the controls
            // has finished.
            Thread.Sleep(1000);
        }

        public static void Until(Func<bool> condition, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            // The condition is tested before the deadline, so one that holds at the last poll
            // still passes. Polls every 20 ms.
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException("condition not met");
                Thread.Sleep(20);
            }
        }
    }

    /// <summary>Answers the dialogs a user would answer</summary>
    static class Dialogs
    {
        /// <summary>Acts on the first shown form that matches, on its thread; the task answers that form</summary>
        public static Task<Form> On(Func<Form, bool> match, Action<Form> act, int milliseconds = 15000)
        {
            return Task.Run(() =>
            {
                Form found = null;
                Wait.Until(() =>
                {
                    // OpenForms can change on another thread while it is listed. The exception is
                    // dropped and the next poll tries again.
                    try { found = Application.OpenForms.Cast<Form>().FirstOrDefault(f => match(f) && f.IsHandleCreated && f.Visible); }
                    catch (InvalidOperationException) { }
                    return found != null;
                }, milliseconds);
                Wait.Shown(found);
                // a failed check closes the dialog, so that the panel behind it can close and the failure shows
                found.Invoke(new Action(() => { try { act(found); } catch { found.Close(); throw; } }));
                return found;
            });
        }

        public static Task<Form> On<T>(Action<T> act, int milliseconds = 15000) where T : Form
        {
            return On(f => f is T, f => act((T)f), milliseconds);
        }

        public static bool IsMessageBox(Form form)
        {
            return form.GetType().Name == "MessageBoxForm";
        }

        public static string Text(Form messageBox)
        {
            return (string)messageBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(messageBox);
        }

        /// <summary>Answers the next message box with OK, Yes or No; the task answers its text</summary>
        public static Task<string> Answer(string button, int milliseconds = 15000)
        {
            string text = null;
            Task<Form> shown = On(IsMessageBox, f =>
            {
                text = Text(f);
                // The button name plus "Click" names a private handler, e.g. "Yes" calls
                // "YesClick". It is given a null sender.
                f.GetType().GetMethod(button + "Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
            }, milliseconds);
            // text is set before the task ends, because act runs synchronously inside Invoke.
            // t.Wait() rethrows a failed answer.
            return shown.ContinueWith(t => { t.Wait(); return text; });
        }
    }
}
