using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static PSTSplitMerge.Tests.Driver;

namespace PSTSplitMerge.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheFormIsLaidOutAndItsStartMeetsTheLicence()
        {
            using (MergePST form = new MergePST())
            {
                Assert.Equal("Bellano Merge PST Pro", form.Text);
                Assert.NotNull(form.Icon);
                Assert.NotNull(form.BackgroundImage);
                Assert.NotNull(Find<PictureBox>(form, "pictureBox1").Image);
                foreach (string button in new[] { "btnMergeNow", "btnTargetDirectory", "btnBrowsePST", "btnStop", "btnClear", "button1" })
                    Assert.NotNull(Find<Button>(form, button).Image);
                // The menu items are gathered from the drop-downs of every top item, in order.
                ToolStripItem[] menu = form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(item => item.DropDownItems.Cast<ToolStripItem>()).ToArray();
                Assert.Equal(new[] { "Exit", "About", "Buy Now", "Support" }, menu.Select(item => item.Text));
                Assert.All(menu, item => Assert.NotNull(item.Image));

                // Show runs Load, which reaches the licence and throws. The stack trace shows the
                // error came from there, not from the layout.
                Exception licence = ShowBehindLicence(form);
                Assert.NotNull(licence);
                Assert.Contains("ReadEncodedLicenceRead", licence.StackTrace);
            }
        }
    }
}
