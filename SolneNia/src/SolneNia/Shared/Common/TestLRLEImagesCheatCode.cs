/*
 * Round-trips every LRLE image in the game files through the LRLE encoder as a check. For each
 * image it writes the raw bytes and a decoded PNG, then re-encodes the decoded mipmaps into
 * .out.lrle, reads that back and writes .out.png. All output is named by the 16-digit hex instance
 * and runs inside the home window's loading callback, ending with a done alert.
 */
using System.IO;

namespace SolneNia.Shared.Common;

internal class TestLRLEImagesCheatCode : StudioPackageCommand
{
    public override void Run(StudioDocumentModel d, params string[] args)
    {
        IFilePickerResult rslt = App.HomeWindow.GetFolderPath(FilePickerOptions.Folder());

        if (rslt.Result)
        {
            App.HomeWindow.BeginLoading(SolneNia.Resources.Strings.generic_loading, () =>
            {
                foreach (var lrle in AppModel.Instance.GameFiles.FindAllByType(LRLEImageResource.Type).Select(x => x.Data<LRLEImageResource>()))
                {
                    string pth = System.IO.Path.Combine(rslt.FolderPath, $"{lrle.Key.Instance:X16}.lrle");

                    try
                    {
                        ProcessLRLE(lrle, pth);
                    }
                    catch (System.Exception ex)
                    {
                        var str = ex.ToString();

                        using StreamWriter stream = System.IO.File.CreateText(pth.Replace(".lrle", ".error.txt"));
                        stream.Write(str);
                    }
                }

                // The alert is posted through BeginInvoke rather than shown directly from inside
                // the loading callback.
                App.HomeWindow.BeginInvoke(() =>
                {
                    App.HomeWindow.Alert(SolneNia.Resources.Strings.generic_done);
                });
            });
        }
    }

    static void ProcessLRLE(LRLEImageResource lrle, string pth)
    {
        using (var s = System.IO.File.Create(pth))
        {
            s.Write(lrle.Data, 0, lrle.Data.Length);
        }

        using (var s = System.IO.File.Create(pth.Replace(".lrle", ".png")))
        {
            lrle.Bitmap.SaveStream(s);
        }

        var wtr = LRLE.LRLEUtility.GetWriter();

        using (var mem = new MemoryStream(lrle.Data))
        {
            var dec = LRLE.LRLEUtility.GetReader(mem);

            // GetPixels reads from mem, so the mipmaps must be copied while the memory stream is
            // still open.
            foreach (var m in dec.MipMaps)
            {
                wtr.AddMip(m.Width, m.Height, m.GetPixels(mem));
            }
        }

        var lrle2 = new LRLEImageResource();

        using (var s = System.IO.File.Create(pth.Replace(".lrle", ".out.lrle")))
        {
            wtr.Write(s);
            // File.Create opens the stream for reading as well, so rewinding lets the freshly
            // written encoding be parsed back from the same file.
            s.Position = 0;
            lrle2.Read(s);
        }

        using (var s = System.IO.File.Create(pth.Replace(".lrle", ".out.png")))
        {
            lrle2.Bitmap.SaveStream(s);
        }
    }
}
