/*
 * Pairs a display name and prefix with a SimBody; lists show the option by its Name.
 */
using SolneNia.Rendering;

namespace SolneNia.ViewModels.Animation;

public class AnimationRigOption {
    public string Name { get; set; }
    public string Prefix { get; set; }

    public SimBody Sim { get; set; }

    public override string ToString() {
        return this.Name;
    }
}
