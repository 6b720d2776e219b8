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
            Click(form, "btnExit_Click");
            Assert.True(form.IsDisposed);
        }

#pragma warning disable 618 // Stop Now suspends the merge's thread; the test resumes it.
        [Fact]
        public void StopNowAsksThenSuspendsTheRunningMerge()
        {
            using (ManualResetEvent finish = new ManualResetEvent(false))
            using (MergePST form = new MergePST())
            {
                Thread merge = new Thread(() => finish.WaitOne());
                merge.Start();
                Set(form, "exportthread", merge);
                ListBox sources = Find<ListBox>(form, "listBox1");
                sources.Items.Add("a.pst");
                TextBox output = Find<TextBox>(form, "txtFile");
                output.Text = "merged.pst";
                ProgressBar progress = Find<ProgressBar>(form, "progressBar2");

                Assert.Equal("Are you sure you want  to stop the  processing ??", Answer(form, "btnStop_Click", DialogResult.No));
                Assert.True(Shown(progress));
                Assert.Single(sources.Items);
                Assert.Equal("merged.pst", output.Text);
                Assert.Equal(0, (int)(merge.ThreadState & (ThreadState.Suspended | ThreadState.SuspendRequested)));

                Answer(form, "btnStop_Click", DialogResult.Yes);
                Assert.False(Shown(progress));
                Assert.Empty(sources.Items);
                Assert.Equal("", output.Text);
                Assert.NotEqual(0, (int)(merge.ThreadState & (ThreadState.Suspended | ThreadState.SuspendRequested)));

                merge.Resume();
                finish.Set();
                merge.Join();
            }
        }
#pragma warning restore 618
    }
}
