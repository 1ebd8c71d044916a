// Stand-in for ICHashLib, the hashing COM library that the desktop client calls. This is a small
// working replacement written as plain managed classes (no COM). An integrity stamp is the file's
// SHA1, the time it was taken and the file's size, kept in the file's own extended attribute
// "user.integrity" as "hash|time (round-trip "o")|size". The engine stand-in writes its stamps
// through WriteHashToFileAttributes, so the desktop client reads what the engine wrote.
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace ICHashLib
{
    /// <summary>
    /// One integrity stamp: Valid is false when no stamp could be read or computed.
    /// </summary>
    public interface HashItem
    {
        bool Valid { get; set; }
        string Hash { get; set; }
        DateTime HashTime { get; set; }
        long Filesize { get; set; }
    }

    public class HashItemClass : HashItem
    {
        public bool Valid { get; set; }
        public string Hash { get; set; }
        public DateTime HashTime { get; set; }
        public long Filesize { get; set; }
    }

    public interface Hashable
    {
        void ReadHashFromFileAttributes(string Filename, HashItem Item);
        void CalculateHashFromFile(string Filename, HashItem Item);
    }

    public class HashableClass : Hashable
    {
        private const string AttributeName = "user.integrity";

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr getxattr(string path, string name, byte[] value, UIntPtr size);

        [DllImport("libc", SetLastError = true)]
        private static extern int setxattr(string path, string name, byte[] value, UIntPtr size, int flags);

        /// <summary>
        /// Fills Item from the file's stamp; Valid stays false when the file is missing or holds
        /// no readable stamp.
        /// </summary>
        public void ReadHashFromFileAttributes(string Filename, HashItem Item)
        {
            Item.Valid = false;
            if (!File.Exists(Filename))
                return;

            byte[] buffer = new byte[256];
            long length = (long)getxattr(Filename, AttributeName, buffer, (UIntPtr)buffer.Length);
            if (length <= 0)
                return;

            string[] parts = Encoding.UTF8.GetString(buffer, 0, (int)length).Split('|');
            DateTime time;
            long size;
            if (parts.Length != 3
                || !DateTime.TryParse(parts[1], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out time)
                || !long.TryParse(parts[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out size))
                return;

            Item.Hash = parts[0];
            Item.HashTime = time;
            Item.Filesize = size;
            Item.Valid = true;
        }

        /// <summary>
        /// Hashes the file as it is now: lower-case SHA1 hex, the current time and its size.
        /// </summary>
        public void CalculateHashFromFile(string Filename, HashItem Item)
        {
            Item.Valid = false;
            if (!File.Exists(Filename))
                return;

            using (FileStream stream = File.OpenRead(Filename))
            using (SHA1 sha = SHA1.Create())
            {
                byte[] digest = sha.ComputeHash(stream);
                Item.Hash = BitConverter.ToString(digest).Replace("-", "").ToLowerInvariant();
                Item.Filesize = stream.Length;
            }
            Item.HashTime = DateTime.Now;
            Item.Valid = true;
        }

        /// <summary>
        /// Writes Item as the file's stamp. Returns false when the file system refuses it.
        /// </summary>
        public bool WriteHashToFileAttributes(string Filename, HashItem Item)
        {
            string stamp = string.Format(CultureInfo.InvariantCulture, "{0}|{1:o}|{2}", Item.Hash, Item.HashTime, Item.Filesize);
            byte[] value = Encoding.UTF8.GetBytes(stamp);
            return setxattr(Filename, AttributeName, value, (UIntPtr)value.Length, 0) == 0;
        }
    }
}
