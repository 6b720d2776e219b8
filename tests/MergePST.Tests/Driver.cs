using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Aspose.Email.Outlook.Pst;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PSTSplitMerge.Tests
{
    // Drives MergePST as a user would, behind the licence: the form is created, never loaded.
    static class Driver
    {
        /// <summary>
        /// Every field and handler named through these helpers must exist as a private instance
        /// member; a wrong name gives null here and then a NullReferenceException.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Searches nested controls too; a name that matches nothing throws on [0] rather than
        /// returning null.
        /// </summary>
        public static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        public static T Get<T>(object form, string field) => (T)form.GetType().GetField(field, Private).GetValue(form);

        public static void Set(object form, string field, object value) => form.GetType().GetField(field, Private).SetValue(form, value);

        /// <summary>
        /// Handlers are called with a null sender, and whatever they throw comes back wrapped in a
        /// TargetInvocationException.
        /// </summary>
        public static void Click(object form, string handler) => form.GetType().GetMethod(handler, Private).Invoke(form, new object[] { null, EventArgs.Empty });

        // A control's own Visible flag (Mono's is_visible): Visible itself is false on a form never shown.
        public static bool Shown(Control control) => (bool)typeof(Control).GetField("is_visible", Private).GetValue(control);

        public static string BoxText(Form box) => (string)box.GetType().GetField("msgbox_text", Private).GetValue(box);

        // Runs a handler; a timer ticking in the modal loop of the box or dialog that it opens hands that window to answer.
        public static void WithModal(Action action, Action<Form> answer)
        {
            // A Windows Forms timer ticks only while the UI thread pumps messages, so it fires
            // inside the modal loop that the handler enters.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (modal == null)
                    return;
                // Stopped before answering, so a later tick can't answer a second window that the
                // answer itself may open.
                timer.Stop();
                answer(modal);
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
        }

        // Clicks a handler and answers the message box that it shows; returns the box's text, null if none.
        public static string Answer(object form, string handler, DialogResult answer)
        {
            string text = null;
            // Setting DialogResult closes the modal box and makes ShowDialog return that value.
            WithModal(() => Click(form, handler), box => { text = BoxText(box); box.DialogResult = answer; });
            return text;
        }

        // Add Files: the open dialog gets the file as a user picks it.
        public static void AddFiles(MergePST form, params string[] files)
        {
            // One click per file, because each click opens the dialog once and adds what it
            // returns.
            foreach (string file in files)
                WithModal(() => Click(form, "btnTargetDirectory_Click"), dialog =>
                {
                    Get<OpenFileDialog>(form, "openFileDialog1").FileName = file;
                    dialog.DialogResult = DialogResult.OK;
                });
        }

        // Merge Now's worker shows its messages on its own thread: read and close them from here until it ends,
        // and run what it hands to a shown window.
        public static List<string> CloseWorkerMessages(Thread worker)
        {
            List<string> texts = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            // The 60-second deadline bounds the wait if the worker hangs; the texts read so far
            // are still returned.
            DateTime deadline = DateTime.Now.AddSeconds(60);
            while (worker.IsAlive && DateTime.Now < deadline)
            {
                Thread.Sleep(20);
                // Pumps this thread's messages, so that calls the worker marshals here can run
                // while it is waited for.
                Application.DoEvents();
                Form box;
                // The worker opens its boxes on its own thread, so OpenForms can change while it
                // is enumerated; that round is skipped and the next one tries again.
                try { box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && !seen.Contains(f)); }
                catch (InvalidOperationException) { continue; }
                if (box == null)
                    continue;
                // A box may stay in OpenForms after it is closed, so it is remembered so that it
                // is neither read nor closed twice.
                seen.Add(box);
                texts.Add(BoxText(box));
                // Close runs on the box's own thread, the worker's.
                box.Invoke((Action)box.Close);
            }
            return texts;
        }

        // Shows the form (or runs it, as the start does): Load meets the licence, and Mono's loop hands on what it threw.
        public static Exception ShowBehindLicence(Form form, Action<Form> show = null)
        {
            Exception error = null;
            // The handler is removed in finally so that it can't catch errors from a later test.
            ThreadExceptionEventHandler handler = (s, e) => error = e.Exception;
            Application.ThreadException += handler;
            try { (show ?? (f => f.Show()))(form); }
            finally { Application.ThreadException -= handler; }
            return error;
        }

        /// <summary>
        /// Names and texts are spliced in unescaped, so they must hold no XML markup characters.
        /// </summary>
        public static string Folder(string name, params string[] content) => "<Folder Name=\"" + name + "\">" + string.Concat(content) + "</Folder>";

        /// <summary>
        /// Every mail has the same sender, recipient and send time, so two mails differ only by
        /// subject.
        /// </summary>
        public static string Mail(string subject) => "<Message Class=\"IPM.Note\"><Subject>" + subject + "</Subject><SenderName>Ann</SenderName><DisplayTo>Bob</DisplayTo><ClientSubmitTime>2026-03-01T09:30:00</ClientSubmitTime></Message>";

        public static string Contact(string name) => "<Message Class=\"IPM.Contact\"><Subject>" + name + "</Subject><GivenName>" + name + "</GivenName><EmailAddress>" + name + "@example.com</EmailAddress></Message>";

        public static string Mails(string prefix, int count) => string.Concat(Enumerable.Range(1, count).Select(i => Mail(prefix + i)));

        // A hand-written store of these top folders, in a folder of its own.
        public static string Store(params string[] folders)
        {
            // Each store gets a fresh folder, so every store can be named source.pst without two
            // tests sharing a file.
            string path = Path.Combine(NewFolder(), "source.pst");
            File.WriteAllText(path, "<PersonalStorage>" + string.Concat(folders) + "</PersonalStorage>");
            return path;
        }

        public static string Output() => Path.Combine(NewFolder(), "merged.pst");

        static string NewFolder() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "MergePST.Tests", Guid.NewGuid().ToString("N"))).FullName;

        // Runs one of the form's merges as Merge Now does, with the sources in its list.
        public static void Merge(MergePST form, Action<string[], string> merge, string target, params string[] sources)
        {
            Find<ListBox>(form, "listBox1").Items.AddRange(sources);
            merge(sources, target);
        }

        // The subjects in the folder at this path of the written store.
        public static string[] Subjects(string store, params string[] path)
        {
            // Disposing releases the store's file, so a later step can open it again.
            using (PersonalStorage pst = PersonalStorage.FromFile(store))
            {
                // A folder name that is missing gives null, and the next step or GetContents then
                // throws.
                FolderInfo folder = path.Aggregate(pst.RootFolder, (parent, name) => parent.GetSubFolder(name));
                return folder.GetContents().Select(m => pst.ExtractMessage(m).Subject).ToArray();
            }
        }

        public static string[] TopFolders(string store)
        {
            using (PersonalStorage pst = PersonalStorage.FromFile(store))
                return pst.RootFolder.GetSubFolders().Select(f => f.DisplayName).ToArray();
        }
    }
}
