/*
 * Merges several Outlook PST or OST files into one new Unicode PST using Aspose.Email, driven from
 * a Windows Forms window. The user lists source files, picks an output path and a merge mode, and
 * Merge Now starts a worker thread that runs MergePSTALL, which calls one of three top-level merge
 * methods according to the FolderMerged string. Those methods create or reuse folders in the
 * target and hand each source folder to a copier, either plain or one that skips items whose MD5
 * content key was already written; the copier takes up to ten items and recurses into subfolders.
 * A run shares the item counter, the PST Folder number, the hash lists and SelectFolder, and the
 * worker touches controls only through Invoke-based setters. Errors are appended to ErrorLog.txt.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Text;
using System.Security.Cryptography;
using Aspose.Email;
using Aspose.Email.Outlook;
using Aspose.Email.Outlook.Pst;
using System.Globalization;


namespace PSTSplitMerge
{
    #region Mergepst
    public class MergePST : Form
    {
        #region ReadEncodedLicenceRead
        //License apply method.
        private void ReadEncodedLicenceRead()
        {
            // Config.txt is resolved against the current working directory; this method catches
            // nothing, so a missing or unreadable file raises an exception to its caller.
            byte[] dataBytes = File.ReadAllBytes("Config.txt");
            int key = 94;
            // Every byte of the file is XORed with the key, and the result is what Aspose receives
            // as the license.
            byte[] byteData = EncryptDecryptLicense(File.ReadAllBytes("Config.txt"), key);
            // A new MemoryStream starts at position zero, so SetLicense reads the decoded bytes
            // from the beginning.
            MemoryStream memoryStream = new MemoryStream(byteData);
            Aspose.Email.License licencem = new Aspose.Email.License();
            // Applies the license for Aspose.Email in this process; MergePST_Load calls this
            // before any merge can be started.
            licencem.SetLicense(memoryStream);
        }

        //Return byte array.
        public byte[] EncryptDecryptLicense(byte[] licBytes, int key)
        {
            // The output has the same length as the input, and an empty array gives an empty
            // result.
            byte[] b = new byte[licBytes.Length];
            // XOR is its own inverse, so running this twice with the same key returns the original
            // bytes; one method therefore both encodes and decodes. Convert.ToByte throws
            // OverflowException if the key lies outside 0..255, because the XOR result would then
            // not fit in a byte.
            for (int i = 0; i < licBytes.Length; i++)
                b[i] = Convert.ToByte(licBytes[i] ^ key);
            return b;
        }
        #endregion

        //Global variables

        private const string BuyLink = "http://www.bellano.example/buy-merge-pst-pro";
        /// <summary>
        /// Both link constants are only passed to Process.Start by the menu and button handlers
        /// near the end of the class.
        /// </summary>
        private const string SupportLink = "http://www.bellano.example/contact-us";

        #region Declaration

        /// <summary>
        /// Running total of items handled in the current run, shown through SetSubMessage;
        /// btnMergeNow_Click sets it to 0 and every copy method increments it, including items the
        /// deduplicating copiers skip.
        /// </summary>
        private int count = 0;
        /// <summary>
        /// Output PST path; set by the Browse button and set again from txtFile when Merge Now is
        /// pressed, then read by the worker thread.
        /// </summary>
        private string GlobalPSTFileName = String.Empty;
        /// <summary>
        /// Merge mode read by MergePSTALL: New, Same, Contacts, Inbox or Standard, set by
        /// MergePST_Load and rdNewFolder_CheckedChanged.
        /// </summary>
        private string FolderMerged = String.Empty;
        #endregion



        /// <summary>
        /// Worker thread that runs MergePSTALL so the form stays responsive; btnStop_Click aborts
        /// it.
        /// </summary>
        private System.Threading.Thread exportthread;
        /// <summary>
        /// Each list holds the MD5 strings of items already written in the current run, one list
        /// per item kind; they are shared across all source files and cleared in btnMergeNow_Click.
        /// Contains is a linear scan, so lookups slow down as the lists grow.
        /// </summary>
        ArrayList arrContacts = new ArrayList();
        /// <summary>
        /// Used for every folder not named Contacts, Calendar, Tasks, Notes or Journal, so Inbox,
        /// Sent Items and custom folders share this one list.
        /// </summary>
        ArrayList arrEmails = new ArrayList();
        ArrayList arrCalendar = new ArrayList();
        ArrayList arrTasks = new ArrayList();
        ArrayList arrNotes = new ArrayList();
        ArrayList arrJournal = new ArrayList();
        /// <summary>
        /// Source paths copied from listBox1 when Merge Now is pressed; btnTargetDirectory_Click
        /// sizes it to the list's item count.
        /// </summary>
        private string[] filenames;


        /// <summary>
        /// For multiple pst folder for each pst
        /// </summary>

        private int FolderCount = 1;

        //behaviour
        private string SelectFolder = String.Empty;

        /// <summary>
        /// Designer container, disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public MergePST()
        {
            // Builds the controls and wires their handlers; the license is applied later, in the
            // Load handler.
            InitializeComponent();
        }

        #region MenuButtonFunctions

        /// <summary>
        /// Lets the user pick the output PST. The name is cleared first so an earlier choice is not
        /// preselected; if the dialog is cancelled the name stays empty and btnMergeNow_Click later
        /// asks for an output file.
        /// </summary>
        private void btnBrowsePST_Click(object sender, EventArgs e)  //Destination
        {
            try
            {
                this.saveFileDialog1.FileName = String.Empty;
                this.saveFileDialog1.ShowDialog();
                txtFile.Text = this.saveFileDialog1.FileName;
                GlobalPSTFileName = txtFile.Text;
            }
            catch (Exception ex)
            {
                // Dialog errors are logged rather than shown.
                CreateLog(ex.ToString());
            }
        }

        /// <summary>
        /// Adds the chosen files to listBox1, appending to whatever is already listed, so picking
        /// the same file twice lists it twice. Only paths ending in .pst or .ost, compared in lower
        /// case, are kept.
        /// </summary>
        private void btnTargetDirectory_Click(object sender, EventArgs e)
        {
            try
            {
               
                this.openFileDialog1.ShowDialog();
                    string[] f = openFileDialog1.FileNames;
                    
                    foreach (string i in f)
                    {
                        if (i.ToLower().EndsWith(".pst") || i.ToLower().EndsWith(".ost"))
                            listBox1.Items.Add(i);


                    }
                    // Sized to the new total each time; the paths themselves are copied in only
                    // when Merge Now is pressed.
                    filenames = new string[listBox1.Items.Count];
                
            }
            catch (Exception ex)
            {
                CreateLog(ex.ToString());
            }
        }

        /// <summary>
        /// Asks for confirmation, then hides the progress bar (which through SetProgressBar also
        /// clears the file list and output box), closes the form and aborts the worker. If no merge
        /// was started, exportthread is null and the catch still closes the form.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            DialogResult user = MessageBox.Show("Are you sure you want  to stop the  processing ??", "Stop  Processing!!", MessageBoxButtons.YesNo);
            if (user == DialogResult.Yes)
            {
                try
                {
                    SetProgressBar(false);
                    this.Close();
                    exportthread.Abort();
                }
                catch
                {
                    this.Close();

                }
            }
        }

        /// <summary>
        /// Bound to File &gt; Exit.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();

        }

        #endregion




     #region Delegates and Helper Functions

        private delegate void _SetListBox(int Index);
      
        /// <summary>
        /// Highlights the list row of the source file being merged. It is called from the worker
        /// thread; when InvokeRequired is true it calls itself again through Invoke, which runs the
        /// change on the UI thread and makes the worker wait until it is done.
        /// </summary>
        private void SetListBox(int Index)
        {
            try
            {
                if (listBox1.InvokeRequired)
                {
                    _SetListBox d = new _SetListBox(SetListBox);
                    this.Invoke(d, new object[] { Index });
                }
                else
                {
                    // Index is the number of accepted source files reached so far, which matches
                    // the list row because the list only ever holds .pst and .ost paths, the same
                    // ones the merge methods accept.
                    listBox1.SelectedIndex = Index;
                }
            }
            catch (Exception ex)
            {
                CreateLog(ex.ToString());
            }
        }

      
        private delegate void _SetProgressBar(bool show);
        /// <summary>
        /// Same Invoke pattern as SetListBox. Hiding the bar also resets the inputs, clearing the
        /// file list and the output path, so the next merge starts from an empty selection; every
        /// exception here is swallowed.
        /// </summary>
        private void SetProgressBar(bool show)
        {
            try
            {
                if (progressBar2.InvokeRequired)
                {
                    _SetProgressBar d = new _SetProgressBar(SetProgressBar);
                    this.Invoke(d, new object[] { show });
                }
                else
                {
                    if (show)
                        progressBar2.Visible = true;
                    else
                    {
                        progressBar2.Visible = false;
                        listBox1.Items.Clear();
                        txtFile.Text = String.Empty;
                    }
                }
            }
            catch
            { }
        }

        private delegate void _SetMessage(string Text);
        /// <summary>
        /// Sets the main status label, marshalled to the UI thread the same way; failures are
        /// ignored.
        /// </summary>
        private void SetMessage(string Text)
        {
            try
            {
                if (lblMessage.InvokeRequired)
                {
                    _SetMessage d = new _SetMessage(SetMessage);
                    this.Invoke(d, new object[] { Text });
                }
                else
                {
                    lblMessage.Text = Text;
                }
            }
            catch { }
        }


        private delegate void _SetSubMessage(string Text);
        

        /// <summary>
        /// Sets the second label, which shows the running item count.
        /// </summary>
        private void SetSubMessage(string Text)
        {
            try
            {
                if (lblSubMessage.InvokeRequired)
                {
                    _SetSubMessage d = new _SetSubMessage(SetSubMessage);
                    this.Invoke(d, new object[] { Text });
                }
                else
                {
                    lblSubMessage.Text = Text;
                }
            }
            catch { }
        }

        #endregion





        #region Mergers
       
        /// <summary>
        /// ///////////////////////////Merge all folders from all pst in a single pst with new folder for each pst////////////////////////////////
        /// </summary>
        /// <param name="SourceFiles"></param>
        /// <param name="TargetFile"></param>
        public void MergePST1(string[] SourceFiles, string TargetFile)
        {
            // Each accepted source gets its own root folder named PST Folder 1, PST Folder 2 and
            // so on, while Contacts, Calendar, Journal, Tasks and Notes from all sources go into
            // one shared root folder of each kind. Every folder is copied by MergeFolderManualWD,
            // so chkDuplicate is not read in this mode.
            try
            {
                using PersonalStorage TargetPST = PersonalStorage.Create(TargetFile, FileFormatVersion.Unicode);
                // Counts only files that pass the extension check below; it picks the matching row
                // in listBox1.
                int counter=0;
                foreach (string fileName in SourceFiles)
                {
                    // Paths not ending in .pst or .ost are skipped without advancing counter.
                    if (!fileName.ToLower().EndsWith(".pst") && !fileName.ToLower().EndsWith(".ost"))
                        continue;

                    SetListBox(counter++);

                    using PersonalStorage SourcePST = PersonalStorage.FromFile(fileName);
                    // Only the direct children of the source root are walked here; deeper levels
                    // are reached by recursion inside the copy methods.
                    FolderInfoCollection SourceFullTree = SourcePST.RootFolder.GetSubFolders();
                   
                    // FolderCount++ yields the old value, so the first file gets PST Folder 1 and
                    // FolderCount becomes 2.
                    FolderInfo PSTFolder = TargetPST.RootFolder.AddSubFolder("PST Folder " + FolderCount++);
                    foreach (FolderInfo SourceMainFolder in SourceFullTree)
                    {
                         FolderInfo TargetSubTree = null;
                        // Compared in lower case so a source folder named CONTACTS or contacts is
                        // still handled as the standard Contacts folder.
                        string folderName = SourceMainFolder.DisplayName.ToLower();
                        if (folderName == "contacts" || folderName == "calendar" || folderName == "journal" || folderName == "tasks" || folderName == "notes")
                        {

                            // UpperBoth turns contacts into Contacts, the name the predefined
                            // folder is created with below, so the second and later sources find
                            // and reuse the folder created for the first.
                            if (TargetPST.RootFolder.GetSubFolder(UpperBoth(folderName)) == null)
                            {
                                if (SourceMainFolder.DisplayName.ToLower() == "contacts")
                                    TargetSubTree = TargetPST.CreatePredefinedFolder("Contacts", StandardIpmFolder.Contacts);
                                else if (SourceMainFolder.DisplayName.ToLower() == "calendar")
                                    TargetSubTree = TargetPST.CreatePredefinedFolder("Calendar", StandardIpmFolder.Appointments);
                                else if (SourceMainFolder.DisplayName.ToLower() == "journal")
                                    TargetSubTree = TargetPST.CreatePredefinedFolder("Journal", StandardIpmFolder.Journal);
                                else if (SourceMainFolder.DisplayName.ToLower() == "notes")
                                    TargetSubTree = TargetPST.CreatePredefinedFolder("Notes", StandardIpmFolder.Notes);
                                else if (SourceMainFolder.DisplayName.ToLower() == "tasks")
                                    TargetSubTree = TargetPST.CreatePredefinedFolder("Tasks", StandardIpmFolder.Tasks);
                            }
                            else
                                TargetSubTree = TargetPST.RootFolder.GetSubFolder(UpperBoth(folderName));
                        }
                        else
                        {
                            // Other folders go under this file's PST Folder N, created on first
                            // sight and reused if two source folders share a display name.
                            if (PSTFolder.GetSubFolder(SourceMainFolder.DisplayName) == null)
                                TargetSubTree = PSTFolder.AddSubFolder(SourceMainFolder.DisplayName);
                            else
                                TargetSubTree = PSTFolder.GetSubFolder(SourceMainFolder.DisplayName);
                        }

                        //deleted Items
                        if (chkDeleted.Checked && TargetSubTree.DisplayName.ToLower() == "deleted items")
                            continue;

                        // Only Contacts is passed as 2, which makes MergeFolderManualWD look the
                        // folder up again at the root by its title-cased name; everything else is
                        // passed as 1 and written straight into TargetSubTree. Calendar, Journal,
                        // Tasks and Notes still reach the shared folder with 1 because
                        // TargetSubTree already is that root folder.
                        if (TargetSubTree.DisplayName == "Contacts")
                            MergeFolderManualWD(fileName, TargetSubTree, SourceMainFolder, TargetPST, SourcePST, 2);  //2= Q Folder
                        else
                            MergeFolderManualWD(fileName, TargetSubTree, SourceMainFolder, TargetPST, SourcePST, 1);  //1= Folder

                        
                    }
                    SourcePST.Dispose();

                }

                TargetPST.Dispose();
                
            }

            catch (Exception ex)
            {
                CreateLog(ex.ToString());
                // Logged and rethrown so MergePSTALL's catch shows the failure message instead of
                // the success one.
                throw;
            }
        
        }

        /// <summary>
        /// ///////////////////////////Merge all folders from all pst in a single pst with same folder for each pst////////////////////////////////
        /// </summary>
        /// <param name="SourceFiles"></param>
        /// <param name="TargetFile"></param>
        public void MergePST2(string[] SourceFiles, string TargetFile)
        {
            // Every top-level source folder is merged into a root folder of the same title-cased
            // name, so the Inbox of each file lands in one shared Inbox. Known names are created
            // as predefined Outlook folders of the matching kind the first time they appear; any
            // other name becomes a plain root subfolder.
            try
            {
                using PersonalStorage TargetPST = PersonalStorage.Create(TargetFile, FileFormatVersion.Unicode);
               
                int counter = 0;
                foreach (string fileName in SourceFiles)
                {
                    if (!fileName.ToLower().EndsWith(".pst") && !fileName.ToLower().EndsWith(".ost"))
                        continue;

                    SetListBox(counter++);
                     
                    using PersonalStorage SourcePST = PersonalStorage.FromFile(fileName);
                    FolderInfoCollection SourceFullTree = SourcePST.RootFolder.GetSubFolders();
                    
                    // Reassigned for every source folder, so no value carries over from an earlier
                    // folder.
                    FolderInfo TargetSubTree = null;
                    foreach (FolderInfo SourceMainFolder in SourceFullTree)
                    {
                        // Looking up the title-cased name lets a later file's SENT ITEMS reuse the
                        // folder made for an earlier file's Sent Items. Example: a source folder
                        // INBOX is looked up as Inbox, not found on the first file, and created
                        // through the inbox branch because its lower-case name is inbox.
                        if (TargetPST.RootFolder.GetSubFolder(UpperBoth(SourceMainFolder.DisplayName)) == null)
                        {
                            if (SourceMainFolder.DisplayName.ToLower() == "contacts")
                                TargetSubTree = TargetPST.CreatePredefinedFolder("Contacts", StandardIpmFolder.Contacts);
                            else if (SourceMainFolder.DisplayName.ToLower() == "calendar")
                                TargetSubTree = TargetPST.CreatePredefinedFolder("Calendar", StandardIpmFolder.Appointments);
                            else if (SourceMainFolder.DisplayName.ToLower() == "deleted items")
                                TargetSubTree = TargetPST.CreatePredefinedFolder("Deleted Items", StandardIpmFolder.DeletedItems);
                            else if (SourceMainFolder.DisplayName.ToLower() == "drafts")
                                TargetSubTree = TargetPST.CreatePredefinedFolder("Drafts", StandardIpmFolder.Drafts);
                            else if (SourceMainFolder.DisplayName.ToLower() == "inbox")
                                TargetSubTree = TargetPST.CreatePredefinedFolder("Inbox", StandardIpmFolder.Inbox);
                            else if (SourceMainFolder.DisplayName.ToLower() == "journal")
                                TargetSubTree = TargetPST.CreatePredefinedFolder("Journal", StandardIpmFolder.Journal);
                            else if (SourceMainFolder.DisplayName.ToLower() == "notes")
                                TargetSubTree = TargetPST.CreatePredefinedFolder("Notes", StandardIpmFolder.Notes);
                            else if (SourceMainFolder.DisplayName.ToLower() == "outbox")
                                TargetSubTree = TargetPST.CreatePredefinedFolder("Outbox", StandardIpmFolder.Outbox);
                            else if (SourceMainFolder.DisplayName.ToLower() == "sent items")
                                TargetSubTree = TargetPST.CreatePredefinedFolder("Sent Items", StandardIpmFolder.SentItems);
                            else if (SourceMainFolder.DisplayName.ToLower() == "tasks")
                                TargetSubTree = TargetPST.CreatePredefinedFolder("Tasks", StandardIpmFolder.Tasks);
                            else if (SourceMainFolder.DisplayName.ToLower() == "unspecified")
                                TargetSubTree = TargetPST.CreatePredefinedFolder("Unspecified", StandardIpmFolder.Unspecified);
                            else
                                TargetSubTree = TargetPST.RootFolder.AddSubFolder(UpperBoth(SourceMainFolder.DisplayName));
                        }
                        else
                            TargetSubTree = TargetPST.RootFolder.GetSubFolder(UpperBoth(SourceMainFolder.DisplayName));

                        //deleted Items
                        if (chkDeleted.Checked && TargetSubTree.DisplayName.ToLower() == "deleted items")
                            continue;

                       

                        // With Remove Duplicates off, items are copied as they are; with it on,
                        // MergeFolderManual hashes each item and skips those already written in
                        // this run, including ones from earlier source files. Both get 2, so the
                        // target is found again at the root by its title-cased name.
                        if (!chkDuplicate.Checked) // check duplicates
                        {
                            MergeFolderManualWD(fileName, TargetSubTree, SourceMainFolder, TargetPST, SourcePST, 2);  //2= Q Folder
                        }
                        else
                        {
                            MergeFolderManual(fileName, TargetSubTree, SourceMainFolder, TargetPST, SourcePST, 2);  //2= Q Folder
                        }


                    }
                    SourcePST.Dispose();

                }

                TargetPST.Dispose();

            }

            catch (Exception ex)
            {
                CreateLog(ex.ToString());
                // Same log-and-rethrow as in MergePST1.
                throw;
            }

        }

        /// <summary>
        /// ///////////////////////////Merge  single folder for each pst////////////////////////////////
        /// </summary>
        /// <param name="SourceFiles"></param>
        /// <param name="TargetFile"></param>
        public void MergePST3(string[] SourceFiles, string TargetFile)
        {
            // Merges just one named top-level folder, SelectFolder, from each source into the
            // matching root folder of the target, using the same folder creation rules as
            // MergePST2. A source without that folder contributes nothing, though counter still
            // advances for it.
            try
            {
                using PersonalStorage TargetPST = PersonalStorage.Create(TargetFile, FileFormatVersion.Unicode);
               
                int counter = 0;
                foreach (string fileName in SourceFiles)
                {
                    if (!fileName.ToLower().EndsWith(".pst") && !fileName.ToLower().EndsWith(".ost"))
                        continue;

                    SetListBox(counter++);
                   
                    using PersonalStorage SourcePST = PersonalStorage.FromFile(fileName);
                
                    // Only the direct children of the source root are searched; SelectFolder comes
                    // from MergePSTALL in Contacts and Inbox modes and from btnMergeNow_Click in
                    // Standard mode.
                    FolderInfo SourceMainFolder = SourcePST.RootFolder.GetSubFolder(SelectFolder);
                
                    FolderInfo TargetSubTree = null;
                    // Null when this file has no such folder; the file is then passed over without
                    // writing anything.
                    if (SourceMainFolder != null)
                    {
                        if (TargetPST.RootFolder.GetSubFolder(UpperBoth(SourceMainFolder.DisplayName)) == null)
                        {
                            if (SourceMainFolder.DisplayName.ToLower() == "contacts")
                                TargetSubTree = TargetPST.CreatePredefinedFolder("Contacts", StandardIpmFolder.Contacts);
                            else if (SourceMainFolder.DisplayName.ToLower() == "calendar")
                                TargetSubTree = TargetPST.CreatePredefinedFolder("Calendar", StandardIpmFolder.Appointments);
                            else if (SourceMainFolder.DisplayName.ToLower() == "deleted items")
                                TargetSubTree = TargetPST.CreatePredefinedFolder("Deleted Items", StandardIpmFolder.DeletedItems);
                            else if (SourceMainFolder.DisplayName.ToLower() == "drafts")
                                TargetSubTree = TargetPST.CreatePredefinedFolder("Drafts", StandardIpmFolder.Drafts);
                            else if (SourceMainFolder.DisplayName.ToLower() == "inbox")
                                TargetSubTree = TargetPST.CreatePredefinedFolder("Inbox", StandardIpmFolder.Inbox);
                            else if (SourceMainFolder.DisplayName.ToLower() == "journal")
                                TargetSubTree = TargetPST.CreatePredefinedFolder("Journal", StandardIpmFolder.Journal);
                            else if (SourceMainFolder.DisplayName.ToLower() == "notes")
                                TargetSubTree = TargetPST.CreatePredefinedFolder("Notes", StandardIpmFolder.Notes);
                            else if (SourceMainFolder.DisplayName.ToLower() == "outbox")
                                TargetSubTree = TargetPST.CreatePredefinedFolder("Outbox", StandardIpmFolder.Outbox);
                            else if (SourceMainFolder.DisplayName.ToLower() == "sent items")
                                TargetSubTree = TargetPST.CreatePredefinedFolder("Sent Items", StandardIpmFolder.SentItems);
                            else if (SourceMainFolder.DisplayName.ToLower() == "tasks")
                                TargetSubTree = TargetPST.CreatePredefinedFolder("Tasks", StandardIpmFolder.Tasks);
                            else if (SourceMainFolder.DisplayName.ToLower() == "unspecified")
                                TargetSubTree = TargetPST.CreatePredefinedFolder("Unspecified", StandardIpmFolder.Unspecified);
                            else
                                TargetSubTree = TargetPST.RootFolder.AddSubFolder(UpperBoth(SourceMainFolder.DisplayName));
                        }
                        else
                            TargetSubTree = TargetPST.RootFolder.GetSubFolder(UpperBoth(SourceMainFolder.DisplayName));

                            //deleted Items
                        if (chkDeleted.Checked && TargetSubTree.DisplayName.ToLower() == "deleted items")
                            continue;

                       

                        // Picks the plain or the deduplicating copier exactly as MergePST2 does.
                        if (!chkDuplicate.Checked) // check duplicates
                        {
                            MergeFolderManualWD(fileName, TargetSubTree, SourceMainFolder, TargetPST, SourcePST, 2);  //2= Q Folder
                        }
                        else
                        {
                            MergeFolderManual(fileName, TargetSubTree, SourceMainFolder, TargetPST, SourcePST, 2);  //2= Q Folder
                        }
                    }
                    SourcePST.Dispose();

                }

                TargetPST.Dispose();

            }

            catch (Exception ex)
            {
                CreateLog(ex.ToString());
                // Logged and rethrown so the caller reports failure.
                throw;
            }
        }

        /// <summary>
        /// ////////////////////////////Merge Subfolder with recursive behaviour//////////////////////////////////////////// 
        /// </summary>
        /// <param name="Subfolder"></param>
        /// <param name="TargetPST"></param>
        /// <param name="SourcePST"></param>
        /// <param name="MainFolder"></param>
        public void MergeSubFolder(FolderInfo Subfolder, PersonalStorage TargetPST, PersonalStorage SourcePST, FolderInfo MainFolder)
        {
            // Copies one source subfolder under MainFolder without duplicate checks, then recurses
            // into its children with the new folder as parent, rebuilding the source tree shape.
            // The target name is the title-cased source name and an existing folder of that name
            // is reused, so same-named subfolders from different sources merge into one. Failures
            // are logged and not rethrown, so the caller moves on to its next subfolder.
            try
            {
               
                FolderInfo TargetFolder = null;
                FolderInfo existFolder = MainFolder.GetSubFolder(UpperBoth(Subfolder.DisplayName));
                if (existFolder == null)
                    TargetFolder = MainFolder.AddSubFolder(UpperBoth(Subfolder.DisplayName)); // Target file sub folder
                else
                    TargetFolder = MainFolder.GetSubFolder(UpperBoth(Subfolder.DisplayName)); // Target file sub folder                   
                // The whole content list is fetched, though the loop below stops after ten
                // entries.
                MessageInfoCollection MessageInformations = Subfolder.GetContents();
               
                SetMessage("Merging Subfolder " + Subfolder.DisplayName + " within " + MainFolder.DisplayName);
                int itemCount = 0;
                foreach (MessageInfo MessageInformation in MessageInformations)
                {
                   
                    // With pre-increment, items 1 to 10 are processed and the loop breaks on the
                    // eleventh; a subfolder holding 25 items has only its first 10 copied.
                    if (++itemCount > 10)
                        break;
                    // The item kind comes from the target folder's lower-case name, not from the
                    // item; if the cast to that kind throws, the empty catch skips the item and
                    // count is not advanced.
                    if (TargetFolder.DisplayName.ToLower() == "contacts")
                    {
                        //Contact

                        try
                        {
                            MapiContact SourceContact = (MapiContact)SourcePST.ExtractMessage(MessageInformation).ToMapiMessageItem();

                            TargetFolder.AddMapiMessageItem(SourceContact);
                            // Shared counter for the whole run; the label uses the singular
                            // wording only when the total is exactly 1.
                            int temp = ++count;
                            if (temp == 1)
                                SetSubMessage(temp.ToString() + " message processed");
                            else
                                SetSubMessage(temp.ToString() + " messages processed");
                        }
                        catch { }

                    }
                    else if (TargetFolder.DisplayName.ToLower() == "calendar")
                    {
                        //Calendar

                        try
                        {
                            MapiCalendar SourceCalendar = (MapiCalendar)SourcePST.ExtractMessage(MessageInformation).ToMapiMessageItem();

                            TargetFolder.AddMapiMessageItem(SourceCalendar);
                            int temp = ++count;
                            if (temp == 1)
                                SetSubMessage(temp.ToString() + " message processed");
                            else
                                SetSubMessage(temp.ToString() + " messages processed");
                        }
                        catch { }

                    }
                    else if (TargetFolder.DisplayName.ToLower() == "tasks")
                    {
                        //Tasks

                        try
                        {
                            MapiTask SourceTask = (MapiTask)SourcePST.ExtractMessage(MessageInformation).ToMapiMessageItem();

                            TargetFolder.AddMapiMessageItem(SourceTask);
                            int temp = ++count;
                            if (temp == 1)
                                SetSubMessage(temp.ToString() + " message processed");
                            else
                                SetSubMessage(temp.ToString() + " messages processed");
                        }
                        catch { }

                    }
                    else if (TargetFolder.DisplayName.ToLower() == "notes")
                    {
                        //Notes

                        try
                        {
                            MapiNote sourcenote = (MapiNote)SourcePST.ExtractMessage(MessageInformation).ToMapiMessageItem();

                            TargetFolder.AddMapiMessageItem(sourcenote);
                            int temp = ++count;
                            if (temp == 1)
                                SetSubMessage(temp.ToString() + " message processed");
                            else
                                SetSubMessage(temp.ToString() + " messages processed");
                        }
                        catch { }

                    }
                    else if (TargetFolder.DisplayName.ToLower() == "journal")
                    {
                        //Journal

                        try
                        {
                            MapiJournal sourcejournal = (MapiJournal)SourcePST.ExtractMessage(MessageInformation).ToMapiMessageItem();


                            TargetFolder.AddMapiMessageItem(sourcejournal);
                            int temp = ++count;
                            if (temp == 1)
                                SetSubMessage(temp.ToString() + " message processed");
                            else
                                SetSubMessage(temp.ToString() + " messages processed");
                        }
                        catch { }
                    }
                    else
                    {
                        //Email

                        try
                        {
                            // Any folder not named after one of the five special kinds is treated
                            // as mail and added with AddMessage.
                            MapiMessage sourcemessage = (MapiMessage)SourcePST.ExtractMessage(MessageInformation).ToMapiMessageItem();

                            TargetFolder.AddMessage(sourcemessage);
                            int temp = ++count;
                            if (temp == 1)
                                SetSubMessage(temp.ToString() + " message processed");
                            else
                                SetSubMessage(temp.ToString() + " messages processed");
                        }
                        catch
                        {
                           
                        }
                    }
                }

                


                // The recursive call passes TargetFolder as the new parent, so nesting depth in
                // the target mirrors the source.
                if (Subfolder.GetSubFolders().Count > 0)
                {
                    foreach (FolderInfo SubSubFolder in Subfolder.GetSubFolders())
                    {
                        MergeSubFolder(SubSubFolder, TargetPST, SourcePST, TargetFolder);
                    }
                    
                }
               
            }

            catch (Exception ex)
            {
                // Logged only, so one failing subfolder does not stop its siblings.
                CreateLog(ex.ToString());

            }
        }

      
        /// <summary>
        /// //////////////////////////////////Merge folder manually grouping 10 items///////////////////////////////////////// 
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="TargetFolder"></param>
        /// <param name="SourceFolder"></param>
        /// <param name="TargetPST"></param>
        /// <param name="SourcePST"></param>
        /// <param name="Type"></param>
        private void MergeFolderManual(string fileName, FolderInfo TargetFolder, FolderInfo SourceFolder, PersonalStorage TargetPST, PersonalStorage SourcePST, int Type)
        {
            // Copies one top-level source folder into the target, skipping items whose content
            // hash was already seen in this run, then hands each subfolder to
            // MergeSubFolderManual. MergePST2 and MergePST3 call it when Remove Duplicates is on.
            try
            {
                // Title-cased name such as Sent Items; the branches below compare against
                // exact-case names, which is why it is normalized first.
                string targetFolderName = UpperBoth(TargetFolder.DisplayName);
                // Only the file name part is shown in the status line.
                string fileN = returnFileName(fileName);
                SetMessage("Merging " + fileN + "  [" + targetFolderName + "]");

                FolderInfo DossierTarget = null;

                // Type 1 writes into TargetFolder as given; any other value looks the folder up at
                // the target root by its title-cased name, which requires a root folder of that
                // name to exist.
                if (Type == 1)
                    DossierTarget = TargetFolder;
                else
                    DossierTarget = TargetPST.RootFolder.GetSubFolder(targetFolderName);

                // startIndex stays 0 and flag is cleared after the first pass, so the loop body
                // runs once: a folder with more than ten items yields its first ten through
                // GetContents(0, 10), and one with ten or fewer yields all of them.
                int startIndex = 0;
                bool flag = true;

                while (flag == true)
                {

                    MessageInfoCollection Messagesource = null;

                    if (SourceFolder.ContentCount > 10)
                        Messagesource = SourceFolder.GetContents(startIndex, 10);
                    else
                    {
                        Messagesource = SourceFolder.GetContents();
                        flag = false;
                    }

                    foreach (MessageInfo Message in Messagesource)
                    {
                        // Exact-case comparison works because targetFolderName went through
                        // UpperBoth.
                        if (targetFolderName == "Contacts")
                        {
                            //Contacts
                            try
                            {
                                MapiContact SourceContact = (MapiContact)SourcePST.ExtractMessage(Message).ToMapiMessageItem();

                                //convert to string contact
                                string ContactString = SourceContact.NameInfo.GivenName + "^" + SourceContact.NameInfo.Surname + "^" + SourceContact.NameInfo.DisplayName + "^" + SourceContact.PersonalInfo.BusinessHomePage + "^" + SourceContact.PhysicalAddresses.WorkAddress.Street + "^" + SourceContact.PhysicalAddresses.WorkAddress.PostalCode + "^" + SourceContact.PhysicalAddresses.WorkAddress.City + "^" + SourceContact.PhysicalAddresses.WorkAddress.Country + "^" + SourceContact.ElectronicAddresses.Email1.EmailAddress;


                                // A contact is keyed on given name, surname, display name,
                                // business home page, the work address parts and the first email
                                // address, joined with ^; two contacts equal in all of these count
                                // as duplicates even if other fields differ.
                                string MD5 = GetMD5Hash(ContactString);


                                // The hash is recorded only after the add succeeds, so an item
                                // whose add throws is not remembered and can be tried again if it
                                // appears later.
                                if (!arrContacts.Contains(MD5))
                                {
                                    DossierTarget.AddMapiMessageItem(SourceContact);
                                    arrContacts.Add(MD5);
                                }

                                // count rises whether the item was added or skipped as a
                                // duplicate.
                                int temp = ++count;
                                if (temp == 1)
                                    SetSubMessage(temp.ToString() + " message processed");
                                else
                                    SetSubMessage(temp.ToString() + " messages processed");
                            }
                            catch { }

                        }
                        else if (targetFolderName == "Calendar")
                        {
                            //Calendar
                            try
                            {
                                MapiCalendar SourceCalendar = (MapiCalendar)SourcePST.ExtractMessage(Message).ToMapiMessageItem();

                                //convert to string Calendar 

                                string CalendarString = SourceCalendar.EndDate.ToString().Trim() + "^" + SourceCalendar.StartDate.ToString().Trim() + "^" + SourceCalendar.Subject.Trim() + "^" + SourceCalendar.Location.Trim();

                                // Calendar items are keyed on end date, start date, subject and
                                // location; the dates go through ToString, whose format follows
                                // the current culture, and a null subject or location makes Trim
                                // throw so the catch skips the item.
                                string MD5 = GetMD5Hash(CalendarString);
                                if (!arrCalendar.Contains(MD5))
                                {
                                    DossierTarget.AddMapiMessageItem(SourceCalendar);
                                    arrCalendar.Add(MD5);
                                }

                                int temp = ++count;
                                if (temp == 1)
                                    SetSubMessage(temp.ToString() + " message processed");
                                else
                                    SetSubMessage(temp.ToString() + " messages processed");
                            }
                            catch { }

                        }
                        else if (targetFolderName == "Tasks")
                        {
                            //Tasks
                            try
                            {
                                MapiTask SourceTask = (MapiTask)SourcePST.ExtractMessage(Message).ToMapiMessageItem();

                                //convert to string Task
                                string TaskString = SourceTask.Subject.Trim() + "^" + SourceTask.StartDate.ToString().Trim() + "^" + SourceTask.DateCompleted.ToString().Trim() + "^" + SourceTask.Status.ToString() + "^" + SourceTask.DueDate.ToString().Trim() + "^" + SourceTask.PercentComplete.ToString() + "^" + SourceTask.State.ToString();

                                // Tasks are keyed on subject, start, completion and due dates,
                                // status, percent complete and state.
                                string MD5 = GetMD5Hash(TaskString);


                                if (!arrTasks.Contains(MD5))
                                {
                                    DossierTarget.AddMapiMessageItem(SourceTask);
                                    arrTasks.Add(MD5);
                                }
                                int temp = ++count;
                                if (temp == 1)
                                    SetSubMessage(temp.ToString() + " message processed");
                                else
                                    SetSubMessage(temp.ToString() + " messages processed");
                            }
                            catch { }

                        }
                        else if (targetFolderName == "Notes")
                        {
                            //Notes
                            try
                            {
                                MapiNote sourcenote = (MapiNote)SourcePST.ExtractMessage(Message).ToMapiMessageItem();



                                //convert to string note
                                string NoteString = sourcenote.CreationDate.ToString().Trim() + "^" + sourcenote.Body.Trim() + "^" + sourcenote.Color.ToString().Trim() + "^" + sourcenote.Height.ToString().Trim() + "^" + sourcenote.Subject.Trim() + "^" + sourcenote.Width.ToString().Trim();

                                // Notes are keyed on creation date, body, color, height, subject
                                // and width.
                                string MD5 = GetMD5Hash(NoteString);

                                if (!arrNotes.Contains(MD5))
                                {
                                    DossierTarget.AddMapiMessageItem(sourcenote);
                                    arrNotes.Add(MD5);
                                }
                                int temp = ++count;
                                if (temp == 1)
                                    SetSubMessage(temp.ToString() + " message processed");
                                else
                                    SetSubMessage(temp.ToString() + " messages processed");
                            }
                            catch { }
                        }
                        else if (targetFolderName == "Journal")
                        {
                            //Journal
                            try
                            {
                                MapiJournal sourcejournal = (MapiJournal)SourcePST.ExtractMessage(Message).ToMapiMessageItem();

                                //convert to string journal
                                string JournalString = sourcejournal.StartTime.ToString().Trim() + "^" + sourcejournal.EndTime.ToString().Trim() + "^" + sourcejournal.Subject.ToString().Trim() + "^" + sourcejournal.Body.Trim() + "^" + sourcejournal.Duration.ToString().Trim() + "^" + sourcejournal.Description.ToString().Trim();

                                // Journal entries are keyed on start and end time, subject, body,
                                // duration and description.
                                string MD5 = GetMD5Hash(JournalString);

                                if (!arrJournal.Contains(MD5))
                                {
                                    DossierTarget.AddMapiMessageItem(sourcejournal);
                                    arrJournal.Add(MD5);
                                }

                                int temp = ++count;
                                if (temp == 1)
                                    SetSubMessage(temp.ToString() + " message processed");
                                else
                                    SetSubMessage(temp.ToString() + " messages processed");

                            }
                            catch { }
                        }
                        else
                        {
                            //Email
                            try
                            {
                                MapiMessage sourcemessage = (MapiMessage)SourcePST.ExtractMessage(Message).ToMapiMessageItem();

                                //convert to string message
                                string MessageString = sourcemessage.Body + "^" + sourcemessage.Subject + "^" + sourcemessage.SenderName + "^" + sourcemessage.DisplayTo + "^" + sourcemessage.DisplayCc + "^" + sourcemessage.DisplayBcc + "^" + sourcemessage.ClientSubmitTime.ToString("yyyy-MM-dd-HH-mm-ss");

                                // Mail is keyed on body, subject, sender name, the To, Cc and Bcc
                                // display strings and the client submit time formatted as
                                // year-month-day-hour-minute-second with hyphens, so two sends a
                                // second apart count as different.
                                string MD5 = GetMD5Hash(MessageString);

                                if (!arrEmails.Contains(MD5))
                                {
                                    DossierTarget.AddMessage(sourcemessage);
                                    arrEmails.Add(MD5);
                                }
                            }
                            catch
                            {
                                // If the typed conversion or the key building throws, the raw
                                // extracted message is added with no duplicate check. This catch
                                // has no try of its own, so a failure here leaves the foreach and
                                // is logged by the outer catch, ending work on this folder and its
                                // subfolders.
                                MapiMessage sourcemessage = SourcePST.ExtractMessage(Message);
                                DossierTarget.AddMessage(sourcemessage);
                            }
                            try
                            {
                                // Counted for every mail item that gets this far, whether added or
                                // skipped.
                                int temp = ++count;
                                if (temp == 1)
                                    SetSubMessage(temp.ToString() + " message processed");
                                else
                                    SetSubMessage(temp.ToString() + " messages processed");
                            }
                            catch
                            { }
                        }
                    }
                    flag = false;
                }



                // Subfolders are checked against the same run-wide hash lists.
                if (SourceFolder.GetSubFolders().Count > 0)
                {
                    foreach (FolderInfo SubSourceName in SourceFolder.GetSubFolders())
                    {

                        MergeSubFolderManual(SubSourceName, TargetPST, SourcePST, DossierTarget);
                    }


                }
            }

            catch (Exception ex)
            {
                // Logged and not rethrown, so the calling merge method continues with its next
                // source folder.
                CreateLog(ex.ToString());

            }
        }

        /// <summary>
        /// ////////////////////////////Merge Subfolder with recursive behaviour and 10 item group////////////////////////////////////////////
        /// </summary>
        /// <param name="Subfolder"></param>
        /// <param name="TargetPST"></param>
        /// <param name="SourcePST"></param>
        /// <param name="MainFolder"></param>
        public void MergeSubFolderManual(FolderInfo Subfolder, PersonalStorage TargetPST, PersonalStorage SourcePST, FolderInfo MainFolder)
        {
            // Deduplicating counterpart of MergeSubFolder: the same folder reuse, ten-item limit
            // and recursion, with each item keyed and hashed as in MergeFolderManual and skipped
            // if its hash is already in the matching list.
            try
            {
                FolderInfo TargetFolder = null;
                FolderInfo existFolder = MainFolder.GetSubFolder(UpperBoth(Subfolder.DisplayName));
                if (existFolder == null)
                    TargetFolder = MainFolder.AddSubFolder(UpperBoth(Subfolder.DisplayName)); // Target file sub folder
                else
                    TargetFolder = MainFolder.GetSubFolder(UpperBoth(Subfolder.DisplayName)); // Target file sub folder                   
                MessageInfoCollection MessageInformations = Subfolder.GetContents();

                SetMessage("Merging Subfolder " + Subfolder.DisplayName + " within " + MainFolder.DisplayName);
                int itemCount = 0;
                foreach (MessageInfo MessageInformation in MessageInformations)
                {


                    if (++itemCount > 10)
                        break;

                    // Lower-case comparison against the target name, which UpperBoth created
                    // title-cased.
                    if (TargetFolder.DisplayName.ToLower() == "contacts")
                    {
                        //Contact

                        try
                        {
                            MapiContact SourceContact = (MapiContact)SourcePST.ExtractMessage(MessageInformation).ToMapiMessageItem();

                            //convert to string contact


                            string ContactString = SourceContact.NameInfo.GivenName + "^" + SourceContact.NameInfo.Surname + "^" + SourceContact.NameInfo.DisplayName + "^" + SourceContact.PersonalInfo.BusinessHomePage + "^" + SourceContact.PhysicalAddresses.WorkAddress.Street + "^" + SourceContact.PhysicalAddresses.WorkAddress.PostalCode + "^" + SourceContact.PhysicalAddresses.WorkAddress.City + "^" + SourceContact.PhysicalAddresses.WorkAddress.Country + "^" + SourceContact.ElectronicAddresses.Email1.EmailAddress;


                            // Same contact key as in MergeFolderManual, so a contact seen in a
                            // top-level Contacts folder is also skipped here.
                            string MD5 = GetMD5Hash(ContactString);

                            if (!arrContacts.Contains(MD5))
                            {
                                TargetFolder.AddMapiMessageItem(SourceContact);
                                arrContacts.Add(MD5);
                            }
                            // Counted whether added or skipped.
                            int temp = ++count;
                            if (temp == 1)
                                SetSubMessage(temp.ToString() + " message processed");
                            else
                                SetSubMessage(temp.ToString() + " messages processed");
                        }
                        catch { }

                    }
                    else if (TargetFolder.DisplayName.ToLower() == "calendar")
                    {
                        //Calendar

                        try
                        {
                            MapiCalendar SourceCalendar = (MapiCalendar)SourcePST.ExtractMessage(MessageInformation).ToMapiMessageItem();

                            //convert to string Calendar 

                            string CalendarString = SourceCalendar.EndDate.ToString().Trim() + "^" + SourceCalendar.StartDate.ToString().Trim() + "^" + SourceCalendar.Subject.Trim() + "^" + SourceCalendar.Location.Trim();

                            // Calendar key as in MergeFolderManual.
                            string MD5 = GetMD5Hash(CalendarString);
                            if (!arrCalendar.Contains(MD5))
                            {
                                TargetFolder.AddMapiMessageItem(SourceCalendar);
                                arrCalendar.Add(MD5);
                            }

                            int temp = ++count;
                            if (temp == 1)
                                SetSubMessage(temp.ToString() + " message processed");
                            else
                                SetSubMessage(temp.ToString() + " messages processed");
                        }
                        catch { }

                    }
                    else if (TargetFolder.DisplayName.ToLower() == "tasks")
                    {
                        //Tasks

                        try
                        {
                            MapiTask SourceTask = (MapiTask)SourcePST.ExtractMessage(MessageInformation).ToMapiMessageItem();

                            //convert to string Task
                            string TaskString = SourceTask.Subject.Trim() + "^" + SourceTask.StartDate.ToString().Trim() + "^" + SourceTask.DateCompleted.ToString().Trim() + "^" + SourceTask.Status.ToString() + "^" + SourceTask.DueDate.ToString().Trim() + "^" + SourceTask.PercentComplete.ToString() + "^" + SourceTask.State.ToString();

                            // Task key as in MergeFolderManual.
                            string MD5 = GetMD5Hash(TaskString);


                            if (!arrTasks.Contains(MD5))
                            {
                                TargetFolder.AddMapiMessageItem(SourceTask);
                                arrTasks.Add(MD5);
                            }
                            int temp = ++count;
                            if (temp == 1)
                                SetSubMessage(temp.ToString() + " message processed");
                            else
                                SetSubMessage(temp.ToString() + " messages processed");
                        }
                        catch { }

                    }
                    else if (TargetFolder.DisplayName.ToLower() == "notes")
                    {
                        //Notes

                        try
                        {
                            MapiNote sourcenote = (MapiNote)SourcePST.ExtractMessage(MessageInformation).ToMapiMessageItem();



                            //convert to string note
                            string NoteString = sourcenote.CreationDate.ToString().Trim() + "^" + sourcenote.Body.Trim() + "^" + sourcenote.Color.ToString().Trim() + "^" + sourcenote.Height.ToString().Trim() + "^" + sourcenote.Subject.Trim() + "^" + sourcenote.Width.ToString().Trim();

                            // Note key as in MergeFolderManual.
                            string MD5 = GetMD5Hash(NoteString);

                            if (!arrNotes.Contains(MD5))
                            {
                                TargetFolder.AddMapiMessageItem(sourcenote);
                                arrNotes.Add(MD5);
                            }
                            int temp = ++count;
                            if (temp == 1)
                                SetSubMessage(temp.ToString() + " message processed");
                            else
                                SetSubMessage(temp.ToString() + " messages processed");
                        }
                        catch { }
                    }
                    else if (TargetFolder.DisplayName.ToLower() == "journal")
                    {
                        //Journal

                        try
                        {
                            MapiJournal sourcejournal = (MapiJournal)SourcePST.ExtractMessage(MessageInformation).ToMapiMessageItem();

                            //convert to string journal
                            string JournalString = sourcejournal.StartTime.ToString().Trim() + "^" + sourcejournal.EndTime.ToString().Trim() + "^" + sourcejournal.Subject.ToString().Trim() + "^" + sourcejournal.Body.Trim() + "^" + sourcejournal.Duration.ToString().Trim() + "^" + sourcejournal.Description.ToString().Trim();

                            // Journal key as in MergeFolderManual.
                            string MD5 = GetMD5Hash(JournalString);

                            if (!arrJournal.Contains(MD5))
                            {
                                TargetFolder.AddMapiMessageItem(sourcejournal);
                                arrJournal.Add(MD5);
                            }

                            int temp = ++count;
                            if (temp == 1)
                                SetSubMessage(temp.ToString() + " message processed");
                            else
                                SetSubMessage(temp.ToString() + " messages processed");
                        }
                        catch { }
                    }
                    else
                    {
                        // Mail key and fallback as in MergeFolderManual, except that the fallback
                        // here has its own try, so a failing item is skipped and the loop goes on.
                        try
                        {
                            MapiMessage sourcemessage = (MapiMessage)SourcePST.ExtractMessage(MessageInformation).ToMapiMessageItem();




                            //convert to string message
                            string MessageString = sourcemessage.Body + "^" + sourcemessage.Subject + "^" + sourcemessage.SenderName + "^" + sourcemessage.DisplayTo + "^" + sourcemessage.DisplayCc + "^" + sourcemessage.DisplayBcc + "^" + sourcemessage.ClientSubmitTime.ToString("yyyy-MM-dd-HH-mm-ss");





                            // Same hash list as top-level mail folders, so a message already
                            // merged from any folder is skipped here.
                            string MD5 = GetMD5Hash(MessageString);

                            if (!arrEmails.Contains(MD5))
                            {
                                TargetFolder.AddMessage(sourcemessage);
                                arrEmails.Add(MD5);
                            }
                        }
                        catch
                        {
                            //Email

                            try
                            {
                                MapiMessage sourcemessage = SourcePST.ExtractMessage(MessageInformation);
                                TargetFolder.AddMessage(sourcemessage);
                            }
                            catch { }

                        }

                        try
                        {
                            // Counted for every mail item reaching this point, including ones
                            // whose add failed.
                            int temp = ++count;
                            if (temp == 1)
                                SetSubMessage(temp.ToString() + " message processed");
                            else
                                SetSubMessage(temp.ToString() + " messages processed");
                        }
                        catch { }
                    }
                }




                if (Subfolder.GetSubFolders().Count > 0)
                {
                    foreach (FolderInfo SubSubFolder in Subfolder.GetSubFolders())
                    {
                        // Recurses with TargetFolder as parent, keeping the deduplicating path all
                        // the way down.
                        MergeSubFolderManual(SubSubFolder, TargetPST, SourcePST, TargetFolder);
                    }
                }

            }

            catch (Exception ex)
            {
                // Logged only, so one failing subfolder does not stop its siblings.
                CreateLog(ex.ToString());

            }
        }

       
        /// <summary>
        /// /////////////////////////////////Merge folders without duplicate check/////////////////////
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="TargetFolder"></param>
        /// <param name="SourceFolder"></param>
        /// <param name="TargetPST"></param>
        /// <param name="SourcePST"></param>
        /// <param name="Type"></param>
        private void MergeFolderManualWD(string fileName, FolderInfo TargetFolder, FolderInfo SourceFolder, PersonalStorage TargetPST, PersonalStorage SourcePST, int Type)
        {
            // Non-deduplicating counterpart of MergeFolderManual, used by MergePST1 always and by
            // the other modes when Remove Duplicates is off: the same folder choice from Type and
            // the same single read of at most ten items, with subfolders going to MergeSubFolder.
            try
            {
                string targetFolderName = UpperBoth(TargetFolder.DisplayName);
                string fileN = returnFileName(fileName);
                SetMessage("Merging " + fileN + "  [" + targetFolderName + "]");

                FolderInfo DossierTarget = null;

                // Type 1 uses TargetFolder as given; any other value looks up the root folder with
                // the title-cased name.
                if (Type == 1)
                    DossierTarget = TargetFolder;
                else
                    DossierTarget = TargetPST.RootFolder.GetSubFolder(targetFolderName);

                int startIndex = 0;
                bool flag = true;

                while (flag == true)
                {

                    MessageInfoCollection Messagesource = null;

                    // Example: a source Inbox with 25 items gives GetContents(0, 10) and items 0
                    // to 9; one with 7 items gives all 7, and flag stops the loop in both cases.
                    if (SourceFolder.ContentCount > 10)
                        Messagesource = SourceFolder.GetContents(startIndex, 10);
                    else
                    {
                        Messagesource = SourceFolder.GetContents();
                        flag = false;
                    }

                    foreach (MessageInfo Message in Messagesource)
                    {
                        if (targetFolderName == "Contacts")
                        {
                            //Contacts
                            try
                            {
                                MapiContact SourceContact = (MapiContact)SourcePST.ExtractMessage(Message).ToMapiMessageItem();

                             
                                    // Added as is; no key is built, so repeated contacts from
                                    // several sources all end up in the target.
                                    DossierTarget.AddMapiMessageItem(SourceContact);
                               

                                int temp = ++count;
                                if (temp == 1)
                                    SetSubMessage(temp.ToString() + " message processed");
                                else
                                    SetSubMessage(temp.ToString() + " messages processed");
                            }
                            catch { }

                        }
                        else if (targetFolderName == "Calendar")
                        {
                            //Calendar
                            try
                            {
                                MapiCalendar SourceCalendar = (MapiCalendar)SourcePST.ExtractMessage(Message).ToMapiMessageItem();

                                
                                    DossierTarget.AddMapiMessageItem(SourceCalendar);
                               

                                int temp = ++count;
                                if (temp == 1)
                                    SetSubMessage(temp.ToString() + " message processed");
                                else
                                    SetSubMessage(temp.ToString() + " messages processed");
                            }
                            catch { }

                        }
                        else if (targetFolderName == "Tasks")
                        {
                            //Tasks
                            try
                            {
                                MapiTask SourceTask = (MapiTask)SourcePST.ExtractMessage(Message).ToMapiMessageItem();

                                DossierTarget.AddMapiMessageItem(SourceTask);
                               
                                int temp = ++count;
                                if (temp == 1)
                                    SetSubMessage(temp.ToString() + " message processed");
                                else
                                    SetSubMessage(temp.ToString() + " messages processed");
                            }
                            catch { }

                        }
                        else if (targetFolderName == "Notes")
                        {
                            //Notes
                            try
                            {
                                MapiNote sourcenote = (MapiNote)SourcePST.ExtractMessage(Message).ToMapiMessageItem();





                               
                                    DossierTarget.AddMapiMessageItem(sourcenote);
                               
                                int temp = ++count;
                                if (temp == 1)
                                    SetSubMessage(temp.ToString() + " message processed");
                                else
                                    SetSubMessage(temp.ToString() + " messages processed");
                            }
                            catch { }
                        }
                        else if (targetFolderName == "Journal")
                        {
                            //Journal
                            try
                            {
                                MapiJournal sourcejournal = (MapiJournal)SourcePST.ExtractMessage(Message).ToMapiMessageItem();

                              
                                    DossierTarget.AddMapiMessageItem(sourcejournal);
                               

                                int temp = ++count;
                                if (temp == 1)
                                    SetSubMessage(temp.ToString() + " message processed");
                                else
                                    SetSubMessage(temp.ToString() + " messages processed");
                            }
                            catch { }
                        }
                        else
                        {
                            //Email
                            try
                            {
                                // Mail is first converted through ToMapiMessageItem; if that
                                // throws, the raw MapiMessage from ExtractMessage is used instead.
                                MapiMessage sourcemessage = null;
                                try
                                {
                                    sourcemessage = (MapiMessage)SourcePST.ExtractMessage(Message).ToMapiMessageItem();
                                }
                                catch
                                {
                                    try
                                    {
                                        sourcemessage = SourcePST.ExtractMessage(Message);
                                    }
                                    catch { }
                                }
                                // The outer catch swallows any failure of extraction or adding, so
                                // one bad item does not stop the folder, and count is not advanced
                                // for it.
                                DossierTarget.AddMessage(sourcemessage);
                                int temp = ++count;
                                if (temp == 1)
                                    SetSubMessage(temp.ToString() + " message processed");
                                else
                                    SetSubMessage(temp.ToString() + " messages processed");
                            }
                            catch
                            { }
                        }
                    }
                    flag = false;
                }



                // Subfolders are copied without hashing by MergeSubFolder.
                if (SourceFolder.GetSubFolders().Count > 0)
                {
                    foreach (FolderInfo SubSourceName in SourceFolder.GetSubFolders())
                    {

                        MergeSubFolder(SubSourceName, TargetPST, SourcePST, DossierTarget);
                    }


                }
            }

            catch (Exception ex)
            {
                // Logged and not rethrown, so the calling merge method continues with its next
                // source folder.
                CreateLog(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// /////////////////////////////////Helper functions/////////////////////////////////// 
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>

        private string returnFileName(string path) //Returns File Name 
        {
            // Returns the text after the last backslash, e.g. C:\mail\old.pst gives old.pst; a
            // path with no backslash comes back unchanged, and forward slashes are not treated as
            // separators.
            try
            {
                int position = path.LastIndexOf("\\");
                if (position == -1)
                    return path;

                // Length - position - 1 is the number of characters after the separator; a path
                // ending in a backslash gives an empty string.
                string result = path.Substring(position + 1, path.Length - position - 1);
                return result;
            }
            catch (Exception ex)
            {
                CreateLog(ex.ToString());
            }
            // Reached only after an exception.
            return String.Empty;
        }

        //Error Log files

        private void CreateLog(string Error)
        {
            // Appends a timestamp line, the error text and a blank line to ErrorLog.txt in the
            // current working directory, creating the file if needed; any failure is swallowed so
            // logging never throws into its caller.
            try
            {
                FileStream fs = new FileStream("ErrorLog.txt", System.IO.FileMode.Append);
                StreamWriter sw = new StreamWriter(fs);
                sw.WriteLine(System.DateTime.Now.ToString());
                sw.WriteLine(Error);
                sw.WriteLine();
                sw.Close();
                // Closing the writer flushes its buffer into the stream before the file itself is
                // closed.
                fs.Close();
            }
            catch { }
        }


        public string GetMD5Hash(string TextToHash)
        {
            // Returns the MD5 of the text as uppercase hex pairs joined by hyphens, 47 characters
            // for the 16-byte digest. Null or empty input gives an empty string, and if hashing
            // throws the input text itself is returned, so the hash lists may hold either form.
            try
            {
                //Check wether data was passed
                if ((TextToHash == null) || (TextToHash.Length == 0))
                {
                    // The key strings built by the copy methods always contain ^ separators, so
                    // they never take this branch.
                    return String.Empty;
                }

                //Calculate MD5 hash. This requires that the string is splitted into a byte[].
                MD5 md5 = new MD5CryptoServiceProvider();
                // Encoding.Default is the system ANSI code page on .NET Framework and UTF-8 on
                // .NET Core and later, so the bytes hashed depend on the runtime.
                byte[] textToHash = Encoding.Default.GetBytes(TextToHash);
                byte[] result = md5.ComputeHash(textToHash);

                //Convert result back to string.
                return (BitConverter.ToString(result));
            }

            catch (Exception ex)
            {
                // Logged; execution falls through to return the input unchanged.
                CreateLog(ex.ToString());
            }
            return TextToHash;
        }

        private void drpFolder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The custom name box and its label appear only for the Custom(Enter Manually) entry.
            if (drpFolder.SelectedItem.ToString().Trim() == "Custom(Enter Manually)")
            {
                txtCustom.Visible = true;
                lblCustom.Visible = true;
            }
            else
            {
                txtCustom.Visible = false;
                lblCustom.Visible = false;
            }

            // When Deleted Items is the chosen folder, Skip Deleted Folder is cleared and
            // disabled, because MergePST3 would otherwise skip the only folder it merges; other
            // choices re-enable it but leave its checked state as it was.
            if (drpFolder.SelectedItem.ToString().Trim() == "Deleted Items")
            {
                chkDeleted.Enabled = false;
                chkDeleted.Checked = false;
            }
            
            else
                chkDeleted.Enabled = true;
        }

        /// <summary>
        /// Applies the license before any merge can run, hides the custom name controls and sets
        /// the mode to New to match rdNewFolder, which starts checked; chkDuplicate starts disabled
        /// because MergePST1 never reads it.
        /// </summary>
        private void MergePST_Load(object sender, EventArgs e)
        {
            ReadEncodedLicenceRead();
            lblCustom.Visible = false;
            txtCustom.Visible = false;
            chkDuplicate.Enabled = false;
            FolderMerged = "New";
        }

        //Event Handlers
        private void rdNewFolder_CheckedChanged(object sender, EventArgs e)
        {
            // Shared CheckedChanged handler for all five mode buttons. It reads which button is
            // checked now rather than using the sender, so the two events raised by one switch,
            // for the button losing the check and the one gaining it, both set the same mode.
            if (rdNewFolder.Checked)
            {
                FolderMerged = "New";
                // New mode always uses MergeFolderManualWD, so the duplicate option is cleared as
                // well as disabled.
                chkDuplicate.Enabled = false;
                chkDuplicate.Checked = false;
            }
            else if (rdSameFolder.Checked)
            {
                FolderMerged = "Same";
                chkDuplicate.Enabled = true;
            }
            else if (rdContacts.Checked)
            {
                FolderMerged = "Contacts";
                chkDuplicate.Enabled = true;
            }
            else if (rdInbox.Checked)
            {
                FolderMerged = "Inbox";
                chkDuplicate.Enabled = true;
            }
            else if (rdStandard.Checked)
            {
                FolderMerged = "Standard";
                // Only this mode enables the folder drop-down.
                drpFolder.Enabled = true;
                chkDuplicate.Enabled = true;
            }
        }

        private string UpperBoth(string text)
        {
            // Lower-cases and then title-cases with the current culture, e.g. SENT ITEMS and sent
            // items both become Sent Items; every folder lookup and creation goes through it so
            // differently cased source names meet in one target folder.
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text.ToLower()); 
        }

        #region Main Thread Execution
        private void MergePSTALL()
        {
            // Worker-thread entry: shows the progress bar, runs the merge method chosen by
            // FolderMerged, then hides the bar and reports success. Exceptions rethrown by the
            // merge methods land in the catch, which logs them and shows the failure text instead.
            try
            {
                SetProgressBar(true);

                //Merging
                if (FolderMerged == "New")
                {
                    MergePST1(filenames, GlobalPSTFileName);
                }
                else if (FolderMerged == "Same")
                {
                  
                    MergePST2(filenames, GlobalPSTFileName);
                }
                else if (FolderMerged == "Contacts")
                {
                    // Contacts and Inbox modes overwrite the SelectFolder value that
                    // btnMergeNow_Click took from the drop-down; Standard mode keeps that value.
                    SelectFolder = "Contacts";
                    MergePST3(filenames, GlobalPSTFileName);
                }
                else if (FolderMerged == "Inbox")
                {
                    SelectFolder = "Inbox";
                    MergePST3(filenames, GlobalPSTFileName);
                }
                else if (FolderMerged == "Standard")
                {
                    MergePST3(filenames, GlobalPSTFileName);
                }
               
                // Hiding the bar also clears the file list and the output path through
                // SetProgressBar.
                SetProgressBar(false);
                SetMessage("All  PST got merged");
                // Called from the worker thread, so this box and the next are not owned by the
                // form.
                MessageBox.Show("All PST got merged successfully");

                // Matches the ten-item limit applied by every copy method.
                MessageBox.Show("As you are using demo version so only 10 items per folder will get merged.");
            }
            catch (Exception ex)
            {
                CreateLog(ex.ToString());
                SetProgressBar(false);
                SetMessage("PST merge failed, see ErrorLog.txt");
            }
        }

        private void btnMergeNow_Click(object sender, EventArgs e)
        {
          
          
            // Validates the inputs, resets per-run state and starts the worker. The hash lists and
            // count are cleared and SelectFolder fixed before the thread starts, because the
            // worker reads them.
            try
            {
                // filenames was sized by btnTargetDirectory_Click to the list's count when files
                // were last added, so both hold the same number of entries.
                for (int i = 0; i < listBox1.Items.Count; i++)
                {
                    filenames.SetValue(listBox1.Items[i].ToString().Trim(), i);
                }

                // Checked after the copy loop; with an empty list the loop does nothing.
                if (listBox1.Items.Count == 0)
                {
                    MessageBox.Show("Please select source directory");
                    return;
                }

                if (txtFile.Text.Trim() == String.Empty)
                {
                    MessageBox.Show("Please select output  file");
                    return;
                }
                // Text the user typed into the box replaces the Browse result.
                GlobalPSTFileName = txtFile.Text.Trim();
             

                //Clear all contacts
                arrContacts.Clear();
                // Cleared so duplicates are judged only within this run.
                arrEmails.Clear();
                arrCalendar.Clear();
                arrTasks.Clear();
                arrNotes.Clear();
                arrJournal.Clear();
                SetMessage("Processing...please wait....");

                //Initialize

                count = 0;
                // Empty when nothing is selected in the drop-down; the custom entry is replaced by
                // the typed name below.
                SelectFolder = drpFolder.Text;
                
                if (SelectFolder == "Custom(Enter Manually)")
                    SelectFolder = txtCustom.Text.Trim();

                // Only Standard mode with the custom entry and a blank name is rejected; the other
                // modes ignore SelectFolder or set it themselves.
                if (rdStandard.Checked && drpFolder.Text == "Custom(Enter Manually)" && SelectFolder.Trim() == String.Empty)
                {
                    MessageBox.Show("Please select proper merge type");
                    return;

                }

                // Marquee style animates without progress values, since the copy methods report no
                // percentage.
                progressBar2.Style = ProgressBarStyle.Marquee;
              

                // The merge runs on a new thread; its UI updates go through the Invoke-based
                // setters.
                exportthread = new System.Threading.Thread(delegate() { MergePSTALL(); });

               exportthread.Start(); 

                // Resets the number used for the PST Folder N names; this runs after Start, on the
                // UI thread.
                FolderCount = 1;
                lblMessage.Text =String.Empty;
                lblSubMessage.Text = String.Empty;
             
            }
            catch (Exception ex)
            {
                CreateLog(ex.ToString());
            }

        }

      
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Empties only the list; filenames keeps its old size until Add Files sizes it again.
            listBox1.Items.Clear();
        }
        #endregion


        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the About form and hides this one instead of closing it, so the merge form
            // stays alive.
            About about = new About();
            about.Show();
            this.Hide();
        }

        private void buyNowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the purchase link to Process.Start.
            System.Diagnostics.Process.Start(BuyLink);
        }

        private void supportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the support link to Process.Start.
            System.Diagnostics.Process.Start(SupportLink);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Same action as the Buy Now menu item.
            System.Diagnostics.Process.Start(BuyLink);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the designer container when disposing, then lets the base form dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated: creates every control, sets layout and text, and wires the handlers
        /// for Merge Now, Add Files, Browse, Stop, Reset, the folder drop-down, the menu items and
        /// the five mode buttons, all of which share rdNewFolder_CheckedChanged. rdNewFolder starts
        /// checked and drpFolder starts disabled, matching the state MergePST_Load sets; the open
        /// dialog allows several files at once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MergePST));
            this.btnMergeNow = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnTargetDirectory = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btnBrowsePST = new System.Windows.Forms.Button();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.btnStop = new System.Windows.Forms.Button();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblSubMessage = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtCustom = new System.Windows.Forms.TextBox();
            this.lblCustom = new System.Windows.Forms.Label();
            this.drpFolder = new System.Windows.Forms.ComboBox();
            this.rdStandard = new System.Windows.Forms.RadioButton();
            this.rdInbox = new System.Windows.Forms.RadioButton();
            this.rdContacts = new System.Windows.Forms.RadioButton();
            this.rdSameFolder = new System.Windows.Forms.RadioButton();
            this.rdNewFolder = new System.Windows.Forms.RadioButton();
            this.chkDuplicate = new System.Windows.Forms.CheckBox();
            this.chkDeleted = new System.Windows.Forms.CheckBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnClear = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buyNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnMergeNow
            // 
            this.btnMergeNow.BackColor = System.Drawing.SystemColors.Control;
            this.btnMergeNow.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMergeNow.ForeColor = System.Drawing.Color.Black;
            this.btnMergeNow.Image = ((System.Drawing.Image)(resources.GetObject("btnMergeNow.Image")));
            this.btnMergeNow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMergeNow.Location = new System.Drawing.Point(152, 579);
            this.btnMergeNow.Name = "btnMergeNow";
            this.btnMergeNow.Size = new System.Drawing.Size(138, 26);
            this.btnMergeNow.TabIndex = 53;
            this.btnMergeNow.Text = "Merge Now";
            this.btnMergeNow.UseVisualStyleBackColor = false;
            this.btnMergeNow.Click += new System.EventHandler(this.btnMergeNow_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label2.Location = new System.Drawing.Point(147, 121);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(198, 15);
            this.label2.TabIndex = 52;
            this.label2.Text = "Select Outlook PST Files to Merge";
            // 
            // btnTargetDirectory
            // 
            this.btnTargetDirectory.BackColor = System.Drawing.SystemColors.Control;
            this.btnTargetDirectory.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTargetDirectory.ForeColor = System.Drawing.Color.Black;
            this.btnTargetDirectory.Image = ((System.Drawing.Image)(resources.GetObject("btnTargetDirectory.Image")));
            this.btnTargetDirectory.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTargetDirectory.Location = new System.Drawing.Point(362, 116);
            this.btnTargetDirectory.Name = "btnTargetDirectory";
            this.btnTargetDirectory.Size = new System.Drawing.Size(105, 26);
            this.btnTargetDirectory.TabIndex = 48;
            this.btnTargetDirectory.Text = "Add Files";
            this.btnTargetDirectory.UseVisualStyleBackColor = true;
            this.btnTargetDirectory.Click += new System.EventHandler(this.btnTargetDirectory_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label4.Location = new System.Drawing.Point(11, 305);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 15);
            this.label4.TabIndex = 46;
            this.label4.Text = "Output";
            // 
            // btnBrowsePST
            // 
            this.btnBrowsePST.BackColor = System.Drawing.SystemColors.Control;
            this.btnBrowsePST.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowsePST.ForeColor = System.Drawing.Color.Black;
            this.btnBrowsePST.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowsePST.Image")));
            this.btnBrowsePST.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBrowsePST.Location = new System.Drawing.Point(471, 319);
            this.btnBrowsePST.Name = "btnBrowsePST";
            this.btnBrowsePST.Size = new System.Drawing.Size(105, 26);
            this.btnBrowsePST.TabIndex = 41;
            this.btnBrowsePST.Text = "Browse";
            this.btnBrowsePST.UseVisualStyleBackColor = true;
            this.btnBrowsePST.Click += new System.EventHandler(this.btnBrowsePST_Click);
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(14, 322);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(453, 20);
            this.txtFile.TabIndex = 40;
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(8, 554);
            this.progressBar2.MarqueeAnimationSpeed = 1;
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(570, 15);
            this.progressBar2.Step = 1;
            this.progressBar2.TabIndex = 55;
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.SystemColors.Control;
            this.btnStop.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStop.ForeColor = System.Drawing.Color.Black;
            this.btnStop.Image = ((System.Drawing.Image)(resources.GetObject("btnStop.Image")));
            this.btnStop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStop.Location = new System.Drawing.Point(294, 578);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(138, 26);
            this.btnStop.TabIndex = 56;
            this.btnStop.Text = "Stop Now";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(9, 154);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(567, 147);
            this.listBox1.TabIndex = 61;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "*.pst | *.pst";
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = System.Drawing.Color.Maroon;
            this.lblMessage.Location = new System.Drawing.Point(38, 465);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(0, 15);
            this.lblMessage.TabIndex = 54;
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSubMessage
            // 
            this.lblSubMessage.AutoSize = true;
            this.lblSubMessage.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubMessage.ForeColor = System.Drawing.Color.Maroon;
            this.lblSubMessage.Location = new System.Drawing.Point(288, 465);
            this.lblSubMessage.Name = "lblSubMessage";
            this.lblSubMessage.Size = new System.Drawing.Size(0, 15);
            this.lblSubMessage.TabIndex = 63;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.txtCustom);
            this.groupBox3.Controls.Add(this.lblCustom);
            this.groupBox3.Controls.Add(this.drpFolder);
            this.groupBox3.Controls.Add(this.rdStandard);
            this.groupBox3.Controls.Add(this.rdInbox);
            this.groupBox3.Controls.Add(this.rdContacts);
            this.groupBox3.Controls.Add(this.rdSameFolder);
            this.groupBox3.Controls.Add(this.rdNewFolder);
            this.groupBox3.Location = new System.Drawing.Point(11, 347);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(565, 109);
            this.groupBox3.TabIndex = 65;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Merging Options";
            // 
            // txtCustom
            // 
            this.txtCustom.Location = new System.Drawing.Point(361, 80);
            this.txtCustom.Name = "txtCustom";
            this.txtCustom.Size = new System.Drawing.Size(188, 20);
            this.txtCustom.TabIndex = 7;
            // 
            // lblCustom
            // 
            this.lblCustom.AutoSize = true;
            this.lblCustom.Location = new System.Drawing.Point(260, 83);
            this.lblCustom.Name = "lblCustom";
            this.lblCustom.Size = new System.Drawing.Size(95, 13);
            this.lblCustom.TabIndex = 6;
            this.lblCustom.Text = "Enter Folder Name";
            // 
            // drpFolder
            // 
            this.drpFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpFolder.Enabled = false;
            this.drpFolder.FormattingEnabled = true;
            this.drpFolder.Items.AddRange(new object[] {
            "Inbox",
            "Deleted Items",
            "Outbox",
            "Sent Items",
            "Calendar",
            "Contacts",
            "Drafts",
            "Journal",
            "Notes",
            "Tasks",
            "Custom(Enter Manually)"});
            this.drpFolder.Location = new System.Drawing.Point(368, 53);
            this.drpFolder.Name = "drpFolder";
            this.drpFolder.Size = new System.Drawing.Size(185, 21);
            this.drpFolder.TabIndex = 5;
            this.drpFolder.SelectedIndexChanged += new System.EventHandler(this.drpFolder_SelectedIndexChanged);
            // 
            // rdStandard
            // 
            this.rdStandard.AutoSize = true;
            this.rdStandard.Location = new System.Drawing.Point(352, 35);
            this.rdStandard.Name = "rdStandard";
            this.rdStandard.Size = new System.Drawing.Size(201, 17);
            this.rdStandard.TabIndex = 4;
            this.rdStandard.Text = "Select Standard Folder to be  merged";
            this.rdStandard.UseVisualStyleBackColor = true;
            this.rdStandard.CheckedChanged += new System.EventHandler(this.rdNewFolder_CheckedChanged);
            // 
            // rdInbox
            // 
            this.rdInbox.AutoSize = true;
            this.rdInbox.Location = new System.Drawing.Point(352, 9);
            this.rdInbox.Name = "rdInbox";
            this.rdInbox.Size = new System.Drawing.Size(108, 17);
            this.rdInbox.TabIndex = 3;
            this.rdInbox.Text = "Merge Only Inbox";
            this.rdInbox.UseVisualStyleBackColor = true;
            this.rdInbox.CheckedChanged += new System.EventHandler(this.rdNewFolder_CheckedChanged);
            // 
            // rdContacts
            // 
            this.rdContacts.AutoSize = true;
            this.rdContacts.Location = new System.Drawing.Point(6, 75);
            this.rdContacts.Name = "rdContacts";
            this.rdContacts.Size = new System.Drawing.Size(124, 17);
            this.rdContacts.TabIndex = 2;
            this.rdContacts.Text = "Merge Only Contacts";
            this.rdContacts.UseVisualStyleBackColor = true;
            this.rdContacts.CheckedChanged += new System.EventHandler(this.rdNewFolder_CheckedChanged);
            // 
            // rdSameFolder
            // 
            this.rdSameFolder.AutoSize = true;
            this.rdSameFolder.Location = new System.Drawing.Point(6, 46);
            this.rdSameFolder.Name = "rdSameFolder";
            this.rdSameFolder.Size = new System.Drawing.Size(191, 17);
            this.rdSameFolder.TabIndex = 1;
            this.rdSameFolder.Text = "Merge all contents  in similar folders";
            this.rdSameFolder.UseVisualStyleBackColor = true;
            this.rdSameFolder.CheckedChanged += new System.EventHandler(this.rdNewFolder_CheckedChanged);
            // 
            // rdNewFolder
            // 
            this.rdNewFolder.AutoSize = true;
            this.rdNewFolder.Checked = true;
            this.rdNewFolder.Location = new System.Drawing.Point(6, 17);
            this.rdNewFolder.Name = "rdNewFolder";
            this.rdNewFolder.Size = new System.Drawing.Size(234, 17);
            this.rdNewFolder.TabIndex = 0;
            this.rdNewFolder.TabStop = true;
            this.rdNewFolder.Text = "Merge  by creating new  folder for each PST";
            this.rdNewFolder.UseVisualStyleBackColor = true;
            this.rdNewFolder.CheckedChanged += new System.EventHandler(this.rdNewFolder_CheckedChanged);
            // 
            // chkDuplicate
            // 
            this.chkDuplicate.AutoSize = true;
            this.chkDuplicate.BackColor = System.Drawing.Color.Transparent;
            this.chkDuplicate.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDuplicate.Location = new System.Drawing.Point(20, 19);
            this.chkDuplicate.Name = "chkDuplicate";
            this.chkDuplicate.Size = new System.Drawing.Size(128, 20);
            this.chkDuplicate.TabIndex = 66;
            this.chkDuplicate.Text = "Remove Duplicates";
            this.chkDuplicate.UseVisualStyleBackColor = false;
            // 
            // chkDeleted
            // 
            this.chkDeleted.AutoSize = true;
            this.chkDeleted.BackColor = System.Drawing.Color.Transparent;
            this.chkDeleted.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDeleted.Location = new System.Drawing.Point(21, 44);
            this.chkDeleted.Name = "chkDeleted";
            this.chkDeleted.Size = new System.Drawing.Size(131, 20);
            this.chkDeleted.TabIndex = 67;
            this.chkDeleted.Text = "Skip Deleted Folder";
            this.chkDeleted.UseVisualStyleBackColor = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "pst files (*.pst)|*.pst";
            this.openFileDialog1.Multiselect = true;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnClear.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.Color.Black;
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClear.Location = new System.Drawing.Point(471, 116);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(105, 26);
            this.btnClear.TabIndex = 48;
            this.btnClear.Text = "Reset";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(1, 24);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(581, 74);
            this.pictureBox1.TabIndex = 68;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.chkDuplicate);
            this.groupBox1.Controls.Add(this.chkDeleted);
            this.groupBox1.Location = new System.Drawing.Point(12, 481);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(562, 68);
            this.groupBox1.TabIndex = 69;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Advance Option";
            // 
            // menuStrip1
            // 
            this.menuStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.menuToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(583, 25);
            this.menuStrip1.TabIndex = 70;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileToolStripMenuItem.ForeColor = System.Drawing.Color.Maroon;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(39, 21);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.ForeColor = System.Drawing.Color.Maroon;
            this.exitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exitToolStripMenuItem.Image")));
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(96, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // menuToolStripMenuItem
            // 
            this.menuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.buyNowToolStripMenuItem,
            this.supportToolStripMenuItem});
            this.menuToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuToolStripMenuItem.ForeColor = System.Drawing.Color.Maroon;
            this.menuToolStripMenuItem.Name = "menuToolStripMenuItem";
            this.menuToolStripMenuItem.Size = new System.Drawing.Size(53, 21);
            this.menuToolStripMenuItem.Text = "Menu";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.ForeColor = System.Drawing.Color.Maroon;
            this.aboutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aboutToolStripMenuItem.Image")));
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // buyNowToolStripMenuItem
            // 
            this.buyNowToolStripMenuItem.ForeColor = System.Drawing.Color.Maroon;
            this.buyNowToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("buyNowToolStripMenuItem.Image")));
            this.buyNowToolStripMenuItem.Name = "buyNowToolStripMenuItem";
            this.buyNowToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.buyNowToolStripMenuItem.Text = "Buy Now";
            this.buyNowToolStripMenuItem.Click += new System.EventHandler(this.buyNowToolStripMenuItem_Click);
            // 
            // supportToolStripMenuItem
            // 
            this.supportToolStripMenuItem.ForeColor = System.Drawing.Color.Maroon;
            this.supportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("supportToolStripMenuItem.Image")));
            this.supportToolStripMenuItem.Name = "supportToolStripMenuItem";
            this.supportToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.supportToolStripMenuItem.Text = "Support";
            this.supportToolStripMenuItem.Click += new System.EventHandler(this.supportToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(435, 585);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(143, 13);
            this.label1.TabIndex = 71;
            this.label1.Text = "License Info: - Demo Version";
            // 
            // button1
            // 
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(8, 579);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(138, 26);
            this.button1.TabIndex = 72;
            this.button1.Text = "Buy Now";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // MergePST
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(583, 613);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.lblSubMessage);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnMergeNow);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnTargetDirectory);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnBrowsePST);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MergePST";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bellano Merge PST Pro";
            this.Load += new System.EventHandler(this.MergePST_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnMergeNow;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnTargetDirectory;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnBrowsePST;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.Button btnStop;
        /// <summary>
        /// Source file list; SetListBox selects a row as each file is merged.
        /// </summary>
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblSubMessage;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Folder choice for Standard mode; drpFolder_SelectedIndexChanged and btnMergeNow_Click
        /// compare its Custom(Enter Manually) entry by exact text.
        /// </summary>
        private System.Windows.Forms.ComboBox drpFolder;
        private System.Windows.Forms.RadioButton rdStandard;
        private System.Windows.Forms.RadioButton rdInbox;
        private System.Windows.Forms.RadioButton rdContacts;
        private System.Windows.Forms.RadioButton rdSameFolder;
        private System.Windows.Forms.RadioButton rdNewFolder;
        private System.Windows.Forms.TextBox txtCustom;
        private System.Windows.Forms.Label lblCustom;
        /// <summary>
        /// Read from the worker thread by MergePST2 and MergePST3.
        /// </summary>
        private System.Windows.Forms.CheckBox chkDuplicate;
        /// <summary>
        /// Read from the worker thread by all three merge methods.
        /// </summary>
        private System.Windows.Forms.CheckBox chkDeleted;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem buyNowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supportToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;

        #endregion
    }
    #endregion
}
