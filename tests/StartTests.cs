/*
 * Checks MainForm at start. With no config, it writes one listing no standard file, shows its
 * resource texts and waits for a pair. With a listed standard file, it finds the locked copy
 * beside it and takes its key. The last test shows that a copy whose tail past 4 KB differs is not
 * taken.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using UnlockFiles_2012_04_26;
using Xunit;

namespace UnlockFiles.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartWritesConfigShowsTextsAndWaitsForAPair()
        {
            using (MainForm form = Ui.NewForm())
            {
                // Given no standard files, NewForm writes no config, so this one was written by
                // the form, and it lists none.
                Assert.Empty(StandardFiles.Deserialize(Ui.ConfigPath).Files);
                // Each row pairs a private field of the form with the resource name whose text it
                // must show.
                string[,] texts = {
                    { "descriptionLabel", "Description" }, { "browseOriginalButton", "Browse" }, { "browseLockedButton", "Browse" },
                    { "lockedFileLabel", "LockedFile" }, { "originalFileLabel", "OriginalFile" }, { "unlockSingleFileButton", "UnlockSingleFileButton" },
                    { "unlockFolderButton", "UnlockFolderButton" }, { "decryptedFilesLabel", "DecryptedFiles" }, { "progressLabel", "Progress" } };
                for (int i = 0; i < texts.GetLength(0); i++)
                    Assert.Equal(Ui.Text(texts[i, 1]), Ui.Get<Control>(form, texts[i, 0]).Text);
                Assert.Equal(Ui.Text("Path"), Ui.Get<ColumnHeader>(form, "pathColumnHeader").Text);
                Assert.Equal(Ui.Text("RecognizedFormat"), Ui.Get<ColumnHeader>(form, "recFormatColumnHeader").Text);
                Assert.Equal(Color.LightSalmon, Ui.Get<TextBox>(form, "origFileTextBox").BackColor);
                Assert.Equal(Color.LightSalmon, Ui.Get<TextBox>(form, "lockedFileTextBox").BackColor);
                Assert.False(Ui.Get<Button>(form, "unlockSingleFileButton").Enabled);
                Assert.False(Ui.Get<Button>(form, "unlockFolderButton").Enabled);
            }
        }

        [Fact]
        public void StartFindsTheLockedCopyOfAStandardFileAndItsKey()
        {
            string dir = Ui.TempDir();
            // 6000 bytes leaves a 1904-byte tail after the first 4096, which Standard hashes and
            // the search compares along with the size.
            byte[] original = Ui.Data(6000, 1);
            // The name is the prefix locked-setup.log. plus four characters, the exact length the
            // search accepts.
            string locked = Path.Combine(dir, "locked-setup.log.x1y2");
            File.WriteAllBytes(locked, Ui.Lock(original));
            // A listed folder that this system lacks is passed over.
            using (MainForm form = Ui.NewForm(Ui.Standard(original, Path.Combine(dir, "missing", "setup.log"), Path.Combine(dir, "setup.log"))))
            {
                Assert.Equal(locked, Ui.Get<TextBox>(form, "lockedFileTextBox").Text);
                Assert.Equal(Ui.Text("KnownStandardFile"), Ui.Get<TextBox>(form, "origFileTextBox").Text);
                Assert.True(Ui.Get<Button>(form, "unlockSingleFileButton").Enabled);
                Assert.True(Ui.Get<Button>(form, "unlockFolderButton").Enabled);
                string dest = Path.Combine(dir, "setup.log");
                // The found key is the locked first 4 KB XORed with the original's, which gives
                // back Ui.Key, so decrypting the locked copy restores the original.
                Ui.Call(form, "DecryptFile", locked, dest, form.standardFileResult.XORKey);
                Assert.Equal(original, File.ReadAllBytes(dest));
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void LockedCopyWhoseTailDiffersIsNotTaken()
        {
            string dir = Ui.TempDir();
            byte[] original = Ui.Data(6000, 2);
            byte[] locked = Ui.Lock(original);
            // Byte 5000 lies past the first 4 KB, so the size and head still match but the tail
            // MD5 does not.
            locked[5000] ^= 1;
            File.WriteAllBytes(Path.Combine(dir, "locked-setup.log.x1y2"), locked);
            StandardFiles standardFiles = new StandardFiles();
            standardFiles.Files.Add(Ui.Standard(original, Path.Combine(dir, "setup.log")));
            Assert.Null(standardFiles.GetKeyFromStandardFile());
            Directory.Delete(dir, true);
        }
    }
}
