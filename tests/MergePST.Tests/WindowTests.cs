using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static PSTSplitMerge.Tests.Driver;

namespace PSTSplitMerge.Tests
{
    public class WindowTests
    {
        [Fact]
        public void AboutHidesTheMainWindowUntilItCloses()
        {
            using (MergePST form = new MergePST())
            {
                ShowBehindLicence(form);
                Click(form, "aboutToolStripMenuItem_Click");
                About about = Application.OpenForms.OfType<About>().Single();
                Assert.True(about.Visible);
                Assert.False(form.Visible);
                Assert.Equal(new[] { "OK", "License Info: - Demo Version", "Bellano Merge PST Pro" }, about.Controls.Cast<Control>().Select(c => c.Text));

                Click(about, "btnOK_Click");
                Assert.True(about.IsDisposed);
                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void AddFilesTakesStoresAndResetEmptiesTheList()
        {
            using (MergePST form = new MergePST())
            {
                // The extension check ignores case; the files need not exist.
                AddFiles(form, "a.pst", "b.OST", "c.txt");
                ListBox sources = Find<ListBox>(form, "listBox1");
                Assert.Equal(new[] { "a.pst", "b.OST" }, sources.Items.Cast<string>());

                Click(form, "btnClear_Click");
                Assert.Empty(sources.Items);
            }
        }

        [Fact]
        public void ExitClosesTheMainWindow()
        {
            MergePST form = new MergePST();
            // The form is disposed even though it was never shown.
            Click(form, "btnExit_Click");
            Assert.True(form.IsDisposed);
        }

        // The window runs as the start runs it, behind the licence; the user stops a merge under way.
        [Fact]
        public void StopNowAsksThenEndsTheRunningMergeAndTheProgram()
        {
            MergePST form = new MergePST();
            // There are 500 folders, so the merge is still running when Stop is clicked, even with
            // the cap of 10 items per folder.
            AddFiles(form, Store(Enumerable.Range(1, 500).Select(i => Folder("F" + i, Mails("m", 10))).ToArray()));
            Find<TextBox>(form, "txtFile").Text = Output();
            Find<RadioButton>(form, "rdSameFolder").Checked = true;
            Thread merge = null;
            string asked = null;
            bool running = false, closed = false;
            System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 50 };
            // This timer acts as the user inside Application.Run. The first tick starts the merge;
            // later ticks wait until lblSubMessage has text, which shows that the worker is under
            // way.
            user.Tick += (s, e) =>
            {
                if (merge == null)
                {
                    Click(form, "btnMergeNow_Click");
                    merge = Get<Thread>(form, "exportthread");
                }
                else if (Find<Label>(form, "lblSubMessage").Text != "")
                {
                    user.Stop();
                    asked = Answer(form, "btnStop_Click", DialogResult.No);
                    running = merge.IsAlive && form.Visible;
                    // No must leave the merge running and the window shown; Yes must close the
                    // window.
                    Answer(form, "btnStop_Click", DialogResult.Yes);
                    closed = form.IsDisposed;
                    // Ends Application.Run even if Stop did not close the form, so the test can't
                    // hang.
                    form.Dispose();
                }
            };
            user.Start();
            ShowBehindLicence(form, Application.Run);
            user.Dispose();

            Assert.Equal("Are you sure you want  to stop the  processing ??", asked);
            Assert.True(running);
            Assert.True(closed);
            // The worker must end within 10 seconds of the Stop.
            Assert.True(merge.Join(10000));
        }
    }
}
