using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static PSTSplitMerge.Tests.Driver;

namespace PSTSplitMerge.Tests
{
    public class MergeNowTests
    {
        /// <summary>
        /// On success the worker shows these two boxes in this order; the second is the demo
        /// notice.
        /// </summary>
        static readonly string[] Done = { "All PST got merged successfully", "As you are using demo version so only 10 items per folder will get merged." };

        [Fact]
        public void MergeNowMergesTheSourcesInItsWorker()
        {
            string target = Output();
            using (MergePST form = new MergePST())
            {
                AddFiles(form, Store(Folder("Inbox", Mail("a1"))), Store(Folder("Inbox", Mail("b1"))));
                Find<TextBox>(form, "txtFile").Text = target;
                Find<RadioButton>(form, "rdSameFolder").Checked = true;
                Click(form, "btnMergeNow_Click");

                Assert.Equal(Done, CloseWorkerMessages(Get<Thread>(form, "exportthread")));
                // A finished merge empties the source list.
                Assert.Empty(Find<ListBox>(form, "listBox1").Items);
            }
            Assert.Equal(new[] { "a1", "b1" }, Subjects(target, "Inbox"));
        }

        [Fact]
        public void CustomFolderIsMergedByTheNameTypedIn()
        {
            string target = Output();
            using (MergePST form = new MergePST())
            {
                ComboBox folders = Find<ComboBox>(form, "drpFolder");
                TextBox name = Find<TextBox>(form, "txtCustom");
                Label label = Find<Label>(form, "lblCustom");
                CheckBox skipDeleted = Find<CheckBox>(form, "chkDeleted");
                skipDeleted.Checked = true;
                folders.SelectedItem = "Deleted Items";
                // Choosing Deleted Items unticks and disables the skip box. Shown is used because
                // Visible stays false on a form that was never shown.
                Assert.False(skipDeleted.Checked || skipDeleted.Enabled || Shown(name) || Shown(label));
                folders.SelectedItem = "Custom(Enter Manually)";
                Assert.True(skipDeleted.Enabled && Shown(name) && Shown(label));
                folders.SelectedItem = "Inbox";
                Assert.False(Shown(name) || Shown(label));

                // Only the typed name is merged, so the first source's Inbox must not appear in
                // the target.
                Find<RadioButton>(form, "rdStandard").Checked = true;
                folders.SelectedItem = "Custom(Enter Manually)";
                name.Text = "Projects";
                AddFiles(form, Store(Folder("Inbox", Mail("a1")), Folder("Projects", Mail("a2"))), Store(Folder("Projects", Mail("b2"))));
                Find<TextBox>(form, "txtFile").Text = target;
                Click(form, "btnMergeNow_Click");

                Assert.Equal(Done, CloseWorkerMessages(Get<Thread>(form, "exportthread")));
            }
            Assert.Equal(new[] { "Projects" }, TopFolders(target));
            Assert.Equal(new[] { "a2", "b2" }, Subjects(target, "Projects"));
        }

        [Fact]
        public void MergeNowSaysAFailedMergeFailed()
        {
            string broken = Path.ChangeExtension(Store(), "ost");
            File.WriteAllText(broken, "not a store");
            string target = Output();
            using (MergePST form = new MergePST())
            {
                // The error that Load throws at the licence is collected and left unchecked; the
                // form gets a window all the same.
                ShowBehindLicence(form);
                AddFiles(form, Store(Folder("Inbox", Mail("a1"))), broken);
                Find<TextBox>(form, "txtFile").Text = target;
                Find<RadioButton>(form, "rdSameFolder").Checked = true;
                Click(form, "btnMergeNow_Click");

                // A failed merge shows no box; the label says so instead, and the progress bar is
                // hidden.
                Assert.Empty(CloseWorkerMessages(Get<Thread>(form, "exportthread")));
                Assert.Equal("PST merge failed, see ErrorLog.txt", Find<Label>(form, "lblMessage").Text);
                Assert.False(Shown(Find<ProgressBar>(form, "progressBar2")));
            }
        }

        [Fact]
        public void MergeNowSaysWhatIsMissingAndStartsNothing()
        {
            using (MergePST form = new MergePST())
            {
                Assert.Equal("Please select source directory", Answer(form, "btnMergeNow_Click", DialogResult.OK));
                AddFiles(form, Store(Folder("Inbox", Mail("a1"))));
                // The double space is part of the text that the form shows.
                Assert.Equal("Please select output  file", Answer(form, "btnMergeNow_Click", DialogResult.OK));

                Find<TextBox>(form, "txtFile").Text = Output();
                Find<RadioButton>(form, "rdStandard").Checked = true;
                Find<ComboBox>(form, "drpFolder").SelectedItem = "Custom(Enter Manually)";
                // Custom with no name typed is refused, and no worker is started.
                Assert.Equal("Please select proper merge type", Answer(form, "btnMergeNow_Click", DialogResult.OK));
                Assert.Null(Get<Thread>(form, "exportthread"));
            }
        }
    }
}
