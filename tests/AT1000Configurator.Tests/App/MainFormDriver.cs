using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AT1000Configurator.Protocol;
using AT1000Configurator.Tests.Protocol;
using Jalterex.ModuleConfiguration.AT1000;

namespace AT1000Configurator.Tests.App
{
    /// <summary>
    /// Drives MainForm as Program starts it, on a UI thread, through its own controls and handlers.
    /// </summary>
    static class MainFormDriver
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>The device stand-in's port, set by stubs/at1000-device.</summary>
        public static string Port
        {
            get { return Environment.GetEnvironmentVariable("AT1000_PORT"); }
        }

        /// <summary>
        /// Opens a MainForm on a UI thread with the device's port chosen, runs body, and unhooks the
        /// form from the shared port afterwards.
        /// </summary>
        public static void Run(Action<MainForm> body)
        {
            UiThread.Run(() =>
            {
                global::Jalterex.Logging.LogManager.Configure();
                MainForm form = new MainForm();
                try
                {
                    form.Show();
                    ToolStripComboBox ports = Get<ToolStripComboBox>(form, "comPortComboBox");
                    if (ports.Items.Contains(Port ?? ""))
                    {
                        ports.SelectedItem = Port;
                    }
                    body(form);
                }
                finally
                {
                    Unhook(form);
                }
            }, 60);
        }

        public static T Get<T>(object target, string field)
        {
            Type type = target.GetType();
            while (type.GetField(field, Any) == null)
            {
                type = type.BaseType;
            }
            return (T)type.GetField(field, Any).GetValue(target);
        }

        public static T Call<T>(object target, string method, params object[] args)
        {
            return (T)target.GetType().GetMethod(method, Any).Invoke(target, args);
        }

        /// <summary>
        /// Clicks the toolstrip item or button held in the named field, or the named control.
        /// </summary>
        public static void Click(object target, string name)
        {
            Control[] found = target is Control ? ((Control)target).Controls.Find(name, true) : new Control[0];
            object item = found.Length > 0 ? found[0] : Get<object>(target, name);
            if (item is ToolStripItem)
            {
                ((ToolStripItem)item).PerformClick();
            }
            else
            {
                ((Button)item).PerformClick();
            }
        }

        public static ProfileSet Profile(MainForm form)
        {
            return Get<ProfileSet>(form, "_profile");
        }

        public static string Status(MainForm form)
        {
            return Get<ToolStripStatusLabel>(form, "statusBar").Text;
        }

        public static TextBox Box(MainForm form, string name)
        {
            return (TextBox)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Types keys at the box's caret, one at a time, as a user does.
        /// </summary>
        public static void Type(TextBox box, string keys)
        {
            foreach (char key in keys)
            {
                box.SelectedText = key.ToString();
            }
        }

        /// <summary>
        /// Pumps the UI thread's messages until done holds; fails after the timeout.
        /// </summary>
        public static void WaitFor(Func<bool> done, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("Waited " + seconds + " s in vain.");
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Runs answer on the next modal form of type T to show (see UiThread.WhenShown).
        /// </summary>
        public static void Answer<T>(Action<T> answer) where T : Form
        {
            UiThread.WhenShown(answer);
        }

        public static void Answer(DialogResult result)
        {
            Answer<Form>(f => f.DialogResult = result);
        }

        /// <summary>
        /// Answers the next file dialog with path (null cancels), through Mono's dialog form.
        /// </summary>
        public static void AnswerFile(string path)
        {
            Answer<Form>(f =>
            {
                if (path == null)
                {
                    f.DialogResult = DialogResult.Cancel;
                    return;
                }
                FileDialog dialog = Get<FileDialog>(f, "owner");
                Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Get<Button>(dialog, "openSaveButton").PerformClick();
            });
        }

        /// <summary>
        /// Runs body with the port of another device stand-in started with options.
        /// </summary>
        public static void StandIn(string options, Action<string> body)
        {
            string port;
            Process device = PortEvents.StartDevice(options, out port);
            try
            {
                body(port);
            }
            finally
            {
                PortEvents.StopDevice(device);
            }
        }

        /// <summary>
        /// MainForm subscribes to the port singleton in its constructor: drop this form's handlers.
        /// </summary>
        static void Unhook(MainForm form)
        {
            GpsSerialPort port = GpsSerialPort.Instance;
            foreach (FieldInfo field in typeof(GpsSerialPort).GetFields(Any).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
            {
                Delegate handlers = (Delegate)field.GetValue(port);
                foreach (Delegate handler in handlers == null ? new Delegate[0] : handlers.GetInvocationList())
                {
                    if (handler.Target == form)
                    {
                        handlers = Delegate.Remove(handlers, handler);
                    }
                }
                field.SetValue(port, handlers);
            }
        }
    }
}
