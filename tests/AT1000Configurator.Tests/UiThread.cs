using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace AT1000Configurator.Tests
{
    /// <summary>
    /// Runs test code on a new STA thread with a WinForms message loop, as a program's UI thread,
    /// and lets it act on forms that open later, modal ones included.
    /// </summary>
    public static class UiThread
    {
        /// <summary>
        /// The first exception of a WhenShown action on this UI thread; Run rethrows it.
        /// </summary>
        [ThreadStatic]
        private static ExceptionDispatchInfo shownError;

        /// <summary>
        /// Runs body on the UI thread and returns its result; its exception is rethrown here.
        /// Fails when body has not returned within timeoutSeconds.
        /// </summary>
        public static T Run<T>(Func<T> body, int timeoutSeconds = 30)
        {
            T result = default(T);
            ExceptionDispatchInfo error = null;
            var thread = new Thread(() =>
            {
                var context = new ApplicationContext();
                Application.Idle += start;
                Application.Run(context);

                void start(object sender, EventArgs e)
                {
                    Application.Idle -= start;
                    try
                    {
                        result = body();
                    }
                    catch (Exception ex)
                    {
                        error = ExceptionDispatchInfo.Capture(ex);
                    }
                    error = shownError ?? error;
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
                    {
                        form.Dispose();
                    }
                    // Mono posts the quit message to the context's main form, or else to a window
                    // of the first UI thread only, so a later UI thread needs a main form (with a
                    // handle) to end.
                    context.MainForm = new Form();
                    GC.KeepAlive(context.MainForm.Handle);
                    Application.ExitThread();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            if (!thread.Join(TimeSpan.FromSeconds(timeoutSeconds)))
            {
                throw new TimeoutException("The UI thread did not finish within " + timeoutSeconds + " s.");
            }
            error?.Throw();
            return result;
        }

        public static void Run(Action body, int timeoutSeconds = 30)
        {
            Run<object>(() => { body(); return null; }, timeoutSeconds);
        }

        /// <summary>
        /// Called on the UI thread: runs action once, on this thread, as soon as a modal form of
        /// type TForm is shown (a message box is a Form), also while another form's ShowDialog is
        /// waiting. When action throws, the form is closed and Run rethrows the exception.
        /// </summary>
        public static void WhenShown<TForm>(Action<TForm> action) where TForm : Form
        {
            // A timer, because Idle is not raised again when the form shows while the queue is
            // already empty.
            var timer = new System.Windows.Forms.Timer { Interval = 20 };
            timer.Tick += (sender, e) =>
            {
                TForm form = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => f.Visible && f.Modal);
                if (form != null)
                {
                    timer.Dispose();
                    try
                    {
                        action(form);
                    }
                    catch (Exception ex)
                    {
                        shownError = shownError ?? ExceptionDispatchInfo.Capture(ex);
                        form.Close();
                    }
                }
            };
            timer.Start();
        }
    }
}
