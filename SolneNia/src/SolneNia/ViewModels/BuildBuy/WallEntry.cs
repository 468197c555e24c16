/*
 * View model for one height variant of a wall swatch. It wraps a wall material entry, loads its
 * material definition lazily, and exposes a localized height name that refreshes whenever the
 * application language changes.
 */
namespace SolneNia.ViewModels.BuildBuy;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Material;
using SolneNia.ViewModels.Generic;

public class WallEntry : Sims4CustomContent
{
	/// <summary>
	/// Localized display names for height indexes
	/// </summary>
	public static Dictionary<int, string> LocalizedWallHeights = new Dictionary<int, string>
	{
		{ 3, "editor_wall_short" },
		{ 4, "editor_wall_medium" },
		{ 5, "editor_wall_tall" },
	};

	readonly WallResource.WallMaterialEntry model;

	MaterialDefinition? material_definition;

	public WallEntry(WallSwatchContent swatch, WallResource.WallMaterialEntry model) : base(swatch)
	{
		this.model = model;
		// The static event keeps this object reachable until Dispose unsubscribes it.
		Localization.LanguageChanged += OnLocalizationOnLanguageChanged;
	}

	public WallSwatchContent Swatch => Parent as WallSwatchContent;
	public MaterialDefinition? MaterialDefinition
	{
		get
		{
			// The lookup result is cached once it is non-null; a null result is retried on the
			// next read.
			if (material_definition is null)
				material_definition = Swatch.GlobalSource.Find(model.Material.Key)?.Data<MaterialDefinition>();
			return material_definition;
		}
	}

	public byte Height
	{
		get => model.WallHeight;
		set
		{
			// Setting the same height does nothing and leaves IsChanged untouched.
			if (Height == value)
				return;

			model.WallHeight = value;
			IsChanged = true;
			OnPropertyChanged(nameof(LocalizedName));
			OnPropertyChanged(nameof(Height));
		}
	}

	/// <summary>
	/// A height with no localized key shows as its number, so 6 displays as "6".
	/// </summary>
	public string LocalizedName => LocalizedWallHeights.ContainsKey(Height) ? Localization.Get(LocalizedWallHeights[Height]) : $"{Height}";

	/// <summary>
	/// Filters the parent swatch's textures down to those that belong to this entry.
	/// </summary>
	public IEnumerable<WallTexture> Textures => Swatch.Textures.OfType<WallTexture>().Where(x => x.WallEntry == this);

	void OnLocalizationOnLanguageChanged(object? sender, EventArgs args) => OnPropertyChanged(nameof(LocalizedName));
	public override string ToString() => LocalizedName;
	public override void Dispose()
	{
		base.Dispose();
		Localization.LanguageChanged -= OnLocalizationOnLanguageChanged;
	}
}
