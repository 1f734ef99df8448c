using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Security.Cryptography;
using System.Windows.Forms;
using UnlockFiles_2012_04_26;
using Xunit;

// Every test makes the form, writes the one config.xml beside the program and answers modal
// windows on its own thread, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UnlockFiles.Tests
{
    /// <summary>
    /// Makes the form as the program does and works it as a user would: test data, private
    /// fields and handlers, and an answer to each dialog and message box it opens.
    /// </summary>
    static class Ui
    {
        public static readonly string ConfigPath = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "config.xml");

        static readonly ResourceManager strings = new ResourceManager("UnlockFiles_2012_04_26.strings", typeof(MainForm).Assembly);

        public static string Text(string name)
        {
            return strings.GetString(name);
        }

        public static MainForm NewForm(params StandardFile[] standardFiles)
        {
            File.Delete(ConfigPath);
            if (standardFiles.Length > 0)
            {
                StandardFiles config = new StandardFiles();
                config.Files.AddRange(standardFiles);
                config.Serialize(ConfigPath);
            }
            MainForm form = new MainForm();
            form.Show();
            return form;
        }

        public static T Get<T>(MainForm form, string field)
        {
            return (T)typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static object Call(MainForm form, string method, params object[] args)
        {
            return typeof(MainForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// Runs the action, then waits until the count of modal windows it opened reaches
        /// <paramref name="windows"/>. Each file dialog is given the next of
        /// <paramref name="paths"/> and confirmed, a folder dialog is confirmed as it stands, and
        /// any other window (a message box) is closed. Returns the windows' titles.
        /// </summary>
        public static List<string> Answering(MainForm form, int windows, Action action, params string[] paths)
        {
            List<string> titles = new List<string>();
            Queue<string> answers = new Queue<string>(paths);
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form window in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (window == form || !window.Visible || titles.Count == windows) continue;
                    titles.Add(window.Text);
                    Control[] controls = window.Controls.Cast<Control>().ToArray();
                    ComboBox fileName = controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    Button confirm = controls.OfType<Button>().FirstOrDefault(b => b.Text == "Open" || b.Text == "OK");
                    if (fileName != null) fileName.Text = answers.Dequeue();
                    if (confirm != null && window.GetType().Name == "DialogForm") confirm.PerformClick();
                    else window.Close();
                }
            };
            timer.Start();
            try
            {
                action();
                DateTime deadline = DateTime.Now.AddSeconds(30);
                while (titles.Count < windows && DateTime.Now < deadline) Application.DoEvents();
                Application.DoEvents();
            }
            finally
            {
                timer.Dispose();
            }
            Assert.Equal(windows, titles.Count);
            return titles;
        }

        public static void Click(MainForm form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "unlock-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static byte[] Data(int length, int seed, string header = "")
        {
            byte[] data = new byte[length];
            new Random(seed).NextBytes(data);
            for (int i = 0; i < header.Length; i++) data[i] = (byte)header[i];
            return data;
        }

        public static readonly byte[] Key = Data(0x1000, 99);

        // A locked file is its original with the first 4 KB XORed with the key.
        public static byte[] Lock(byte[] original)
        {
            byte[] locked = (byte[])original.Clone();
            for (int i = 0; i < Math.Min(0x1000, locked.Length); i++) locked[i] ^= Key[i];
            return locked;
        }

        public static StandardFile Standard(byte[] original, params string[] paths)
        {
            byte[] hash = MD5.Create().ComputeHash(original, 0x1000, original.Length - 0x1000);
            return new StandardFile(paths, original.Length, BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant(), Convert.ToBase64String(original, 0, 0x1000));
        }
    }
}
