/*
 * Three pickers supply search results to the base EditorPickerViewModel by overriding FindItems,
 * and each reads every entry from a repository held by TuningEditorData. A null or empty search
 * returns all entries. Otherwise an entry matches when its lowercased name with its instance value
 * appended contains the lowercased search text. The definition and CAS pickers keep repository
 * order. The audio picker copies each match into a new AudioReference and sorts the results by
 * name.
 */
using System.Collections.Generic;
using System.Linq;
using SolneNia.Shared.ViewModels.Tuning.Data.Interfaces;
using SolneNia.Shared.ViewModels.Tuning.Data.Items;
using SolneNia.TuningEditor.Data;

namespace SolneNia.TuningEditor.Models.Document.Elements;

public class DefinitionPickerViewModel : EditorPickerViewModel<DefinitionReference>
{
    public DefinitionPickerViewModel()
    {
        this.FilterText = string.Empty;
    }

    public IDefinitionRepository DefinitionRepository => TuningEditorData.DefinitionRepository;

    protected override IEnumerable<DefinitionReference> FindItems(string x)
    {
        var items = DefinitionRepository.FindAll().ToArray();
        // Example: name "Walk" with instance 42 gives "walk42", so a search for "lk4" matches. The
        // instance text is appended as its ToString form and is not lowercased.
        return !string.IsNullOrEmpty( x )
                   ? items.Where( y => (y.Name.ToLower() + y.Instance).Contains( x.ToLower() ) ).ToArray()
                   : items.ToArray();
    }
}

public class CASReferencePickerViewModel : EditorPickerViewModel<CASPartReference>
{
	public CASReferencePickerViewModel()
    {
        this.FilterText = string.Empty;
    }

    public ICASPartRepository CASRepo => TuningEditorData.CASPartRepository;
    
    protected override IEnumerable<CASPartReference> FindItems(string x)
    {
        var items = CASRepo.FindAll().ToArray();
        return !string.IsNullOrEmpty( x )
                   ? items.Where( y => (y.Name.ToLower() + y.Instance).Contains( x.ToLower() ) ).ToArray()
                   : items.ToArray();
    }
}

public class AudioPickerViewModel : EditorPickerViewModel<AudioReference>
{
    public IAudioRepository AudioRepository => TuningEditorData.AudioRepository;

    public AudioPickerViewModel()
    {
        this.FilterText = string.Empty;
    }

    protected override IEnumerable<AudioReference> FindItems(string searchTerm)
    {
        var items = AudioRepository.FindAll().ToArray();
        var items2 = 
            !string.IsNullOrEmpty(searchTerm)
                ? items.Where(y => (y.Name.ToLower() + y.Instance).Contains(searchTerm.ToLower()))
                : items;

        // The results are new objects, so changing one does not change the entry it was copied
        // from; OrderBy uses the default string comparer on Name.
        return items2.Select(
            x => new AudioReference
            {
                Name = x.Name,
                Instance = x.Instance
            }).OrderBy(x => x.Name).ToArray();
    }
}
