/*
 * File picker outcome: one or several chosen files, a folder and a success flag.
 */
namespace SolneNia;

public interface IFilePickerResult
{
    string[] FileNames { get; }
    string FileName { get; set; }
    string FolderPath { get; set; }
    bool Result { get; }
}
