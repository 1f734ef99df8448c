/*
 * Pairs a locked file's path with its XOR key bytes, storing both references as passed.
 */
namespace UnlockFiles_2012_04_26
{
    public class StandardFileResult
    {
        public string LockedFile;

        public byte[] XORKey;

        public StandardFileResult(string lockedFile, byte[] xorKey)
        {
            this.LockedFile = lockedFile;
            this.XORKey = xorKey;
        }
    }
}
