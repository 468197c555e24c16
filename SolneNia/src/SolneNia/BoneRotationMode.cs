namespace SolneNia
{
    /// <summary>
    /// How the rig editor shows and edits a bone's rotation, as angles or as a quaternion; the
    /// choice is kept in the settings.
    /// </summary>
    public enum BoneRotationMode
    {
        Euler,
        Quaternion
    }
}
