using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using ModuleSim;
using Xunit;

// The tests open windows and share the registry and the COM ports, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace iSN71xMRTUUtility.Tests
{
    /// <summary>
    /// Drives the program's windows the way a user does: raises the controls' own events, answers
    /// the dialogs the program opens and reads what the forms hold.
    /// </summary>
    internal static class Ui
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        public static object Raise(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, Any, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(target, args);
        }

        /// <summary>
        /// A click as the control raises it, through the handler the layout wired.
        /// </summary>
        public static void Click(object control)
        {
            Raise(control, "OnClick", EventArgs.Empty);
        }

        public static void Tick(System.Windows.Forms.Timer timer)
        {
            Raise(timer, "OnTick", EventArgs.Empty);
        }

        public static bool Pump(Func<bool> done, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        /// <summary>
        /// Runs action while a timer answers the windows it opens: each message box is closed and
        /// its text kept; any other new window goes to onDialog, which closes it when done.
        /// </summary>
        public static List<string> Answer(Action action, Action<Form> onDialog = null)
        {
            List<string> texts = new List<string>();
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Visible || !seen.Add(form))
                    {
                        continue;
                    }
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add(Get<string>(form, "msgbox_text"));
                        form.Close();
                    }
                    else if (onDialog != null)
                    {
                        onDialog(form);
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return texts;
        }

        public static void ClearRegistry()
        {
            Registry.CurrentUser.DeleteSubKeyTree("iSN700", false);
        }

        /// <summary>
        /// MainForm as Program shows it. It is hidden, never closed: closing it ends the process.
        /// </summary>
        public static MainForm ShowMainForm()
        {
            MainForm form = new MainForm();
            form.Show();
            return form;
        }

        /// <summary>
        /// Comport Option as btn_ComportOption_Click opens it: the port typed, the timeout set and
        /// one baud rate and format ticked, then closed.
        /// </summary>
        public static void ChooseComport(MainForm main, int com, string baudrate = "chbx9600", string format = "chbxN81", int timeout = 100)
        {
            Answer(() => Click(Get<Button>(main, "btn_ComportOption")), dialog =>
            {
                Get<ComboBox>(dialog, "cbxCOM").Text = "COM" + com;
                Get<NumericUpDown>(dialog, "UpDownCommTO").Value = timeout;
                foreach (string box in new[] { "chbx9600", "chbx19200", "chbx38400", "chbx57600", "chbx115200", "chbxN81", "chbxN82", "chbxO81", "chbxO82", "chbxE81", "chbxE82" })
                {
                    Get<CheckBox>(dialog, box).Checked = box == baudrate || box == format;
                }
                dialog.Close();
            });
        }

        /// <summary>
        /// A COM number whose TCP port, 5000 + n, is free on this machine.
        /// </summary>
        public static byte FreeCom()
        {
            for (byte com = 101; com < 255; com++)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 5000 + com);
                try
                {
                    probe.Start();
                    probe.Stop();
                    return com;
                }
                catch (SocketException)
                {
                }
            }
            throw new InvalidOperationException("no free COM number");
        }

        public static Bus StartBus(byte com, params ModuleSim.Module[] modules)
        {
            Bus bus = new Bus(5000 + com, modules);
            bus.Start();
            return bus;
        }
    }
}
