// BoneRotationMode: how the rig editor shows and edits a bone's rotation, as angles or as a
// quaternion; the choice is kept in the settings.
namespace SolneNia
{
    public enum BoneRotationMode
    {
        Euler,
        Quaternion
    }
}
