using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Xunit;
using static PSTSplitMerge.Tests.Driver;

namespace PSTSplitMerge.Tests
{
    public class MergeJobTests
    {
        [Fact]
        public void NewFolderForEachPstGathersContactsAtTheTop()
        {
            string a = Store(Folder("Inbox", Mail("a1")), Folder("Contacts", Contact("Ann")));
            string b = Store(Folder("Inbox", Mail("b1")), Folder("Contacts", Contact("Bob")));
            string target = Output();
            using (MergePST form = new MergePST())
                Merge(form, form.MergePST1, target, a, b);

            // Contacts sits under neither PST folder: both sources' contacts go to one top folder,
            // made after the first source's folder.
            Assert.Equal(new[] { "PST Folder 1", "Contacts", "PST Folder 2" }, TopFolders(target));
            Assert.Equal(new[] { "a1" }, Subjects(target, "PST Folder 1", "Inbox"));
            Assert.Equal(new[] { "b1" }, Subjects(target, "PST Folder 2", "Inbox"));
            Assert.Equal(new[] { "Ann", "Bob" }, Subjects(target, "Contacts"));
        }

        [Fact]
        public void SimilarFoldersGatherAllContents()
        {
            string a = Store(Folder("Inbox", Mail("a1")), Folder("projects", Mail("a2")));
            // These names differ only in case, yet they give one folder, which is expected to be
            // named Projects.
            string b = Store(Folder("Inbox", Mail("b1")), Folder("Projects", Mail("b2")));
            string target = Output();
            using (MergePST form = new MergePST())
                Merge(form, form.MergePST2, target, a, b);

            Assert.Equal(new[] { "Inbox", "Projects" }, TopFolders(target));
            Assert.Equal(new[] { "a1", "b1" }, Subjects(target, "Inbox"));
            Assert.Equal(new[] { "a2", "b2" }, Subjects(target, "Projects"));
        }

        // A mail like another but sent in another year and month, and twelve hours on, is no duplicate, nor in a subfolder.
        [Theory]
        [InlineData(true, 1)]
        [InlineData(false, 2)]
        public void RemoveDuplicatesKeepsARepeatedMailAndContactOnce(bool removeDuplicates, int copies)
        {
            Func<string, string> later = subject => Mail(subject).Replace("2026-03-01T09:30:00", "2025-04-01T21:30:00");
            string a = Store(Folder("Inbox", Mail("same"), Mail("report"), Folder("Old", Mail("old report"))), Folder("Contacts", Contact("Ann")));
            string b = Store(Folder("Inbox", Mail("same"), later("report"), Folder("Old", later("old report"))), Folder("Contacts", Contact("Ann")));
            string target = Output();
            using (MergePST form = new MergePST())
            {
                Find<CheckBox>(form, "chkDuplicate").Checked = removeDuplicates;
                Merge(form, form.MergePST2, target, a, b);
            }

            // Inbox holds "same" from each source plus two "report" mails whose times differ. That
            // is 1 + 2 = 3 with removal and 4 without. "Old" keeps both of its mails either way.
            Assert.Equal(copies + 2, Subjects(target, "Inbox").Length);
            Assert.Equal(2, Subjects(target, "Inbox", "Old").Length);
            Assert.Equal(copies, Subjects(target, "Contacts").Length);
        }

        // Only Contacts, only Inbox, and a standard folder chosen in the list.
        [Theory]
        [InlineData("Contacts")]
        [InlineData("Inbox")]
        [InlineData("Sent Items")]
        public void OneFolderMergesThatFolderAlone(string folder)
        {
            string target = Output();
            using (MergePST form = new MergePST())
            {
                // The chosen folder is set straight on the private field, not through the combo
                // box.
                Set(form, "SelectFolder", folder);
                Merge(form, form.MergePST3, target, ThreeFolders("a"), ThreeFolders("b"));
            }

            Assert.Equal(new[] { folder }, TopFolders(target));
            Assert.Equal(new[] { "a " + folder, "b " + folder }, Subjects(target, folder));
        }

        static string ThreeFolders(string who)
        {
            // Each subject names its source and its folder, so a mail that lands in the wrong
            // place shows.
            return Store(Folder("Inbox", Mail(who + " Inbox")), Folder("Contacts", Contact(who + " Contacts")), Folder("Sent Items", Mail(who + " Sent Items")));
        }

