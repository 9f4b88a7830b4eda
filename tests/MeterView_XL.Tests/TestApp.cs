// Test helper: starts the one real main window as Program.Main does, on its own UI thread.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace MeterView_XL.Tests
{
    public static class TestApp
    {
        private static MVXL_Main form;
        private static readonly object startLock = new object();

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
            var loaded = new ManualResetEvent(false);
            var ui = new Thread(() =>
            {
                Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
                var main = new MVXL_Main();
                main.Load += (s, e) => { form = main; loaded.Set(); };
                Application.Run(main);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            if (!loaded.WaitOne(60000))
                throw new TimeoutException("the main window did not load");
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
