// Test helper: starts the one real main window as Program.Main does, on its own UI thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace MeterView_XL.Tests
{
    public static class TestApp
    {
        private static MVXL_Main form;
        private static readonly object startLock = new object();
        private static readonly string OutputFolder = Path.GetDirectoryName(typeof(TestApp).Assembly.Location);

        public static MVXL_Main Form
        {
            get
            {
                lock (startLock)
                {
                    if (form == null)
                        Start();
                }
                return form;
            }
        }

        private static void Start()
        {
            LinkProgramFiles();
            var loaded = new ManualResetEvent(false);
            Exception error = null;
            var ui = new Thread(() =>
            {
                try
                {
                    // Started from a folder other than its own: it finds its files by StartupPath.
                    Directory.SetCurrentDirectory(Path.GetTempPath());
                    Application.ThreadException += (s, e) => { error = error ?? e.Exception; loaded.Set(); };
                    var main = new MVXL_Main();
                    main.Load += (s, e) => { form = main; loaded.Set(); };
                    Application.Run(main);
                }
                catch (Exception e)
                {
                    error = e;
                    loaded.Set();
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            if (!loaded.WaitOne(60000) || error != null)
                throw new InvalidOperationException("the main window did not load", error);
            Settle();
        }

        // The meter has been found and identified, the "read the meter?" prompt answered with OK
        // and the configuration read: the form is idle with the meter's configuration on its tabs,
        // and shows the main screen, without which the monitor does not poll.
        public static void Settle()
        {
            if (!WaitFor(f => f.CommServ.MeterConnected && f.FirstReadFlag == 0 && Idle(f)))
                throw new TimeoutException("the meter was not identified");
            Ui(f =>
            {
                if (Field<string>(f.ShowStatus, "Key") == "Read_Meter")
                    Press(f, "OK");
            });
            if (!WaitFor(Idle))
                throw new TimeoutException("the configuration was not read");
            Ui(f => Call(f, "picMSOnOff_Click", f, EventArgs.Empty));
        }

        // Read pressed: the meter's own configuration comes back onto the tabs.
        public static void ReadMeter()
        {
            Ui(f => Call(f, "picRead_Click", f, EventArgs.Empty));
            if (!WaitFor(Idle))
                throw new TimeoutException("the configuration was not read");
        }

        public static bool Idle(MVXL_Main f)
        {
            return Field<int>(f, "CommQueueIn") == Field<int>(f, "CommQueueOut")
                && f.CommServ.HIDTimeState == CommService.HIDProcState.HPS_IDLE;
        }

        // A button of the status dialog pressed as a user presses it.
        public static void Press(MVXL_Main f, string caption)
        {
            f.ShowStatus.Controls.OfType<Button>().First(b => b.Visible && b.Text == caption).PerformClick();
        }

        // The program reads its files beside Application.StartupPath, which under `dotnet test` is the
        // folder of the SDK's test host: the files of this output folder are linked there.
        private static void LinkProgramFiles()
        {
            string home = Path.GetFullPath(Application.StartupPath).TrimEnd('/');
            string here = OutputFolder;
            if (home == here)
                return;
            foreach (var name in new[] { "Resources", "Meter Data", "Log Data", "LoopLeaderII_14-Segment.ttf" })
            {
                var ln = System.Diagnostics.Process.Start("ln", "-sfn \"" + Path.Combine(here, name) + "\" \"" + Path.Combine(home, name) + "\"");
                ln.WaitForExit();
            }
            File.Delete(Path.Combine(home, "MVXLLastUsedData.dat"));
        }

        // A user's pick sets the index, then the combo raises SelectionChangeCommitted.
        public static void Choose(ComboBox combo, string item)
        {
            combo.SelectedIndex = combo.FindStringExact(item);
            Call(combo, "OnSelectionChangeCommitted", EventArgs.Empty);
        }

        // A value typed into a box and confirmed with Enter.
        public static void Enter(MVXL_Main f, string box, string text)
        {
            TextBox entry = Field<TextBox>(f, box);
            entry.Text = text;
            Call(f, box + "_KeyPress", entry, new KeyPressEventArgs('\r'));
        }

        // Mono's file dialog: the file name goes into its name box, then Save or Open is pressed.
        public static bool ChooseFile(MVXL_Main f, string title, string path)
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(d => d != f && d.Text == title);
            if (dialog == null)
                return false;
            List<Control> all = Descendants(dialog).ToList();
            all.OfType<ComboBox>().ElementAt(1).Text = path;
            Button accept = all.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open");
            f.BeginInvoke(new Action(() => accept.PerformClick()));
            return true;
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in Descendants(child))
                    yield return inner;
            }
        }

        public static Form ErrorBox()
        {
            return Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Modal && o.Text == "Error");
        }

        public static void Ui(Action<MVXL_Main> action)
        {
            Form.Invoke(action, Form);
        }

        public static T Ui<T>(Func<MVXL_Main, T> func)
        {
            return (T)Form.Invoke(func, Form);
        }

        // The form's controls and many of its methods are private: tests reach them by name.
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(owner, args);
        }

        public static bool WaitFor(Func<MVXL_Main, bool> cond, int ms = 20000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                if (Ui(cond))
                    return true;
                Thread.Sleep(100);
            }
            return false;
        }
    }
}
