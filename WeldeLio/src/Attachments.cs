/*
 * A Windows Forms window for managing a customer's attachments as a folder tree. Each entry is a
 * Data.Files record, and each is also a real file or directory under the startup path in
 * attachments\<UserId>\<folder path>. LoadAttachments refills the list view with the records of
 * one folder. The parentFolder and currentFolder stacks track navigation, and currentFolder.Peek()
 * is the folder that paths and new records use. Selecting an item sets attachmentsIndex and then
 * editIndex, and save, delete, open and drag-and-drop read the cached files array through them.
 * Scanning registers the form as a TWAIN message filter, and drag-and-drop copies or moves on a
 * worker thread while a modal copy dialog waits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Possible.UI.Forms;
using System.IO;
using WeldeLio.Data;
using WeldeLio.AppModules.Customer.Attachments;

using System.Threading;
using TwainLib;
using System.Collections;


namespace WeldeLio
{
    public partial class Attachments : Possible.UI.Forms.Form, IMessageFilter
    {
        /// <summary>
        /// Customer whose attachments are shown; -1 means none, and FileSave refuses to save while
        /// it is -1. It also names the per-customer directory attachments\&lt;UserId&gt;.
        /// </summary>
        public int UserId = -1;
        /// <summary>
        /// Index of the last selected list item. Every element of files gets one item, in order, so
        /// this is also an index into files; -1 until something is selected.
        /// </summary>
        int attachmentsIndex = -1;
        /// <summary>
        /// Copy of attachmentsIndex made by tsmiEdit_Click. LoadAttachments resets it to -1, so
        /// after each reload a new selection is needed before editing or btDelete act.
        /// </summary>
        int editIndex = -1;
        /// <summary>
        /// Source path of a file being added; when empty, FileSave treats the call as an edit of
        /// the selected record's title and description.
        /// </summary>
        string fileNamePath = "";
        /// <summary>
        /// Set only by the folder browser; FileSave tests it when choosing its folder branch.
        /// </summary>
        string folderNamePath = "";

        /// <summary>
        /// Values are cast to int and used as the list view ImageIndex, so their order must match
        /// the image list.
        /// </summary>
        public enum FileTypes { None, Text, Image, Archive, Execute, Directory }

        /// <summary>
        /// Both stacks start with -1 for the root. The top of currentFolder is the folder shown and
        /// the top of parentFolder is its parent; btDown pushes onto both and btUp pops.
        /// </summary>
        private Stack<int> parentFolder = new Stack<int>();
        private Stack<int> currentFolder = new Stack<int>();

        /// <summary>
        /// Records of the loaded folder; each list item's Name holds its index here as text, which
        /// DragNDropMove parses back.
        /// </summary>
        private Files[] files;


        TwainLib.Twain tw;
        /// <summary>
        /// True while the form is registered as a message filter, so the filter is added and
        /// removed only once per scan.
        /// </summary>
        Boolean msgfilter = false;

        /// <summary>
        /// Passing this.Handle to TWAIN forces the window handle to exist before the form is shown.
        /// The -1 pushes keep Peek valid at the root.
        /// </summary>
        public Attachments()
        {
            InitializeComponent();
            WeldeLio.Logging.Debug("[attachments] Initialize");

            tw = new TwainLib.Twain();
            tw.Init(this.Handle);
            WeldeLio.Logging.Debug("[attachments] Twain Initialize");
            parentFolder.Push(-1);
            currentFolder.Push(-1);
        }

        /// <summary>
        /// Callers push or pop the stacks before calling, because the path label and later file
        /// paths use currentFolder.Peek(), not folderId.
        /// </summary>
        public void LoadAttachments(int folderId)
        {
            WeldeLio.Logging.Debug("[attachments] Load files");
            editIndex = -1;

            lbPath.Text = WeldeLio.Data.Files.BuildDirectoryPath(currentFolder.Peek());
            lbPath.Refresh();

            // Up is possible only when the folder loaded is not the root.
            if(folderId == -1)
            {
                btUp.Enabled = false;
            }
            else
            {
                btUp.Enabled = true;
            }

            btDown.Enabled = false;
            
            // Records of this customer whose parent is folderId.
            files = Data.Files.FindByCustomerIdAndFolder(UserId, folderId);

            if (files != null && files.Length > 0)
            {
                lvFiles.Items.Clear();
                for (int i = 0; i < files.Length; i++)
                {
                    if (files[i].IsFolder == false)
                    {
                        ListViewItem lvi = new ListViewItem();
                        lvi.Text = files[i].Filename;
                        lvi.ToolTipText = files[i].Title + "\n" + files[i].Description;
                        lvi.ImageIndex = (int)GetFileType(files[i].Filename);
                        lvi.Name = i.ToString();
                        lvFiles.Items.Add(lvi);
                    }
                    else
                    {
                        ListViewItem lvi = new ListViewItem();
                        // Folders are told apart only by the [[ ]] around their name; their icon
                        // still comes from the extension check.
                        lvi.Text = "[[ " + files[i].Filename + " ]]";
                        lvi.ToolTipText = files[i].Title + "\n" + files[i].Description;
                        lvi.ImageIndex = (int)GetFileType(files[i].Filename);
                        lvi.Name = i.ToString();
                        lvFiles.Items.Add(lvi);
                    }
                }
            }
            else
            {
                // With no records the stale selection and pending source path are dropped too.
                lvFiles.Items.Clear();
                editIndex = -1;
                fileNamePath = "";
            }
        }

        /*
                    Button events
        */

        #region "Buttons Events"
        private void btOpenFolder_Click(object sender, EventArgs e)
        {
            // The chosen path is stored for FileSave, and the control named btOpen is disabled.
            FolderBrowserDialog fbd = new FolderBrowserDialog();

            if (fbd.ShowDialog() == DialogResult.OK)
            {
                tbPathFolder.Text = fbd.SelectedPath;
                folderNamePath = fbd.SelectedPath;
                ChangeButtonState("btOpen", false);
            }
        }

        #endregion

        /*
                    Other Functions
        */
        #region "Helpful functions"
        private void ChangeButtonState(string Name, bool state)
        {
            // Searches child controls recursively by name; the state changes only when exactly one
            // control matches, so a missing or duplicated name does nothing.
            Control[] c = this.Controls.Find(Name, true);

            if (c != null)
            {
                if (c.Length == 1)
                {
                    c[0].Enabled = state;
                }
            }
        }

        /// <summary>
        /// Shared with the worker threads: gSrc and gDest (and gFileS and gFileD below) are set
        /// before a thread starts and read by it.
        /// </summary>
        string gSrc = "";
        string gDest = "";

        /// <summary>
        /// Chooses one of three cases. A nonempty fileName adds a new record and copies the file
        /// into the current folder. An empty fileName with a selected file rewrites that record's
        /// title and description. A selected folder gets only its metadata rewritten.
        /// </summary>
        private void FileSave(string title, string desc, string fileName)
        {
            this.fileNamePath = fileName;
               
                if (UserId != -1 && title != "")
                {
                    // The file branch is tested first, so a given fileName creates a file even
                    // when a folder is selected.
                    if ((fileNamePath.Length > 0) || (editIndex != -1 && files[editIndex].IsFolder == false))
                    {
                        WeldeLio.Logging.Debug("[attachments] Saving file");
                        Files file = new Files();
                        file.CustomerId = UserId;
                        file.Description = desc;
                        file.Title = title;
                        file.IsFolder = false;
                        file.ParentFolderId = currentFolder.Peek();

                        if (fileNamePath.Length == 0)
                        {
                            file.Id = files[editIndex].Id;
                            file.Filename = files[editIndex].Filename;
                        }
                        else
                        {
                            // Keeps the last segment after either slash, e.g. C:\scans\a.pdf gives
                            // a.pdf, used both on disk and as the record name.
                            string[] fn = fileNamePath.Split('\\', '/');
                            gDest = fn[fn.Length-1];
                            
                            // CopyFile replaces any same-named file already in the current folder.
                            CopyFile(fileNamePath, gDest);

                            file.Filename = fn[fn.Length - 1];
                        }
                        file.Save();

                    }
                    else if ((folderNamePath.Length > 0) || (editIndex != -1 && files[editIndex].IsFolder == true))
                    {
                        WeldeLio.Logging.Debug("[attachments] Saving folder");
                        // Nothing is created here when only folderNamePath is set; the branch
                        // writes only for an existing selected folder.
                        if (editIndex != -1)
                        {
                            Files file = new Files();
                            file.Id = files[editIndex].Id;
                            file.Filename = files[editIndex].Filename;
                            file.CustomerId = UserId;
                            file.Description = desc;
                            file.Title = title;
                            file.IsFolder = true;
                            // The folder keeps its original parent; only title and description
                            // change.
                            file.ParentFolderId = files[editIndex].ParentFolderId;
                            file.Save();
                        }
                    }
                    // The reload resets editIndex, so a second save needs a new selection.
                    LoadAttachments(currentFolder.Peek());
                }
                else
                {
                    MessageBox.Show("Tytuł dokumentu nie może być pusty. Proszę nadać tytuł i spróbować zapisać dokument ponownie.");
                }
        }

        WeldeLio.Data.Files gFileS = null;
        WeldeLio.Data.Files gFileD = null;
        AttachmentCopyForm cf;

        /// <summary>
        /// Runs on the worker thread and then closes the copy dialog, which ends its ShowDialog in
        /// DragNDropMove; exceptions from Close are ignored.
        /// </summary>
        private void Thread_InternalCopyFile()
        {
            InternalCopyFile(gSrc, gDest,gFileS,gFileD);
            try
            {
                cf.Close();
            }
            catch { }
        }

        private void Thread_InternalCopyDirectory()
        {
            InternalMoveDirectory(gSrc, gDest, gFileS, gFileD);
            try
            {
                cf.Close();
            }
            catch { }
        }

        /// <summary>
        /// Moves the directory on disk first and reparents the record to destDir only after that;
        /// any exception ends the method silently, and the caller is not told.
        /// </summary>
        private void InternalMoveDirectory(string sourceDirPath, string descDirPath, Files srcDir, Files destDir)
        {
            try
            {
                Directory.Move(sourceDirPath, descDirPath);
                srcDir.ParentFolderId = destDir.Id;
                srcDir.Save();
            }
            catch { }
        }

        /// <summary>
        /// Copy, not move: a new record with the same name, title and description is saved under
        /// destDir. The file is then copied, overwriting any file at the target, and the source
        /// record stays.
        /// </summary>
        private void InternalCopyFile(string sourceFilePath, string descFilePath, Files srcFile, Files destDir)
        {
            Files file = new Files();
            file.Filename = srcFile.Filename;
            file.Description = srcFile.Description;
            file.Title = srcFile.Title;
            file.IsFolder = false;
            file.CustomerId = UserId;
            file.ParentFolderId = destDir.Id;
            file.Save();

            File.Copy(sourceFilePath, descFilePath, true);
        }

        /// <summary>
        /// Makes sure attachments and attachments\&lt;UserId&gt; exist, then deletes any file at
        /// the target and copies source there. Subfolders below the customer directory are not
        /// created here.
        /// </summary>
        private void CopyFile(string source, string dest)
        {
            WeldeLio.Logging.Debug("[attachments] Coping file");
            if (!Directory.Exists(Application.StartupPath + "\\attachments"))
            {
                Directory.CreateDirectory(Application.StartupPath + "\\attachments");
            }

            if (!Directory.Exists(Application.StartupPath + "\\attachments\\" + UserId.ToString()))
            {
                Directory.CreateDirectory(Application.StartupPath + "\\attachments\\" + UserId.ToString());
            }

            string _destPath = Application.StartupPath + "\\attachments\\" + UserId.ToString() + WeldeLio.Data.Files.BuildDirectoryPath(currentFolder.Peek()) + "\\" + dest;

            if (File.Exists(_destPath))
            {
                File.Delete(_destPath);
            }

            File.Copy(source, _destPath);
        }
        #endregion

        private void lvFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selection sets both attachmentsIndex and, via tsmiEdit_Click, editIndex; clearing
            // the selection leaves both unchanged.
            Cursor = Cursors.Hand;
            if (lvFiles.SelectedItems.Count > 0)
            {
                attachmentsIndex = lvFiles.SelectedItems[0].Index;
                tsmiEdit_Click(null, null);
            }
        }

        /// <summary>
        /// Compares the text after the last dot, case-sensitively. scan.jpg gives Image, REPORT.PDF
        /// gives None, and a name without a dot is compared whole.
        /// </summary>
        private FileTypes GetFileType(string filename)
        {
            string[] ext = filename.Split(new char[1] { '.' });

            switch (ext[ext.Length - 1])
            {
                case "txt":
                case "doc":
                case "pdf":
                    return FileTypes.Text;
                case "gif":
                case "jpg":
                case "jpeg":
                case "bmp":
                case "png":
                    return FileTypes.Image;
                case "zip":
                case "rar":
                case "ace":
                    return FileTypes.Archive;
                case "exe":
                    return FileTypes.Execute;
            }

            return FileTypes.None;
        }

        private void tsmiEdit_Click(object sender, EventArgs e)
        {
            if (attachmentsIndex != -1)
            {
                editIndex = attachmentsIndex;

            }
        }

        /// <summary>
        /// In the first branch the parent is the root, so the root is loaded and currentFolder is
        /// popped unless already at the root. The parent stack is not popped here, which keeps its
        /// root entry. Example: opening top-level folder 5 leaves parent [-1,-1] and current
        /// [-1,5]; Up then loads -1 and leaves current [-1].
        /// </summary>
        private void btUp_Click(object sender, EventArgs e)
        {
            int folderId;

            if (parentFolder.Peek() == -1)
            {
                folderId = parentFolder.Peek();

                if (currentFolder.Peek() != -1) { currentFolder.Pop(); }
            }
            else
            {
                folderId = parentFolder.Pop();
                currentFolder.Pop();
            }

            LoadAttachments(folderId);
        }

        /// <summary>
        /// Acts only when the selected record is a folder; its parent and id are pushed before
        /// loading, so LoadAttachments sees the new current folder.
        /// </summary>
        private void btDown_Click(object sender, EventArgs e)
        {
            if (files[attachmentsIndex].IsFolder == true)
            {
                parentFolder.Push(files[attachmentsIndex].ParentFolderId);
                currentFolder.Push(files[attachmentsIndex].Id);

                LoadAttachments(files[attachmentsIndex].Id);
            }
        }

        /// <summary>
        /// Deletes the selected entry from disk, a file or a whole directory tree, under the
        /// current folder path. The disk step is skipped when that directory is missing, but the
        /// record is deleted either way.
        /// </summary>
        private void btDelete_Click(object sender, EventArgs e)
        {
            if (editIndex != -1)
            {
                if (MessageBox.Show(WeldeLio.Properties.Resources.AttachmentsDeleteConfirmation,
                  "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    string directoryPath = Application.StartupPath + "\\attachments\\" + UserId.ToString() + WeldeLio.Data.Files.BuildDirectoryPath(currentFolder.Peek());

                    if (Directory.Exists(directoryPath))
                    {
                        if (files[editIndex].IsFolder == false)
                        {
                            if (File.Exists(directoryPath + "\\" + files[editIndex].Filename))
                            {
                                File.Delete(directoryPath + "\\" + files[editIndex].Filename);
                            }
                        }
                        else
                        {
                            if (Directory.Exists(directoryPath + "\\" + files[editIndex].Filename))
                            {
                                Directory.Delete(directoryPath + "\\" + files[editIndex].Filename, true);
                            }
                        }
                    }

                    files[editIndex].Delete();
                    LoadAttachments(currentFolder.Peek());
                }
            }
        }

        /// <summary>
        /// Deletes only the record of the selected item; the file or directory on disk is left.
        /// </summary>
        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            if (attachmentsIndex != -1)
            {
                if (MessageBox.Show(WeldeLio.Properties.Resources.AttachmentsDeleteConfirmation,
                  "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    files[attachmentsIndex].Delete();
                    LoadAttachments(currentFolder.Peek());
                }
            }
        }

        #region menuRightClick
        private void tsmiOpen_Click(object sender, EventArgs e)
        {
            OpenFile();
        }
        #endregion

        /// <summary>
        /// Folders open as navigation, files open through OpenFile.
        /// </summary>
        private void lvFiles_DoubleClick(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
            if (attachmentsIndex != -1)
            {
                if (files[attachmentsIndex].IsFolder == true)
                {
                    btDown_Click(null, null);
                }
                else
                {
                    OpenFile();
                }
            }
        }

        /// <summary>
        /// Builds the path from the record's customer, the current folder and the filename, and
        /// opens it through the shell. Missing files and failures to launch each show a message.
        /// </summary>
        void OpenFile()
            {    
            if (attachmentsIndex != -1)
            {

                if (File.Exists(Application.StartupPath + "\\attachments\\" +
                     files[attachmentsIndex].CustomerId.ToString() + "\\" +
                     WeldeLio.Data.Files.BuildDirectoryPath(currentFolder.Peek()) + "\\" +
                     files[attachmentsIndex].Filename))
                {
                    try
                    {
                        System.Diagnostics.Process.Start(Application.StartupPath + "\\attachments\\" +
                         files[attachmentsIndex].CustomerId.ToString() + "\\" +
                         WeldeLio.Data.Files.BuildDirectoryPath(currentFolder.Peek()) + "\\" +
                         files[attachmentsIndex].Filename);
                    }
                    catch
                    {
                        MessageBox.Show("Nie można skojarzyć pliku z aplikacją do jego obsługi.");
                    }
                }
                else
                {
                    MessageBox.Show(WeldeLio.Properties.Resources.FileNotExist,
                        "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// FileSave runs whatever the AddFile dialog returns; an empty title there ends in the
        /// warning message.
        /// </summary>
        private void btNew_Click_1(object sender, EventArgs e)
            {
            WeldeLio.Logging.Debug("[attachments] New file");

            AddFile af = new AddFile();
            af.ShowDialog();

            FileSave(af.title, af.desc, af.fileName);
        }

        /// <summary>
        /// Registers the form as message filter once and disables it during Acquire; TWAIN replies
        /// then arrive through PreFilterMessage.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (!msgfilter)
            {
                this.Enabled = false;
                msgfilter = true;
                Application.AddMessageFilter(this);
            }
            tw.Acquire();
            Activate();
            this.Enabled = true;
        }


        /// <summary>
        /// Counts Null TWAIN commands; after more than 100 the scan is ended and the source closed.
        /// </summary>
        int counter = 0;

        /// <summary>
        /// Resets counter and opens TWAIN's source selection.
        /// </summary>
        private void btChooseSource_Click(object sender, EventArgs e)
        {
            counter = 0;
            tw.Select();
        }

        #region "Scan image"
        /// <summary>
        /// Returning false lets non-TWAIN messages, and the Null case, go on to normal processing;
        /// the other TWAIN commands are consumed by returning true.
        /// </summary>
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            TwainCommand cmd = tw.PassMessage(ref m);
            if (cmd == TwainCommand.Not)
                return false;
            switch (cmd)
            {
                case TwainCommand.Null:
                    {
                        counter++;
                        if (counter > 100)
                        {
                            EndingScan();
                            tw.CloseSrc();
                        }
                        return false;
                    }
                case TwainCommand.TransferReady:
                    {
                        // Pictures are taken before the source is closed. Each is shown in
                        // ScanShow for this customer and current folder, and the list is reloaded
                        // after each dialog.
                        ArrayList pics = tw.TransferPictures();
                        EndingScan();
                        tw.CloseSrc();
                        for (int j = 0; j < pics.Count; j++)
                        {
                            IntPtr img = (IntPtr)pics[j];
                            ScanShow window = new ScanShow(img, UserId, currentFolder.Peek());
                            window.ShowDialog();
                            LoadAttachments(currentFolder.Peek());
                        }
                        break;
                    }
                case TwainCommand.CloseRequest:
                    {
                        EndingScan();
                        tw.CloseSrc();
                        break;
                    }
                case TwainCommand.CloseOk:
                    {
                        EndingScan();
                        tw.CloseSrc();
                        break;
                    }
                case TwainCommand.DeviceEvent:
                    {
                        break;
                    }
            }
            return true;
        }

        /// <summary>
        /// Guarded by msgfilter, so repeated calls from several commands remove the filter only
        /// once.
        /// </summary>
        private void EndingScan()
        {
            if (msgfilter)
            {
                Application.RemoveMessageFilter(this);
                msgfilter = false;
                this.Enabled = true;
                this.Activate();
            }
        }

#endregion

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Creates the directory under the current folder first and then a record with empty title
        /// and description. An existing directory of that name shows a message and adds nothing.
        /// </summary>
        private void tsmiNewFolder_Click(object sender, EventArgs e)
        {
            AttachmentFolderName af = new AttachmentFolderName();
            if (af.ShowDialog() == DialogResult.OK)
            {
                if (!Directory.Exists(Application.StartupPath + "\\attachments\\" +
                  UserId.ToString() + "\\" +
                  WeldeLio.Data.Files.BuildDirectoryPath(currentFolder.Peek()) + "\\" +
                  af.FolderName))
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\attachments\\" +
                      UserId.ToString() + "\\" +
                      WeldeLio.Data.Files.BuildDirectoryPath(currentFolder.Peek()) + "\\" +
                      af.FolderName);

                    {
                        WeldeLio.Data.Files f = new Data.Files();
                        f.Filename = af.FolderName;
                        f.CustomerId = UserId;
                        f.IsFolder = true;
                        f.ParentFolderId = currentFolder.Peek();
                        f.Title = "";
                        f.Description = "";
                        f.Save();
                    }

                    LoadAttachments(currentFolder.Peek());
                }
                else
                {
                    MessageBox.Show("Taki katalog już istnieje.");
                }
            }
        }

        #region DND
        /// <summary>
        /// dnd is the item under the mouse at a single-click press; src and dest are filled on
        /// release over another item.
        /// </summary>
        ListViewItem dnd = null;
        ListViewItem src = null;
        ListViewItem dest = null;

        private void lvFiles_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Clicks == 1)
            {
                dnd = lvFiles.GetItemAt(e.X, e.Y);
            }
        }

        private void lvFiles_MouseMove(object sender, MouseEventArgs e)
        {
            if (dnd != null) { Cursor = Cursors.Cross; }
            else { Cursor = Cursors.Hand; }
        }

        /// <summary>
        /// Acts only when the drop target is a folder: a file is copied, leaving the original, and
        /// a folder is moved. Source paths use the source's parent folder and target paths the
        /// destination folder's id.
        /// </summary>
        private void DragNDropMove()
        {
            int s = int.Parse(src.Name);
            int d = int.Parse(dest.Name);

            #region zmienne
            Files srcFile = files[s];
            Files destFile = files[d];
            #endregion

            if (destFile.IsFolder)
            {
                //
                // Przegrywanie pliku do katalogu
                //
                
                if (srcFile.IsFolder == false)
                {
                    if (MessageBox.Show("Czy na pewno chcesz skopiować zaznaczony plik?", "Kopiuj plik", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        gSrc = Application.StartupPath + "\\attachments\\" + UserId.ToString()
                                                  + "\\" + WeldeLio.Data.Files.BuildDirectoryPath(srcFile.ParentFolderId)
                                                  + "\\" + srcFile.Filename;
                        gDest = Application.StartupPath + "\\attachments\\" + UserId.ToString() +
                                               "\\" + WeldeLio.Data.Files.BuildDirectoryPath(destFile.Id)
                                               + "\\" + srcFile.Filename;
                        gFileD = destFile;
                        gFileS = srcFile;
                        // The thread starts before ShowDialog, whose modal loop waits until the
                        // worker closes cf; an Abort result aborts the thread.
                        Thread t = new Thread(new ThreadStart(Thread_InternalCopyFile));
                        cf = new AttachmentCopyForm();
                        t.Start();

                        if (cf.ShowDialog() == DialogResult.Abort)
                        {
                            try
                            {
                                t.Abort();
                            }
                            catch { }
                        }

                        // Reloads the current folder, since a new record or a moved folder changes
                        // what it holds.
                        LoadAttachments(currentFolder.Peek());
                    }
                }
                else
                {
                    if (MessageBox.Show("Czy na pewno chcesz przenieść zaznaczony katalog?", "Przenieś katalog", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        gSrc = Application.StartupPath + "\\attachments\\" + UserId.ToString()
                                                  + "\\" + WeldeLio.Data.Files.BuildDirectoryPath(srcFile.ParentFolderId)
                                                  + "\\" + srcFile.Filename;
                        gDest = Application.StartupPath + "\\attachments\\" + UserId.ToString() +
                                               "\\" + WeldeLio.Data.Files.BuildDirectoryPath(destFile.Id)
                                               + "\\" + srcFile.Filename;
                        gFileD = destFile;
                        gFileS = srcFile;
                        Thread t = new Thread(new ThreadStart(Thread_InternalCopyDirectory));
                        cf = new AttachmentCopyForm();
                        t.Start();

                        if (cf.ShowDialog() == DialogResult.Abort)
                        {
                            try
                            {
                                t.Abort();
                            }
                            catch { }
                        }

                        LoadAttachments(currentFolder.Peek());
                    }
                }
            }
        }

        /// <summary>
        /// A drop on a different item starts the transfer; a release on the same item clears dnd. A
        /// release over empty space leaves dnd set until the next press.
        /// </summary>
        private void lvFiles_MouseUp(object sender, MouseEventArgs e)
        {
            if (dnd != null)
            {
                ListViewItem item = lvFiles.GetItemAt(e.X, e.Y);

                if (item != null)
                {
                    if ((item != dnd) && (item.Index != dnd.Index))
                    {
                        src = dnd;
                        dest = item;

                        DragNDropMove();

                        dnd = null;
                        item = null;
                    }
                    else
                    {
                        dnd = null;
                    }
                }
            }

            Cursor = Cursors.Hand;
        }
        #endregion
    }
}
