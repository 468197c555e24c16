/*
 * Read-only switches for tuning comments, EA-style naming and subfolder extraction.
 */
namespace SolneNia;

public interface ITuningPreferences
{
    bool IncludeClassNamesInComments { get; }
    
    bool ExtractUseEANaming { get; }
    
    bool ExtractUseSubfolders { get; }
}
