/*
 * Represents one texture slot (diffuse, normal or specular) of a wall corner entry, deriving its
 * resource key and display names from the corner's height, side flags and shader field. Create
 * always makes the diffuse slot and adds normal and specular slots only when the corner has the
 * BumpSpec flag. NameKey also serves as an identity, used to reselect the matching corner texture
 * when the selected swatch changes.
 */
using SolneNia.Data.IO.Core;

namespace SolneNia.ViewModels.BuildBuy;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Material;
using SolneNia.ViewModels.Generic;
using SolneNia.Data;
using SolneNia.Resources;

public class WallCornerTexture : WallTextureBase, ISims4ShaderTexture
{
	readonly WallResource.WallCornerEntry model;
	readonly ShaderField shader_field;
	WallSwatchContent? wallSwatchContent;

	public WallCornerTexture(WallSwatchContent wallSwatchContent, WallResource.WallCornerEntry model, ShaderField shader_field) : base(wallSwatchContent)
	{
		this.wallSwatchContent = wallSwatchContent;
		this.model = model;
		this.shader_field = shader_field;
	}

	public WallSwatchContent? Swatch => (WallSwatchContent)Parent;

	/// <summary>
	/// Builds colon-separated localization keys; for example, height 4 with the left side and
	/// diffuse gives "editor_wall_medium:editor_wall_left:material_diffuse", and Name localizes
	/// each part and joins them with spaces.
	/// </summary>
	public string NameKey
	{
		get
		{
			var model = this.model;
			// The height must be 3, 4 or 5; any other height makes the dictionary lookup throw
			// KeyNotFoundException.
			string txt = WallEntry.LocalizedWallHeights[model.WallHeight];
			if (model.Flags.LeftSide)
				txt += ":editor_wall_left";
			if (model.Flags.RightSide)
				txt += ":editor_wall_right";
			switch (shader_field)
			{
				case ShaderField.DiffuseMap:
					txt += ":material_diffuse";
					break;
				case ShaderField.NormalMap:
					txt += ":material_normal";
					break;
				case ShaderField.SpecularMap:
					txt += ":material_specular";
					break;
			}

			return txt;
		}
	}

	/// <summary>
	/// A texture counts as local only if its key is found in the local package, and anything else
	/// is read-only.
	/// </summary>
	public override bool IsLocal => LocalPackage?.FindKey(Key) is not null;

	public override bool IsReadonly => !IsLocal;
	public override string Name => string.Join(" ", NameKey.Split(':').Select(x => Localization.Get(x)));

	public override int Height => model.WallHeight;

	/// <summary>
	/// Unlike NameKey, only one side is added, with left taking precedence, and the parts are
	/// joined with underscores, giving Corner_&lt;side&gt;_&lt;height&gt;_DiffuseMap.
	/// </summary>
	public override string BatchExportName(int index)
	{
		List<string> parts = new();
		parts.Add("Corner");
		if (model.Flags.LeftSide)
			parts.Add(Strings.editor_wall_left);
		else if (model.Flags.RightSide)
			parts.Add(Strings.editor_wall_right);
		var txt = WallEntry.LocalizedWallHeights[model.WallHeight];
		parts.Add(Localization.Get(txt));
		parts.Add(ShaderField.ToString());
		return string.Join("_", parts);
	}

	public override IResourceKey Key
	{
		get
		{
			switch (shader_field)
			{
				case ShaderField.DiffuseMap:
					return model.TextureDiffuse.Key;
				case ShaderField.NormalMap:
					return model.TextureNormal.Key;
				case ShaderField.SpecularMap:
					return model.TextureSpecular.Key;
			}

			// Reached only for a shader field other than the three that Create assigns.
			return null;
		}
	}
	public override ShaderField ShaderField => shader_field;
	public static WallCornerTexture[] Create(WallSwatchContent wallSwatchContent, WallResource.WallCornerEntry model)
	{
		var list = new List<WallCornerTexture>();
		list.Add(new WallCornerTexture(wallSwatchContent, model, ShaderField.DiffuseMap));

		if (model.Flags.BumpSpec)
		{
			list.Add(new WallCornerTexture(wallSwatchContent, model, ShaderField.NormalMap));
			list.Add(new WallCornerTexture(wallSwatchContent, model, ShaderField.SpecularMap));
		}

		return list.ToArray();
	}
}
