/*
 * Implemented by objects that expose an ObjectTooltipEditor.
 */
namespace SolneNia.Shared.ViewModels.BuildBuy.Objects
{
    public interface IHasObjectTooltipEditor
    {
        ObjectTooltipEditor ObjectTooltipEditor { get; }
    }
}
