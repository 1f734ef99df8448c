/*
 * Recovers files whose first 4096 bytes were XORed with one fixed 4096-byte key and whose names
 * were given a "locked-" prefix and a five-character ".XXXX" suffix. The key comes either from
 * StandardFiles, configured through config.xml beside the executable, or from XORing the first
 * block of a user-chosen locked file with its original. A single file is decrypted on the GUI
 * thread. A folder is handed to UnlockFolder on a new thread, which sends rows back in batches
 * through Invoke to AddFileEntry and ends with UnlockFinished. The path fields, validity flags,
 * standardFileResult and the unlocking flag together decide when the two unlock buttons are
 * enabled.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Reflection;

namespace UnlockFiles_2012_04_26
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// AddFileEntry shows Unknown as an empty cell, ErrorDecryptedFileAlreadyExists as
        /// localized text, and every other member by its enum name, so renaming a member changes
        /// what the user sees.
        /// </summary>
        public enum FileType
        {
            /// <summary>
            /// Error and ErrorDecryptedFileAlreadyExists are pseudo types that report a failure;
            /// they are not recognized formats.
            /// </summary>
            Error,
            ErrorDecryptedFileAlreadyExists,
            Unknown,
            Executable,
            Bitmap,
            Jpeg,
            Png,
            DocfileOrMSI,
            ZipOrJarOrDocx,
            Rar,
            SevenZip,
            PDF,
            MP3
        }

        /// <summary>
        /// One row of the result list: the destination path and the type detected in the decrypted
        /// content.
        /// </summary>
        private class EntryData
        {
            public string Path;
            public FileType FileContentType;

            public EntryData(string path, FileType fileContentType)
            {
                Path = path;
                FileContentType = fileContentType;
            }
        }

        /// <summary>
        /// Bundles the root folder and key, because Thread.Start passes only a single object to
        /// UnlockFolder.
        /// </summary>
        private class UnlockContext
        {
            public String RootPath;
            public byte[] XorKey;

            public UnlockContext(String rootpath, byte[] xorkey)
            {
                RootPath = rootpath;
                XorKey = xorkey;
            }
        }

        /// <summary>
        /// Written by the TextChanged handlers from the text box contents, and read again by
        /// GetKeyFromOrigLockedPair when an unlock starts.
        /// </summary>
        public string originalPath;
        public string lockedPath;
        public bool originalPathValid;
        public bool lockedPathValid;
        /// <summary>
        /// Non-null means a key was found from a known standard file, so no original file is
        /// needed; lockedFileTextBox_TextChanged sets it back to null when a different locked file
        /// is chosen.
        /// </summary>
        public StandardFileResult standardFileResult;

        public MainForm()
        {
            InitializeComponent();

			// Localized texts replace the captions set by InitializeComponent, so this must run
			// after it.
			this.descriptionLabel.Text = strings.Description;
			this.browseOriginalButton.Text = strings.Browse;
			this.browseLockedButton.Text = strings.Browse;
			this.lockedFileLabel.Text = strings.LockedFile;
			this.originalFileLabel.Text = strings.OriginalFile;
            this.unlockSingleFileButton.Text = strings.UnlockSingleFileButton;
            this.unlockFolderButton.Text = strings.UnlockFolderButton;
            this.pathColumnHeader.Text = strings.Path;
            this.recFormatColumnHeader.Text = strings.RecognizedFormat;
            this.decryptedFilesLabel.Text = strings.DecryptedFiles;
            this.progressLabel.Text = strings.Progress;

            // Replaces the wide placeholder count that the designer uses to size the label.
            decryptedFileCountLabel.Text = "0";
            // The directory is cut from the assembly location, e.g. "C:\Tools\Unlock.exe" has its
            // last separator at index 8 and becomes "C:\Tools\"; when no separator is found (-1)
            // or it sits at index 0 or 1, a separator is appended to the whole string instead.
            String executablePath = Assembly.GetExecutingAssembly().Location;
            int lastPathDelimiterPos = executablePath.LastIndexOfAny(new char[] {Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar});
            if (lastPathDelimiterPos <= 1) executablePath += Path.DirectorySeparatorChar;
            else executablePath = executablePath.Substring(0, lastPathDelimiterPos + 1);
            String configFilePath = executablePath + "config.xml";
            StandardFiles standardFiles;
            // When config.xml is missing, a default set is built and written out, so later starts
            // read the same file.
            if (File.Exists(configFilePath))
            {
                standardFiles = StandardFiles.Deserialize(configFilePath);
            }
            else
            {
                standardFiles = new StandardFiles(true);
                standardFiles.Serialize(configFilePath);
            }
            // Setting the two texts below fires both TextChanged handlers, so the buttons are
            // enabled only afterwards to override whatever those handlers decided.
            standardFileResult = standardFiles.GetKeyFromStandardFile();
            if (standardFileResult != null)
            {
                lockedFileTextBox.Text = standardFileResult.LockedFile;
                origFileTextBox.Text = strings.KnownStandardFile;
                origFileTextBox.Enabled = false;
                browseOriginalButton.Enabled = false;
                // With standardFileResult, we do not have to wait until the selection change events set this according to input validity
                unlockSingleFileButton.Enabled = true;
                unlockFolderButton.Enabled = true;
            }
            else
            {
                // No TextChanged event has fired yet for the empty boxes, so they are marked
                // invalid here by hand.
                origFileTextBox.BackColor = Color.LightSalmon;
                lockedFileTextBox.BackColor = Color.LightSalmon;
            }
        }

        // Tests validity of selected original file and sets appropriate property for validity flag
        private void origFileTextBox_TextChanged(object sender, EventArgs e)
        {            
            // Returning early leaves originalPath and originalPathValid unchanged while
            // placeholder text is shown.
            if (origFileTextBox.Text.StartsWith("<<<")) return; // Ignore standard file placeholder
            originalPath = origFileTextBox.Text;
            if (!File.Exists(originalPath))
            {
                origFileTextBox.BackColor = Color.LightSalmon;
                originalPathValid = false;
                unlockSingleFileButton.Enabled = false;
                unlockFolderButton.Enabled = false;
            }
            else
            {
                origFileTextBox.BackColor = SystemColors.Window;
                originalPathValid = true;
                // Both buttons need the other input ready as well, and stay off while a folder
                // unlock is running.
                if ((lockedPathValid || standardFileResult != null) && !unlocking)
                {
                    unlockSingleFileButton.Enabled = true;
                    unlockFolderButton.Enabled = true;
                }
            }
        }

        // Tests validity of selected locked file and sets appropriate property for validity flag
        private void lockedFileTextBox_TextChanged(object sender, EventArgs e)
        {
            lockedPath = lockedFileTextBox.Text;
            if (!File.Exists(lockedPath))
            {
                lockedFileTextBox.BackColor = Color.LightSalmon;
                lockedPathValid = false;
                unlockSingleFileButton.Enabled = false;
                unlockFolderButton.Enabled = false;
            }
            else
            {
                lockedFileTextBox.BackColor = SystemColors.Window;
                lockedPathValid = true;
                // A standard-file key makes the original file unnecessary.
                if ((originalPathValid || standardFileResult != null) && !unlocking)
                {
                    unlockSingleFileButton.Enabled = true;
                    unlockFolderButton.Enabled = true;
                }

                // Choosing another locked file drops the standard-file key. Clearing the original
                // box fires origFileTextBox_TextChanged with "", which fails File.Exists and
                // disables the buttons that were just enabled above, so the user must now pick an
                // original.
                if (standardFileResult != null && lockedPath != standardFileResult.LockedFile)
                {
                    standardFileResult = null;
                    origFileTextBox.Text = "";
                    origFileTextBox.Enabled = true;
                    browseOriginalButton.Enabled = true;
                    origFileTextBox.BackColor = Color.LightSalmon;
                }
            }
        }

        // Showes browse dialog and sets result as textbox content for original file
        private void browseOriginalButton_Click(object sender, EventArgs e)
        {
            // Assigning the chosen name to Text fires origFileTextBox_TextChanged, which does the
            // validation.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = strings.SelectOriginalFile;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                origFileTextBox.Text = dlg.FileName;
            }
        }

        // Showes browse dialog and sets result as textbox content for locked file
        private void browseLockedButton_Click(object sender, EventArgs e)
        {
            // As with the original file, setting Text triggers validation in
            // lockedFileTextBox_TextChanged.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = strings.SelectLockedFile;
            dlg.Filter = strings.UnlockSingleFileFilter;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                lockedFileTextBox.Text = dlg.FileName;
            }
        }

        // This method knows about the encryption scheme. It extracts the encryption key from the decrypted file and compares the
        // materialized decrypted file to the given original file
        private byte[] ExtractXORKeyAndCompareRestOfFile(String originalFile, String lockedFile)
        {
            // The key is original XOR locked for each of the first 4096 bytes, e.g. original 0x41
            // and locked 0x6C give 0x2D. Every later byte must match exactly, which confirms the
            // two files belong together. Short reads and unequal lengths return null without a
            // message; the other failures show one.
            byte[] xorKey = null;
            try
            {
                using (FileStream originalStream = File.OpenRead(originalFile))
                using (FileStream lockedStream = File.OpenRead(lockedFile))
                {
                    byte[] originalBuf = new byte[0x1000];
                    byte[] lockedBuf = new byte[0x1000];
                    int originalBytesRead = originalStream.Read(originalBuf, 0, 0x1000);
                    int lockedBytesRead = lockedStream.Read(lockedBuf, 0, 0x1000);
                    // Only a full first block of both files gives a complete key; the caller has
                    // already required a length of at least 4096.
                    if (originalBytesRead != 0x1000 || lockedBytesRead != originalBytesRead) return null;

                    xorKey = new byte[0x1000];
                    bool firstBlockIsIdentical = true;
                    for (int i = 0; i < 0x1000; i++)
                    {
                        xorKey[i] = (byte)(originalBuf[i] ^ lockedBuf[i]);
                        if (xorKey[i] != 0) firstBlockIsIdentical = false;
                    }
                    // When the first blocks are equal the XOR yields no usable key, so another
                    // pair is requested.
                    if (firstBlockIsIdentical)
                    {
                        MessageBox.Show(strings.SelectOtherPairSameFirst4kb, strings.SelectOtherPairSameFirst4kbTitle);
                        return null;
                    }

                    while (true)
                    {
                        // Both streams advance in step, so each block compares the same offsets of
                        // the two files.
                        originalBytesRead = originalStream.Read(originalBuf, 0, 0x1000);
                        lockedBytesRead = lockedStream.Read(lockedBuf, 0, 0x1000);
                        // Streams ending at different points mean the files differ in length.
                        if (originalBytesRead != lockedBytesRead) return null;
                        if (originalBytesRead == 0) break; // end of both files

                        for (int i = 0; i < originalBytesRead; i++)
                        {
                            if (originalBuf[i] != lockedBuf[i])
                            {
                                MessageBox.Show(strings.OriginalFileDoesNotMatch, strings.OriginalFileDoesNotMatchTitle);
                                return null;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Covers failures to open or read either file, such as missing access rights or a
                // file in use.
                MessageBox.Show(strings.UnableToReadOriginalLockedPair,strings.UnableToReadOriginalLockedPairTitle);
                return null;
            }

            return xorKey;
        }

        // Extracts the XOR key we use to decrypt the files, given both a locked file as well as its original version.
        // Returns null and displays an appropriate message box if any of the checks failed
        private byte[] GetKeyFromOrigLockedPair() 
        {
            // File existence has already been tested on textboxes, but the user could have deleted the files since then.
            // So, test again.
            if (!File.Exists(originalPath))
            {
                MessageBox.Show(strings.OriginalFileNotSet, strings.OriginalFileNotSetTitle);
                return null;
            }
            if (!File.Exists(lockedPath))
            {
                MessageBox.Show(strings.LockedFileNotSet, strings.LockedFileNotSetTitle);
                return null;
            }

            // The 4096-byte minimum matches the size of the first block that
            // ExtractXORKeyAndCompareRestOfFile reads.
            long originalFilelength = new FileInfo(originalPath).Length;
            if (originalFilelength < 0x1000)
            {
                MessageBox.Show(strings.OriginalFileLengthTooShort, strings.OriginalFileLengthTooShortTitle);
                return null;
            }
            // Encryption leaves the length unchanged, so a pair of different lengths cannot match.
            if (originalFilelength != new FileInfo(lockedPath).Length)
            {
                MessageBox.Show(strings.OriginalFileDoesNotMatch, strings.OriginalFileDoesNotMatchTitle);
                return null;
            }

            return ExtractXORKeyAndCompareRestOfFile(originalPath, lockedPath);
        }

        // Detects the file type by the magic bytes at the start of the decrypted content.
        private FileType DetectFileTypeByContent(byte[] buf)
        {
            // The first signature that matches wins. buf is always 4096 bytes long, and bytes past
            // the end of a short file stay zero, so the indexing cannot go out of range. JPEG is
            // recognized only with the JFIF marker at offsets 6 to 9.
            if (buf[0] == 'M' && buf[1] == 'Z') return FileType.Executable;
            if (buf[0] == 'B' && buf[1] == 'M') return FileType.Bitmap;
            if (buf[0] == 0xff && buf[1] == 0xd8 && buf[2] == 0xff && buf[3] == 0xE0 &&
                buf[6] == 'J' && buf[7] == 'F' && buf[8] == 'I' && buf[9] == 'F') return FileType.Jpeg;
            if (buf[0] == 0x89 && buf[1] == 'P' && buf[2] == 'N' && buf[3] == 'G') return FileType.Png;
            if (buf[0] == 0xd0 && buf[1] == 0xcf && buf[2] == 0x11 && buf[3] == 0xe0) return FileType.DocfileOrMSI;
            if (buf[0] == 'P' && buf[1] == 'K') return FileType.ZipOrJarOrDocx;
            if (buf[0] == 'R' && buf[1] == 'a' && buf[2] == 'r' && buf[3] == '!') return FileType.Rar;
            if (buf[0] == '7' && buf[1] == 'z') return FileType.SevenZip;
            if (buf[0] == '%' && buf[1] == 'P' && buf[2] == 'D' && buf[3] == 'F') return FileType.PDF;
            if (buf[0] == 'I' && buf[1] == 'D' && buf[2] == '3') return FileType.MP3;            
            return FileType.Unknown;
        }

        // Decrypts the specified file: The first 4 kb of the source are XOR-encrypted, the rest is copied unchanged; the destination file
        // is named according to the caller's decision.
        private FileType DecryptFile(String srcfilename, String destfilename, byte[] xorkey)
        {
            // Starts as Error so that an early failure reports no format.
            FileType ft = FileType.Error;
            try
            {
                // The destination is created before anything is read, so it exists even when the
                // source turns out to be empty.
                using (FileStream srcstream = File.OpenRead(srcfilename))
                using (FileStream destStream = File.Create(destfilename))
                {
                    byte[] buf = new byte[0x1000];
                    int bytesread = srcstream.Read(buf, 0, 0x1000);
                    // An empty source gives Unknown, which shows as an empty type cell in the
                    // list.
                    if (bytesread <= 0)
                    {
                        Debug.WriteLine("Error or zero size file detected in DecryptFile: " + srcfilename);
                        return FileType.Unknown; // error or zero size file
                    }
                    // Only the bytes actually read are XORed, and xorkey must hold at least that
                    // many bytes.
                    for (int i = 0; i < bytesread; i++) buf[i] ^= xorkey[i];
                    destStream.Write(buf, 0, bytesread);
                    // The type is detected from the decrypted first block; the bytes copied
                    // afterwards do not affect it.
                    ft = DetectFileTypeByContent(buf);
                    while (true)
                    {
                        // Everything after the first block was never encrypted and is copied
                        // unchanged.
                        bytesread = srcstream.Read(buf, 0, 0x1000);
                        if (bytesread == 0) break;
                        destStream.Write(buf, 0, bytesread);
                    }
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine("Exception thrown by DecryptFile: File " + destfilename + ", Exception " + e.Message);
                return FileType.Error;
            }
            return ft;
        }

        // A simple wrapper called from background thread fo allow single-threaded operation of GUI thread.
        // A delegate to this function is invoked periodically to add new files to the progress list.
        private delegate void DelegateAddFileEntry(EntryData[] entries);
        /// <summary>
        /// Runs on the GUI thread, called directly for a single file and through Invoke from
        /// UnlockFolder. The count label shows the total number of rows, which UnlockFinished later
        /// reads.
        /// </summary>
        private void AddFileEntry(EntryData[] entries)
        {
            // BeginUpdate and EndUpdate keep the list from redrawing once per added row.
            filesListView.BeginUpdate();
            foreach (EntryData entry in entries)
            {
                // The last batch from UnlockFolder is only partly filled, so its empty slots are
                // skipped.
                if (entry == null) continue;
                string type;
                if (entry.FileContentType == FileType.Unknown) type = "";
                else if (entry.FileContentType == FileType.ErrorDecryptedFileAlreadyExists) type = strings.DecryptedFileAlreadyExists;
                else type = entry.FileContentType.ToString();
                filesListView.Items.Add(new ListViewItem(new string[] {entry.Path, type}));
            }
            filesListView.EndUpdate();
            decryptedFileCountLabel.Text = filesListView.Items.Count.ToString();
        }

        // Handles unlocking of a single file.
        private void unlockSingleFileButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = strings.UnlockSingleFile;
            dlg.Filter = strings.UnlockSingleFileFilter;
            // The file is chosen before the key is built, so cancelling never triggers key
            // messages.
            if (dlg.ShowDialog() != DialogResult.OK) return;

            byte[] xorkey;
            // A standard-file key takes priority; otherwise the key is recomputed from the current
            // pair on every click.
            if (standardFileResult != null) xorkey = standardFileResult.XORKey; else xorkey = GetKeyFromOrigLockedPair();
            if (xorkey == null) return;

            // The list and counter are reset only once a key exists, so a failed key check keeps
            // the previous results.
            filesListView.Items.Clear();
            decryptedFileCountLabel.Text = "0";

            // Automatic selection of output filename according to input, in the directory of the input file.
            String path = Path.GetDirectoryName(dlg.FileName);
            // StartsWith("locked-") guarantees at least 7 characters, so the index Length - 5
            // below is valid. For example, "locked-report.pdf.abcd" (22 characters) gives
            // Substring(7, 10) = "report.pdf"; any other name gets ".decrypted" appended.
            String file = Path.GetFileName(dlg.FileName);
            String destfile;
            // File starts with 'locked-' and file name ends in .XXXX', where X may be any character
            if (file.StartsWith("locked-") && file[file.Length - 5] == '.') 
            {
                // e.g. C:\Documents and Settings\Administrator\locked-Desktop.ini -> C:\Documents and Settings\Administrator\Desktop.ini
                destfile = path + Path.DirectorySeparatorChar + file.Substring(7, file.Length - 7 - 5);
            }
            else
            {
                destfile = path + Path.DirectorySeparatorChar + file + ".decrypted";
            }

            // An existing file is never overwritten; the user is told and nothing is written.
            if (File.Exists(destfile))
            {
				MessageBox.Show(String.Format(strings.SingleFileDest_0_AlreadyExists, destfile), strings.SingleFileDestAlreadyExistsTitle);
                return;
            }

            FileType fileType = DecryptFile(dlg.FileName, destfile, xorkey);
            AddFileEntry(new EntryData[] { new EntryData(destfile, fileType) });
            // The work is already done when this line runs, so the bar jumps straight to full.
            unlockProgressBar.Value = 100;
        }

        // Called via delegate after background thread has ended processing
        private delegate void DelegateUnlockFinished();
        /// <summary>
        /// Runs on the GUI thread after the final batch has been added, so the counter is final.
        /// The buttons are enabled again without checking the inputs, and the counter text decides
        /// which summary is shown.
        /// </summary>
        private void UnlockFinished()
        {
            unlockProgressBar.Style = ProgressBarStyle.Continuous;
            unlockProgressBar.Value = 100;
            unlockSingleFileButton.Enabled = true;
            unlockFolderButton.Enabled = true;
            unlocking = false;
            if (decryptedFileCountLabel.Text == "0")
            {
                MessageBox.Show(strings.NoLockedFilesFound, strings.NoLockedFilesFoundTitle);
            }
            else
            {
				MessageBox.Show(String.Format(strings.UnlockFinished_0Folder_1DecFileCount, this.lastUnlockFolder, this.decryptedFileCountLabel.Text), strings.UnlockFinishedTitle);
            }
        }

        // Called in background thread in a loop to traverse directory structure below root (aborting at non-accessable dirs) and unlocking
        // all files with a file name beginning with 'locked-'. Results are announced to GUI thread every 16 files - this is a cheap way to
        // reduce inter-thread communication overhead considerably.
        private void UnlockFolder(object context)
        {
            // The traversal is depth-first using an explicit stack, so deep trees need no
            // recursion. A folder that cannot be read is skipped on its own while the rest
            // continues.
            UnlockContext ctx = (UnlockContext)context;
            // With a batch of 16, 40 files cause 2 full Invoke calls and one last call in finally
            // with 8 entries.
            const int delegatebunchsize = 16;
            DelegateAddFileEntry formdelegate = this.AddFileEntry;
            EntryData[] newentries = new EntryData[delegatebunchsize];
            int entrycnt = 0;
            try
            {
                Stack<String> dirstack = new Stack<string>(32); // dirs still to be traversed
                dirstack.Push(ctx.RootPath);
                while (dirstack.Count > 0)
                {
                    String path = dirstack.Pop();
                    try
                    {
                        // Listing files and listing subfolders are guarded separately, so a folder
                        // whose files cannot be listed still has its subfolders traversed.
                        String[] lockedfiles = Directory.GetFiles(path, "locked-*");
                        for (int i = 0; i < lockedfiles.Length; i++)
                        {
                            String file = lockedfiles[i];
                            // File name (excluding path) starts with 'locked-' and ends in .XXXX', where X stands for any character
                            if (file[file.Length - 5] != '.') continue;
                            String fileDir = Path.GetDirectoryName(file);
                            String fileName = Path.GetFileName(file);
                            String destfile = fileDir + Path.DirectorySeparatorChar + fileName.Substring(7, fileName.Length - 7 - 5);
                            // e.g. C:\Documents and Settings\Administrator\locked-Desktop.ini -> C:\Documents and Settings\Administrator\Desktop.ini
                            FileType fileType;
                            // An existing destination is reported and left untouched, and the
                            // locked file is not decrypted.
                            if (File.Exists(destfile)) fileType = FileType.ErrorDecryptedFileAlreadyExists; // fileType contains a pseudo file type
                            else fileType = DecryptFile(file, destfile, ctx.XorKey);
                            newentries[entrycnt++] = new EntryData(destfile, fileType);
                            if (entrycnt == delegatebunchsize)
                            {
                                // Invoke blocks until AddFileEntry has finished on the GUI thread,
                                // and a fresh array is used for the next batch.
                                Invoke(formdelegate, new object[] { newentries });
                                newentries = new EntryData[delegatebunchsize];
                                entrycnt = 0;
                            }
                        }
                    }
                    catch (UnauthorizedAccessException) {}
                    catch (DirectoryNotFoundException) { }
                    try
                    {
                        String[] subdirs = Directory.GetDirectories(path);
                        for (int i = 0; i < subdirs.Length; i++)
                        {
                            String dir = subdirs[i];
                            // Only a Windows folder directly below a drive root matches this test.
                            if (dir.EndsWith(":\\windows", StringComparison.OrdinalIgnoreCase))
                            {
                                Debug.WriteLine("Skipping traversal of possible Windows directory: " + dir);
                                continue;
                            }
                            // The test applies to the lower-cased full path, so any folder with
                            // "program" anywhere in its path, including e.g. "...\programming", is
                            // not traversed.
                            if (dir.ToLower().Contains("program"))
                            {
                                Debug.WriteLine("Skipping traversal of possible program files directory: " + dir);
                                continue;
                            }
                            dirstack.Push(dir);
                        }
                    }
                    catch (UnauthorizedAccessException) { }
                    catch (DirectoryNotFoundException) { }
                }
            }
            catch (Exception e)
            {
                // Any other exception stops the whole traversal, but finally still sends the
                // collected rows and the finish call.
                Debug.WriteLine("Unknown exception - traversal of directory structure aborted. " + e.Message);
            }
            finally
            {
                try
                {
                    // Sends the partly filled last batch before UnlockFinished, so the summary
                    // sees the full count.
                    if (entrycnt > 0)
                    {
                        Invoke(formdelegate, new object[] { newentries });
                        newentries = null;
                        entrycnt = 0;
                    }
                    this.Invoke(new DelegateUnlockFinished(UnlockFinished));
                }
                // The user may have closed the window during the traversal; then there is no form
                // left to update.
                catch (InvalidOperationException) { }
            }
        }

		/// <summary>
		/// Only the GUI thread reads and writes this: set when a folder unlock starts, cleared in
		/// UnlockFinished. While it is true, the TextChanged handlers do not enable the unlock
		/// buttons.
		/// </summary>
		public bool unlocking = false;

		/// <summary>
		/// Kept across runs as the default folder of the next dialog and shown in the finish
		/// message.
		/// </summary>
		public string lastUnlockFolder = null;

        // Button for recursively unlocking a folder. No checks are necessary for standard file support, because we only unlock with the proper key.        
        private void unlockFolderButton_Click(object sender, EventArgs e)
        {
            // Guards against a second run while a folder unlock is still running.
            if (unlocking) return;
            FolderBrowserDialog fb = new FolderBrowserDialog();
            fb.Description = strings.ChooseFolderToUnlock;
            if (lastUnlockFolder != null) fb.SelectedPath = lastUnlockFolder;
            if (fb.ShowDialog() != DialogResult.OK) return;
			// The folder is remembered even if getting the key fails below.
			lastUnlockFolder = fb.SelectedPath;

            byte[] xorkey;
            if (standardFileResult != null) xorkey = standardFileResult.XORKey; else xorkey = GetKeyFromOrigLockedPair();
            if (xorkey == null) return;

            filesListView.Items.Clear();
            decryptedFileCountLabel.Text = "0";
            unlocking = true;
            unlockSingleFileButton.Enabled = false;
            unlockFolderButton.Enabled = false;
            // The total number of files is unknown, so the bar runs in marquee mode until
            // UnlockFinished.
            unlockProgressBar.Style = ProgressBarStyle.Marquee;
            unlockProgressBar.Value = 0;
            // A thread created this way is a foreground thread, so the process keeps running until
            // the traversal ends even after the window is closed.
            Thread thr = new Thread(UnlockFolder);
            thr.Start(new UnlockContext(fb.SelectedPath, xorkey));
        }

        // Opens the creator's website when the copyright link is clicked
        private void copyrightLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start hands the address to the shell, which opens it with the default
            // handler; the returned Process is not kept.
            Process.Start("http://www.dalrotia.example/");
        }
    }
}
