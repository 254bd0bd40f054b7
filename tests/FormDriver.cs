/*
 * Test helper around one frmMainControl: tests set Folder and Answer, then call Click or Convert,
 * while a 100 ms timer answers every dialog and records message-box texts in Messages and the
 * dialogs in Dialogs. Tests run one at a time because the main window, Application.OpenForms and
 * the timer's scan are shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mbox2Pst.Tests
{
    // Drives the main window as a user does: its handlers are called as its controls' events call
    // them, and a UI timer answers each dialog that opens, on the thread that shows it.
    internal sealed class FormDriver : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public readonly frmMainControl Form = new frmMainControl();
        public readonly List<string> Messages = new List<string>();
        public readonly List<Form> Dialogs = new List<Form>();
        public string Folder = string.Empty;
        public DialogResult Answer = DialogResult.Yes;
        /// <summary>
        /// A Windows Forms timer ticks only while a message loop runs, as it does inside a modal
        /// dialog or Application.DoEvents.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };

        public FormDriver()
        {
            timer.Tick += AnswerDialogs;
            timer.Start();
            Form.Show();
            // Pumps messages once so the shown form's first events run before tests read its
            // controls.
            Application.DoEvents();
        }

        public T Get<T>(string field)
        {
            return (T)typeof(frmMainControl).GetField(field, Private).GetValue(Form);
        }

        public void Click(string handler)
        {
            // If the handler opens a modal dialog, this returns only after the timer has answered
            // it; exceptions from the handler arrive wrapped in TargetInvocationException.
            typeof(frmMainControl).GetMethod(handler, Private).Invoke(Form, new object[] { Form, EventArgs.Empty });
        }

        // Picks the source and destination folders, presses start and pumps messages until the run ends.
        public string Convert(string source, string destinationParent)
        {
            Folder = source;
            Click("button1_Click");
            Folder = destinationParent;
            Click("button3_Click");
            // Read before starting, because a finished run empties this text box.
            string destination = Get<TextBox>("textBox1").Text;
            Click("button5_Click");
            Thread worker = Get<Thread>("__Thread");
            Stopwatch watch = Stopwatch.StartNew();
            // Pumping lets the timer answer the boxes the run opens; after three minutes the loop
            // gives up and the assert below fails.
            while (worker.IsAlive && watch.Elapsed.TotalMinutes < 3)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.False(worker.IsAlive, "the run did not end");
            return destination;
        }

        private void AnswerDialogs(object sender, EventArgs e)
        {
            // The folder dialog's form comes back for each choice; a message box is new each time.
            FolderBrowserDialog browser = Get<FolderBrowserDialog>("folderBrowserDialog1");
            foreach (Form dialog in Application.OpenForms.Cast<Form>().ToArray())
            {
                bool folderDialog = dialog.GetType().Name == "DialogForm";
                if (dialog == Form || !dialog.IsHandleCreated || !dialog.Visible) continue;
                // A folder dialog that already holds Folder counts as answered, and a message box
                // already in Dialogs was answered on an earlier tick but may still be closing.
                if (folderDialog ? browser.SelectedPath == Folder : Dialogs.Contains(dialog)) continue;
                Dialogs.Add(dialog);
                // Only message-box forms have this private field, so finding it marks the form as
                // one.
                FieldInfo text = dialog.GetType().GetField("msgbox_text", Private);
                if (text != null) Messages.Add((string)text.GetValue(dialog));
                if (folderDialog) browser.SelectedPath = Folder;
                bool question = text != null && (MessageBoxButtons)dialog.GetType().GetField("msgbox_buttons", Private).GetValue(dialog) == MessageBoxButtons.YesNo;
                // Queued on the dialog's own thread so that the tick returns first.
                dialog.BeginInvoke((Action)(() =>
                {
                    if (question) dialog.DialogResult = Answer;
                    else dialog.AcceptButton.PerformClick();
                }));
            }
        }

        public void Dispose()
        {
            timer.Dispose();
            Form.Dispose();
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "mbox2pst-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
