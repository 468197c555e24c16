/*
 * Exports one text file per tag, listing the tag-list resources that use it. Every ITagList from
 * BRADATO's query that is also a PackedResource is flattened into (type, name, tag) rows. The rows
 * are grouped by tag name, and each group is written to the chosen folder.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tags;

namespace SolneNia.Shared.Common;

public class TagUsageListPackageCommand : StudioPackageCommand
{
    public override void Run(StudioDocumentModel d, params string[] args)
    {
        IFilePickerResult result = App.HomeWindow.GetFolderPath(FilePickerOptions.Folder());

        // Cancelling the folder picker ends the command without writing anything.
        if (!result.Result)
        {
            return;
        }

        System.IO.DirectoryInfo pathInfo = new System.IO.DirectoryInfo(result.FolderPath);

        foreach (IGrouping<string, string> g in (from a in (from c in BRADATO.Query.All<ITagList>()
                                                            select new { tagList = c, pr = c as PackedResource })
                                                 where a.pr != null
                                                 select new
                                                 {
                                                     a,
                                                     Name = $"{(a.tagList as IDisplayName)?.DisplayName} {a.pr.Key.Instance:X16}".Trim()
                                                 } into x
                                                 select new { x, Type = x.a.tagList.GetType().Name })
                 .SelectMany(x => x.x.a.tagList.Tags, (x, tag) => new { x, tag })
                 .Select(a => new { a, tagName = a.tag.Tag.ToString() })
                 .Select(x => new { x.a.x.Type, x.a.x.x.Name, x.tagName })
                 .GroupBy(x => x.tagName, x => x.Type + ": " + x.Name))
        {
            // The tag name becomes the file name, and CreateText replaces any file of that name
            // already in the folder.
            using (System.IO.StreamWriter stream = System.IO.File.CreateText(System.IO.Path.Combine(pathInfo.FullName, $"{g.Key}.txt")))
            {
                // Repeated entries are written once, in sorted order, as lines such as "SomeType:
                // 000000000000001A".
                foreach (var n in g.Distinct().OrderBy(x => x))
                {
                    stream.WriteLine(n);
                }
            }
        }
    }
}
