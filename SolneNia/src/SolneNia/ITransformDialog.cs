/*
 * Transform dialog exposing a mode and optional X, Y and Z positions.
 */
namespace SolneNia;

public interface ITransformDialog : IHasWindow
{
    string Mode { get; }
    float? PosX { get; set; }
    float? PosY { get; set; }
    float? PosZ { get; set; }
}
