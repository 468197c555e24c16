/*
 * Reports whether Blender is absent, present, or present at the wrong version.
 */
namespace SolneNia.Blender;

public enum BlenderInstallStatus
{
    NotInstalled,
    Installed,
    WrongVersion
}
