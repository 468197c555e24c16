/*
 * Holds the application's shared folder paths, help links and settings access as static members.
 * The plain fields are computed once, when the type is first used, from the user's Documents
 * folder, the common application data folder and the directory of the running assembly. The
 * properties are evaluated on each read and depend on `Settings`. `Settings` must be assigned
 * before `EAFolder`, `EAModsFolder`, `EAThumbnailCache` or `CurrentGamePath` is read, because each
 * of them dereferences it.
 */
using SolneNia.Util;
using System;
using System.IO;

namespace SolneNia
{
    public static class AppGlobals
    {
        //System
        public static string DocumentsFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        /// <summary>
        /// This is the directory that contains the running assembly; the resource paths below are
        /// resolved relative to it.
        /// </summary>
        public static string StudioPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        /// <summary>
        /// Static fields are initialized in textual order, so any field that reads another must be
        /// declared after it; otherwise it would see null.
        /// </summary>
        public static string StudioResourcePath = StudioPath;

        //Forum
        public static string ForumUrl = "http://forum.example";
        public static string CreatorHelpUrl = "http://forum.example/board/8/creator-help";
        public static string TutorialSectionUrl = "http://forum.example/thread/662/index-tutorials-online-manual";
        public static string BugForumThread = "http://forum.example/board/7/bug-error-reports";

        //Studio Temporary
        public static string StudioFolder = System.IO.Path.Combine(AppGlobals.DocumentsFolder, "Sims 4 Studio");
        public static string StudioAppFolder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SolneNia");
        public static string StudioModsFolder = System.IO.Path.Combine(StudioFolder, "Mods");
        public static string StudioCombinedTuningFolder = System.IO.Path.Combine(StudioFolder, "Tuning");
        public static string StudioCacheFolder = System.IO.Path.Combine(StudioFolder, "Cache");
        public static string StudioTuningDescriptions = System.IO.Path.Combine(StudioFolder, "Tuning Descriptions");
        public static string StudioDefaultTuningDescriptions = System.IO.Path.Combine(StudioResourcePath, "Resources", "Tuning", "Descriptions");
        public static string StudioRecolorablesFolder = Path.Combine(StudioResourcePath, "Recolorables");
        public static string StudioLogsFolder = System.IO.Path.Combine(StudioAppFolder, "Logs");
        public static string StudioThumbnailsPath = Path.Combine(StudioResourcePath, "ClientThumbnailsDelta0.package");
        public static string StudioSettingsPath = Path.Combine(StudioFolder, "Settings.xml");
        public static string StudioPalettesPath = Path.Combine(StudioFolder, "Palettes");
        public static string StudioCustomTagsPath = Path.Combine(StudioFolder, "Custom Tags");

        //Dynamic
        public static string EAFolder
        {
            get
            {
                string easFolder = Settings.SimsDocumentsPath;
                // A null or empty stored value triggers the search. The result is written back and
                // saved, so later reads skip the search unless the stored value is cleared.
                if (String.IsNullOrEmpty(easFolder))
                {
                    easFolder = FileUtil.FindPath(System.IO.Path.Combine(AppGlobals.DocumentsFolder, "Electronic Arts", "{0} Sims 4"), true, true, null);
                    Settings.SimsDocumentsPath = easFolder;
                    Settings.Save();
                }
                return easFolder;
            }
        }
        public static string EAModsFolder
        {
            // This reads `EAFolder`, so the first call may search the disk and save the settings.
            get { return Path.Combine(EAFolder, "Mods"); }
        }
        public static string EAThumbnailCache
        {
            get { return System.IO.Path.Combine(EAFolder, "localthumbcache.package"); }
        }
        /// <summary>
        /// This field is null until the host assigns it, and every dynamic property above and below
        /// reads through it.
        /// </summary>
        public static ISettings Settings;
        public static string CurrentGamePath 
        { 
            get 
            { 
                var rawPath = Settings.GamePath;
                // If the configured path fails validation, the expanded form is tried. If that
                // also fails, the raw value is returned unchanged, so callers can still receive a
                // path that is not valid.
                if (!TheDraneto.GamePathIsValid(rawPath))
                    {
                    var expanded = TheDraneto.ExpandGamePath(rawPath);
                    if (TheDraneto.GamePathIsValid(expanded))
                        return expanded;
                    }
                return rawPath;
            }
        }

    }
}
