/*
 * Runs a background thread that, every 100 ms, looks for open MessageBoxForm windows, appends
 * their control and title texts to Texts and closes them on their own thread; Dispose stops the
 * thread and waits for it to end.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace velvaBex.Tests
{
    /// <summary>
    /// Closes the message boxes the code under test opens, and keeps their button texts and titles.
    /// </summary>
    public sealed class DialogCloser : IDisposable
    {
        public string Texts = "";
        /// <summary>
        /// Volatile so the loop sees the write made in Dispose.
        /// </summary>
        private volatile bool running = true;
        private readonly Thread thread;

        public DialogCloser()
        {
            thread = new Thread(() =>
            {
                while (running)
                {
                    Thread.Sleep(100);
                    // OpenForms can change while being enumerated, which throws
                    // InvalidOperationException; that pass is skipped and retried 100 ms later.
                    try
                    {
                        foreach (Form f in Application.OpenForms)
                            if (f.GetType().Name == "MessageBoxForm")
                                f.BeginInvoke(new MethodInvoker(() =>
                                {
                                    // Each control's text, then the title, each ending in a
                                    // newline, appended on the UI thread.
                                    foreach (Control c in f.Controls) Texts += c.Text + "\n";
                                    Texts += f.Text + "\n";
                                    f.Close();
                                }));
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            }) { IsBackground = true };
            thread.Start();
        }

        public void Dispose()
        {
            running = false;
            thread.Join();
        }
    }
}
