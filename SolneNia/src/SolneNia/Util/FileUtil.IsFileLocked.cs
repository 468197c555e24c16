using System;
using System.IO;

namespace SolneNia.Util
{
    public static partial class FileUtil
    {
        private const int SharingViolation = 32;
        private const int LockViolation = 33;

        /// <summary>
        /// Whether a failed file access failed because another process holds the file (the mod
        /// manager's save of a package the game has open).
        /// True for an IO error whose Windows error code is a sharing or lock violation.
        /// </summary>
        public static bool IsFileLocked(Exception e)
        {
            int code = e.HResult & 0xFFFF;
            return e is IOException && (code == SharingViolation || code == LockViolation);
        }
    }
}
