/*
 * Plain data holder for one standard file: its paths, its size, and two strings named for the
 * first 4 KB and an MD5 hash of what follows.
 */
namespace UnlockFiles_2012_04_26
{
    public class StandardFile
    {
        public string[] Paths;

        public long FileSize;

        public string MD5HashAfter4kb;

        public string DataFirst4kb;

        /// <summary>
        /// Leaves every field at its default (null or 0) so values can be assigned afterwards.
        /// </summary>
        public StandardFile()
        {
        }

        public StandardFile(string[] paths, long fileSize, string md5HashAfter4kb, string dataFirst4kb)
        {
            this.Paths = paths;
            this.FileSize = fileSize;
            this.MD5HashAfter4kb = md5HashAfter4kb;
            this.DataFirst4kb = dataFirst4kb;
        }
    }
}
