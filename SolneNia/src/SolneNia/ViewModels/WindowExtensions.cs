using System;
using System.IO;
using System.Threading.Tasks;
using SolneNia.Blender;
using SolneNia.Resources;

namespace SolneNia.ViewModels
{
    /// <summary>
    /// What the LOD and texture editors ask of their window beyond IWindow itself: the Blender
    /// install from the settings before a mesh export or import, and a DDS texture picked from or
    /// saved to a file.
    /// </summary>
    public static class WindowExtensions
    {
        /// <summary>
        /// The Blender of the settings; proceed is false when none is installed there, or when the
        /// user declines a version that is not compatible.
        /// </summary>
        public static BlenderUtilities EnsureBlender(this IWindow window, out bool proceed)
        {
            var util = new BlenderUtilities(Settings.Default.BlenderPath);
            switch (util.CheckBlenderInstall())
            {
                case BlenderInstallStatus.Installed:
                    proceed = true;
                    break;
                case BlenderInstallStatus.WrongVersion:
                    proceed = window.Confirm(string.Format(Strings.blender_version_incompatible, "", util.GetBlenderVersion()), Strings.blender_blender);
                    break;
                default:
                    window.Alert("Blender was not found. Set its path in the settings.", Strings.blender_blender);
                    proceed = false;
                    break;
            }
            return util;
        }

        /// <summary>
        /// The Blender of the settings, or null when there is none to use; when none is installed
        /// the settings open first so the user can pick it.
        /// </summary>
        public static async Task<BlenderUtilities> EnsureBlender(IWindow window)
        {
            var util = new BlenderUtilities(Settings.Default.BlenderPath);
            if (util.CheckBlenderInstall() == BlenderInstallStatus.NotInstalled)
            {
                await window.ShowSettings();
                util = new BlenderUtilities(Settings.Default.BlenderPath);
            }
            switch (util.CheckBlenderInstall())
            {
                case BlenderInstallStatus.Installed:
                    return util;
                case BlenderInstallStatus.WrongVersion:
                    return await window.ConfirmAsync(string.Format(Strings.blender_version_incompatible, "", util.GetBlenderVersion()), Strings.blender_blender) ? util : null;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Saves the texture to a picked file, as DDS or converted to the picked image type.
        /// </summary>
        public static void PutDDS(this IWindow window, byte[] dds)
        {
            var sfd = window.GetSaveFilepath(FilePickerOptions.TextureFilePicker());
            if (!sfd.Result) return;
            File.WriteAllBytes(sfd.FileName, TC.ConvertData("dds", Path.GetExtension(sfd.FileName), dds, true));
        }

        /// <summary>
        /// A picked DDS or image file as DDS bytes, or null when nothing is picked.
        /// </summary>
        public static async Task<byte[]> GetDDS(this IWindow window, bool requiresAlpha)
        {
            var ofd = window.GetOpenFilepath(FilePickerOptions.TextureFilePicker());
            if (!ofd.Result) return null;
            return await Task.Run(() => TC.ConvertData(ofd.FileName, "dds", requiresAlpha));
        }
    }
}