        [Fact]
        public void SkipDeletedFolderLeavesDeletedItemsEmpty()
        {
            string target = Output();
            using (MergePST form = new MergePST())
            {
                Find<CheckBox>(form, "chkDeleted").Checked = true;
                Merge(form, form.MergePST2, target, Store(Folder("Inbox", Mail("kept")), Folder("Deleted Items", Mail("deleted"))));
            }

            Assert.Equal(new[] { "kept" }, Subjects(target, "Inbox"));
            // Skipping Deleted Items still creates that folder; it only stays empty.
            Assert.Empty(Subjects(target, "Deleted Items"));

            // The one folder chosen is the one skipped: the source is closed all the same.
            string source = Store(Folder("Deleted Items", Mail("deleted")));
            using (MergePST form = new MergePST())
            {
                Find<CheckBox>(form, "chkDeleted").Checked = true;
                Set(form, "SelectFolder", "Deleted Items");
                Merge(form, form.MergePST3, Output(), source);
            }
            // Proves the source was disposed even though nothing was read from it.
            Released(source);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void DemoMergesTenItemsAFolder(bool removeDuplicates)
        {
            string target = Output();
            using (MergePST form = new MergePST())
            {
                Find<CheckBox>(form, "chkDuplicate").Checked = removeDuplicates;
                // There are 12 distinct mails in a folder and in its subfolder; each folder is
                // capped at 10 on its own, with or without duplicate removal.
                Merge(form, form.MergePST2, target, Store(Folder("Inbox", Mails("top", 12), Folder("Old", Mails("old", 12)))));
            }

            Assert.Equal(10, Subjects(target, "Inbox").Length);
            Assert.Equal(10, Subjects(target, "Inbox", "Old").Length);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void TypedFoldersKeepTheirItemsAndProperties(bool removeDuplicates)
        {
            string source = Store(
                Folder("Calendar", "<Message Class=\"IPM.Appointment\"><Subject>Review</Subject><StartDate>2026-03-02T10:00:00</StartDate><EndDate>2026-03-02T11:00:00</EndDate><Location>Room 4</Location></Message>"),
                Folder("Tasks", "<Message Class=\"IPM.Task\"><Subject>Report</Subject><StartDate>2026-03-01T00:00:00</StartDate><DueDate>2026-03-09T00:00:00</DueDate><Status>InProgress</Status><PercentComplete>40</PercentComplete><State>Assigned</State></Message>"),
                Folder("Notes", "<Message Class=\"IPM.StickyNote\"><Subject>Call</Subject><Body>Call Bob</Body><CreationDate>2026-03-03T08:00:00</CreationDate><Color>Yellow</Color><Height>200</Height><Width>160</Width></Message>"),
                Folder("Journal", "<Message Class=\"IPM.Activity\"><Subject>Meeting</Subject><StartTime>2026-03-04T14:00:00</StartTime><EndTime>2026-03-04T15:00:00</EndTime><Duration>60</Duration><Description>Budget</Description></Message>"));
            string target = Output();
            using (MergePST form = new MergePST())
            {
                Find<CheckBox>(form, "chkDuplicate").Checked = removeDuplicates;
                Merge(form, form.MergePST2, target, source);
            }

            // The whole target must equal the source: every folder, item class and property is
            // copied unchanged and in order.
            Assert.True(XNode.DeepEquals(XElement.Load(source), XElement.Load(target)), File.ReadAllText(target));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SubfoldersMergeBelowTheirFolderLevelByLevel(bool removeDuplicates)
        {
            string a = Store(Folder("Inbox", Folder("Projects", Folder("2026", Mail("a1")))));
            // The case difference is one level down here, so folders are matched by name at every
            // level.
            string b = Store(Folder("Inbox", Folder("projects", Folder("2026", Mail("b1")))));
            string target = Output();
            using (MergePST form = new MergePST())
            {
                Find<CheckBox>(form, "chkDuplicate").Checked = removeDuplicates;
                Merge(form, form.MergePST2, target, a, b);
            }

            Assert.Equal(new[] { "a1", "b1" }, Subjects(target, "Inbox", "Projects", "2026"));
        }

        // A source not named .pst or .ost is passed over; one that is no store fails the merge, and the log says why.
        [Fact]
        public void AnUnreadableSourceIsLoggedAndFailsTheMerge()
        {
            string good = Store(Folder("Inbox", Mail("a1")));
            // The .txt source must leave no trace, neither in the result nor in the log.
            string notes = Path.ChangeExtension(good, "txt");
            File.WriteAllText(notes, "not a store");
            string broken = Path.ChangeExtension(good, "ost");
            // Content that is not XML makes the stub's XElement.Load throw an XmlException.
            File.WriteAllBytes(broken, new byte[] { 0x21, 0x42, 0x44, 0x4E, 0, 0, 0, 0 });
            string passed = Output(), ended = Output();
            // ErrorLog.txt is created if it is missing, so that its length can be taken; only text
            // appended after that length is checked.
            File.AppendAllText("ErrorLog.txt", "");
            long logged = new FileInfo("ErrorLog.txt").Length;
            using (MergePST form = new MergePST())
                Merge(form, form.MergePST2, passed, good, notes);
            Assert.Equal(new[] { "a1" }, Subjects(passed, "Inbox"));
            Assert.Equal(logged, new FileInfo("ErrorLog.txt").Length);

            using (MergePST form = new MergePST())
            {
                // The exception from a bad source reaches the caller in every merge mode; it is
                // not swallowed.
                Assert.Throws<XmlException>(() => Merge(form, form.MergePST1, ended, good, broken));
                Assert.Throws<XmlException>(() => Merge(form, form.MergePST2, ended, good, broken));
                Assert.Throws<XmlException>(() => Merge(form, form.MergePST3, ended, good, broken));
            }
            Assert.Contains("XmlException", File.ReadAllText("ErrorLog.txt").Substring((int)logged));
            Released(good);
            // The target file is closed after a failed merge too.
            Released(ended);
        }

        // Nothing holds the file open any more: it can be opened for writing, by this process alone.
        static void Released(string path)
        {
            // FileShare.None fails with an IOException while any handle to the file is open,
            // including one held by this process.
            using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
        }
    }
}
