/*
 * Works the form's unlock paths as a user would: typing a pair into the two boxes, unlocking one
 * file through a file dialog, unlocking a folder tree, and the checks that refuse a bad pair.
 * Every locked file is made with the one Ui.Key, so the key from any valid pair decrypts every
 * other locked file in a test. DecryptFile is also called directly to check the format it reports
 * and how it handles missing and empty sources.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UnlockFiles_2012_04_26;
using Xunit;

namespace UnlockFiles.Tests
{
    public class UnlockTests
    {
        // Chooses a valid pair through the two boxes, as a user typing paths does.
        static void ChoosePair(MainForm form, string dir)
        {
            // 5000 bytes is past the 4096 the key checks need, and the locked name follows the
            // locked-NAME.XXXX pattern.
            byte[] original = Ui.Data(5000, 3);
            Directory.CreateDirectory(Path.Combine(dir, "pair"));
            File.WriteAllBytes(Path.Combine(dir, "pair", "orig.bin"), original);
            File.WriteAllBytes(Path.Combine(dir, "pair", "locked-orig.bin.abcd"), Ui.Lock(original));
            Ui.Get<TextBox>(form, "lockedFileTextBox").Text = Path.Combine(dir, "pair", "locked-orig.bin.abcd");
            Ui.Get<TextBox>(form, "origFileTextBox").Text = Path.Combine(dir, "pair", "orig.bin");
        }

        static string[][] Listed(MainForm form)
        {
            // Each row is the path and format columns; sorting by path makes the comparison
            // independent of the order in which items were added.
            return Ui.Get<ListView>(form, "filesListView").Items.Cast<ListViewItem>()
                .Select(item => new[] { item.SubItems[0].Text, item.SubItems[1].Text }).OrderBy(row => row[0]).ToArray();
        }

        [Fact]
        public void ChoosingThePairColoursTheBoxesAndEnablesUnlockOnlyWhenBothAreValid()
        {
            string dir = Ui.TempDir();
            using (MainForm form = Ui.NewForm())
            {
                TextBox lockedBox = Ui.Get<TextBox>(form, "lockedFileTextBox"), origBox = Ui.Get<TextBox>(form, "origFileTextBox");
                Button single = Ui.Get<Button>(form, "unlockSingleFileButton"), folder = Ui.Get<Button>(form, "unlockFolderButton");
                ChoosePair(form, dir);
                Assert.Equal(SystemColors.Window, lockedBox.BackColor);
                Assert.Equal(SystemColors.Window, origBox.BackColor);
                Assert.True(single.Enabled && folder.Enabled);
                origBox.Text = Path.Combine(dir, "missing.bin");
                Assert.Equal(Color.LightSalmon, origBox.BackColor);
                Assert.False(single.Enabled || folder.Enabled);
                lockedBox.Text = Path.Combine(dir, "missing.bin");
                Assert.Equal(Color.LightSalmon, lockedBox.BackColor);
                // With the original valid again but the locked path still missing, the buttons
                // stay off: both boxes must hold existing files.
                origBox.Text = Path.Combine(dir, "pair", "orig.bin");
                Assert.False(single.Enabled || folder.Enabled);
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ChoosingAnotherLockedFileDropsTheStandardFileKey()
        {
            string dir = Ui.TempDir();
            byte[] original = Ui.Data(6000, 4);
            File.WriteAllBytes(Path.Combine(dir, "locked-setup.log.x1y2"), Ui.Lock(original));
            File.WriteAllBytes(Path.Combine(dir, "other.bin"), original);
            using (MainForm form = Ui.NewForm(Ui.Standard(original, Path.Combine(dir, "setup.log"))))
            {
                // Choosing another locked file drops the standard file result and clears the
                // original box, so a new pair is needed.
                Ui.Get<TextBox>(form, "lockedFileTextBox").Text = Path.Combine(dir, "other.bin");
                Assert.Null(form.standardFileResult);
                Assert.Equal("", Ui.Get<TextBox>(form, "origFileTextBox").Text);
                Assert.True(Ui.Get<TextBox>(form, "origFileTextBox").Enabled);
                Assert.True(Ui.Get<Button>(form, "browseOriginalButton").Enabled);
                Assert.False(Ui.Get<Button>(form, "unlockSingleFileButton").Enabled);
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void UnlockSingleFileWritesTheOriginalListsItsFormatAndNeverOverwrites()
        {
            string dir = Ui.TempDir();
            // The header gives the first bytes a PDF signature; 9000 bytes makes the file longer
            // than the 4 KB locked part.
            byte[] original = Ui.Data(9000, 5, "%PDF");
            // The test expects report.pdf from the locked name, and report.bin.decrypted from
            // report.bin, which lacks the locked- pattern.
            string locked = Path.Combine(dir, "locked-report.pdf.k3y9"), other = Path.Combine(dir, "report.bin");
            File.WriteAllBytes(locked, Ui.Lock(original));
            File.WriteAllBytes(other, Ui.Lock(original));
            using (MainForm form = Ui.NewForm())
            {
                ChoosePair(form, dir);
                // One window opens, the file dialog titled UnlockSingleFile, and it is given the
                // locked path; the pair chosen above supplies the key.
                Assert.Equal(new[] { Ui.Text("UnlockSingleFile") }, Ui.Answering(form, 1, () => Ui.Click(form, "unlockSingleFileButton_Click"), locked));
                string dest = Path.Combine(dir, "report.pdf");
                Assert.Equal(original, File.ReadAllBytes(dest));
                Assert.Equal(new[] { new[] { dest, "PDF" } }, Listed(form));
                Assert.Equal("1", Ui.Get<Label>(form, "decryptedFileCountLabel").Text);

                // With the output already present, a second window opens, a message box, and the
                // existing file is left as it was.
                File.WriteAllText(dest, "keep");
                Assert.Equal(Ui.Text("SingleFileDestAlreadyExistsTitle"), Ui.Answering(form, 2, () => Ui.Click(form, "unlockSingleFileButton_Click"), locked)[1]);
                Assert.Equal("keep", File.ReadAllText(dest));

                Ui.Answering(form, 1, () => Ui.Click(form, "unlockSingleFileButton_Click"), other);
                Assert.Equal(original, File.ReadAllBytes(other + ".decrypted"));
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void KeyChecksRefuseABadPairWithTheirMessage()
        {
            string dir = Ui.TempDir();
            byte[] original = Ui.Data(5000, 6);
            // Flipping a bit at byte 4500, past the first 4 KB, keeps the size but changes the
            // tail.
            byte[] wrongTail = Ui.Lock(original);
            wrongTail[4500] ^= 1;
            // Each row holds the original's bytes, the locked file's bytes and the expected title,
            // with null leaving that file unwritten. 4095 is one short of 4 KB, 5001 bytes differs
            // in size from 5000, and an unchanged copy has the same first 4 KB.
            object[,] cases = {
                { null, original, "OriginalFileNotSetTitle" },
                { original, null, "LockedFileNotSetTitle" },
                { Ui.Data(4095, 6), Ui.Lock(Ui.Data(4095, 6)), "OriginalFileLengthTooShortTitle" },
                { original, Ui.Lock(Ui.Data(5001, 6)), "OriginalFileDoesNotMatchTitle" },
                { original, original, "SelectOtherPairSameFirst4kbTitle" },
                { original, wrongTail, "OriginalFileDoesNotMatchTitle" } };
            using (MainForm form = Ui.NewForm())
            {
                for (int i = 0; i < cases.GetLength(0); i++)
                {
                    // Paths carry the case number so files from earlier cases are not reused, and
                    // the fields are set directly, bypassing the boxes.
                    form.originalPath = Path.Combine(dir, i + ".orig");
                    form.lockedPath = Path.Combine(dir, i + ".locked");
                    if (cases[i, 0] != null) File.WriteAllBytes(form.originalPath, (byte[])cases[i, 0]);
                    if (cases[i, 1] != null) File.WriteAllBytes(form.lockedPath, (byte[])cases[i, 1]);
                    // Starting from a non-null value makes the null check prove that the method
                    // ran and returned null.
                    object key = "unset";
                    Assert.Equal(new[] { Ui.Text((string)cases[i, 2]) }, Ui.Answering(form, 1, () => key = Ui.Call(form, "GetKeyFromOrigLockedPair")));
                    Assert.Null(key);
                }
            }
            Directory.Delete(dir, true);
        }

        [Theory]
        [InlineData("MZ", "Executable")]
        [InlineData("\xff\xd8\xff\xe0..JFIF", "Jpeg")]
        [InlineData("\x89PNG", "Png")]
        [InlineData("PK", "ZipOrJarOrDocx")]
        [InlineData("ID3", "MP3")]
        [InlineData("xx", "Unknown")]
        public void DecryptFileRecognisesTheFormatByItsFirstBytes(string header, string format)
        {
            string dir = Ui.TempDir();
            // 100 bytes is under 4 KB, so Lock XORs the whole file and the header lies in the
            // locked part.
            byte[] original = Ui.Data(100, 7, header);
            File.WriteAllBytes(Path.Combine(dir, "in"), Ui.Lock(original));
            using (MainForm form = Ui.NewForm())
            {
                // DecryptFile's result names the recognised format through ToString; with the
                // right key the output equals the original.
                Assert.Equal(format, Ui.Call(form, "DecryptFile", Path.Combine(dir, "in"), Path.Combine(dir, "out"), Ui.Key).ToString());
                Assert.Equal(original, File.ReadAllBytes(Path.Combine(dir, "out")));
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void DecryptFileReportsAMissingSourceAsErrorAndAnEmptyOneAsUnknown()
        {
            string dir = Ui.TempDir();
            File.WriteAllBytes(Path.Combine(dir, "empty"), new byte[0]);
            using (MainForm form = Ui.NewForm())
            {
                // A missing source reports Error; an empty one reports Unknown and still yields an
                // empty output file.
                Assert.Equal("Error", Ui.Call(form, "DecryptFile", Path.Combine(dir, "missing"), Path.Combine(dir, "out1"), Ui.Key).ToString());
                Assert.Equal("Unknown", Ui.Call(form, "DecryptFile", Path.Combine(dir, "empty"), Path.Combine(dir, "out2"), Ui.Key).ToString());
                Assert.Empty(File.ReadAllBytes(Path.Combine(dir, "out2")));
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void UnlockFolderUnlocksTheTreeSkipsProgramFoldersAndKeepsExistingOutputs()
        {
            // The tree mixes a root file, a PNG in a subfolder, an output that already exists and
            // a MyPrograms folder the unlock is expected to skip.
            string dir = Ui.TempDir(), root = Path.Combine(dir, "tree");
            Directory.CreateDirectory(Path.Combine(root, "sub"));
            Directory.CreateDirectory(Path.Combine(root, "MyPrograms"));
            byte[] text = Ui.Data(5000, 8), png = Ui.Data(300, 9, "\x89PNG");
            File.WriteAllBytes(Path.Combine(root, "locked-a.txt.abcd"), Ui.Lock(text));
            File.WriteAllBytes(Path.Combine(root, "sub", "locked-b.png.wxyz"), Ui.Lock(png));
            File.WriteAllBytes(Path.Combine(root, "sub", "locked-c.dat.qqqq"), Ui.Lock(text));
            File.WriteAllText(Path.Combine(root, "sub", "c.dat"), "keep");
            File.WriteAllBytes(Path.Combine(root, "MyPrograms", "locked-d.dat.abcd"), Ui.Lock(text));
            Directory.CreateDirectory(Path.Combine(dir, "empty"));
            using (MainForm form = Ui.NewForm())
            {
                ChoosePair(form, dir);
                // Answering confirms the folder dialog unchanged, so the test relies on it opening
                // at this folder.
                form.lastUnlockFolder = root;
                Assert.Equal(Ui.Text("UnlockFinishedTitle"), Ui.Answering(form, 2, () => Ui.Click(form, "unlockFolderButton_Click"))[1]);
                Assert.Equal(text, File.ReadAllBytes(Path.Combine(root, "a.txt")));
                Assert.Equal(png, File.ReadAllBytes(Path.Combine(root, "sub", "b.png")));
                Assert.Equal("keep", File.ReadAllText(Path.Combine(root, "sub", "c.dat")));
                Assert.False(File.Exists(Path.Combine(root, "MyPrograms", "d.dat")));
                // c.dat shows the already-exists text in place of a format and still counts toward
                // the total of 3; a.txt, with no known header, gets an empty format column.
                Assert.Equal(new[] {
                    new[] { Path.Combine(root, "a.txt"), "" },
                    new[] { Path.Combine(root, "sub", "b.png"), "Png" },
                    new[] { Path.Combine(root, "sub", "c.dat"), Ui.Text("DecryptedFileAlreadyExists") } }, Listed(form));
                Assert.Equal("3", Ui.Get<Label>(form, "decryptedFileCountLabel").Text);
                Assert.False(form.unlocking);

                // An empty folder ends with the no-files message and leaves the list empty, so
                // earlier rows are cleared before a walk.
                form.lastUnlockFolder = Path.Combine(dir, "empty");
                Assert.Equal(Ui.Text("NoLockedFilesFoundTitle"), Ui.Answering(form, 2, () => Ui.Click(form, "unlockFolderButton_Click"))[1]);
                Assert.Empty(Listed(form));

                // A traversal that reaches its last updates after the window was closed ends without a crash.
                form.Close();
                // UnlockContext is built by reflection from the folder and key; the test passes if
                // the walk on the closed form throws nothing.
                Ui.Call(form, "UnlockFolder", Activator.CreateInstance(typeof(MainForm).GetNestedType("UnlockContext", BindingFlags.NonPublic), root, Ui.Key));
            }
            Directory.Delete(dir, true);
        }
    }
}
