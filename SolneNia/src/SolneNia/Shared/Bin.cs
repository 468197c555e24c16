/*
 * Sends an existing file to the Recycle Bin through the VisualBasic file API, showing only error
 * dialogs; missing paths are silently skipped.
 */
using Microsoft.VisualBasic.FileIO;
using System;
using System.IO;

namespace SolneNia.Shared
{
	public class Bin
    {
		public static void Throw(String path) {
			if (!File.Exists(path)) return;
			FileSystem.DeleteFile(path, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
		}
	}
}
