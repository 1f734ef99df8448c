using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace UnlockFiles_2012_04_26
{
    /// <summary>
    /// The known standard files of config.xml. A locked copy of one of them yields the XOR key
    /// without an original file chosen by the user.
    /// </summary>
    public class StandardFiles
    {
        public List<StandardFile> Files = new List<StandardFile>();

        /// <summary>
        /// Used by XmlSerializer.
        /// </summary>
        public StandardFiles()
        {
        }

        /// <summary>
        /// The default set written to a new config.xml. No copy of any standard file comes with
        /// the program, so it lists none; the user adds entries to config.xml.
        /// </summary>
        public StandardFiles(bool defaults)
        {
        }

        public static StandardFiles Deserialize(string fileName)
        {
            using (FileStream stream = File.OpenRead(fileName))
            {
                return (StandardFiles)new XmlSerializer(typeof(StandardFiles)).Deserialize(stream);
            }
        }

        public void Serialize(string fileName)
        {
            using (FileStream stream = File.Create(fileName))
            {
                new XmlSerializer(typeof(StandardFiles)).Serialize(stream, this);
            }
        }

        // Looks beside each listed path for its locked copy (locked-NAME.XXXX) and takes the key
        // from the first one whose size and MD5 after the first 4 KB match. Returns null if none.
        public StandardFileResult GetKeyFromStandardFile()
        {
            foreach (StandardFile standardFile in Files)
            {
                byte[] original = Convert.FromBase64String(standardFile.DataFirst4kb);
                foreach (string path in standardFile.Paths)
                {
                    String dir = Path.GetDirectoryName(path);
                    String prefix = "locked-" + Path.GetFileName(path) + ".";
                    if (!Directory.Exists(dir)) continue;
                    foreach (String file in Directory.GetFiles(dir, prefix + "*"))
                    {
                        if (Path.GetFileName(file).Length != prefix.Length + 4) continue;
                        if (new FileInfo(file).Length != standardFile.FileSize) continue;
                        using (FileStream stream = File.OpenRead(file))
                        {
                            byte[] key = new byte[0x1000];
                            int bytesread = stream.Read(key, 0, 0x1000);
                            byte[] hash = MD5.Create().ComputeHash(stream);
                            if (!String.Equals(BitConverter.ToString(hash).Replace("-", ""), standardFile.MD5HashAfter4kb, StringComparison.OrdinalIgnoreCase)) continue;
                            for (int i = 0; i < bytesread; i++) key[i] ^= original[i];
                            return new StandardFileResult(Path.GetFullPath(file), key);
                        }
                    }
                }
            }
            return null;
        }
    }
}
