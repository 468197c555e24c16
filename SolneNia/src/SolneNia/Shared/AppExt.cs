using System;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Package;
using SolneNia.Util;

namespace SolneNia.Shared;

public static class AppExt
{
    const String kEAPatch = ".eaPatchDiff";
    const String kDipEAPatch = "_DiP_STAGED.eaPatchBFI";

    /// <summary>
    /// Whether the given package is a game file or not.
    /// </summary>
    public static Boolean IsGameFile(this IDBPFPackage self)
    {
        return !String.IsNullOrEmpty(self.Filename) && !String.IsNullOrEmpty(AppModel.Instance.Settings.GamePath) && self.Filename.IsSubfileOf(AppModel.Instance.Settings.GamePath);
    }

    /// <summary>
    /// Whether the given package is being patched or not.
    /// </summary>
    public static Boolean IsPatching(this DBPFPackage self)
    {
        // New, moved or non-game packages return false before any disk access.
        if (self.IsNew || self.IsMoved || !self.IsGameFile())
            return false;

        FileInfo fileInfo = new FileInfo(self.Filename);
        // A sibling file counts when its path contains this package's file name plus either patch
        // suffix, e.g. "Game.package.eaPatchDiff" beside "Game.package".
        return Directory.EnumerateFiles(fileInfo.DirectoryName)
                         .Where(x => x.Contains(Path.GetFileName(self.Filename))).ToArray()
                         .Any(x => x.Contains(kEAPatch) || x.Contains(kDipEAPatch));
    }
}
