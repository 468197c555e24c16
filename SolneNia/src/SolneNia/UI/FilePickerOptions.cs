namespace SolneNia
{
    /// <summary>
    /// What a file or folder picker of the window (IWindow) asks for: its caption, the starting
    /// path or file name, the file types offered and whether several files may be picked. The
    /// factories give the program's pickers.
    /// </summary>
    public class FilePickerOptions
    {
        public enum Ext
        {
            All,
            Package,
            BatchExport,
            PNG,
            DDS,
            XML,
            Binary,
            CSV,
            Blend,
        }

        public string Caption { get; set; }

        public string DefaultFilepath { get; set; }

        /// <summary>
        /// Whether the picker appends the chosen type's extension to a name typed without one.
        /// </summary>
        public bool AddExtension { get; set; } = true;

        public bool Multiselect { get; set; }

        public List<Ext> Extensions { get; set; } = new List<Ext>();

        /// <summary>
        /// The file name pattern of a type: a batch export is a folder of files of any type.
        /// </summary>
        static string Pattern(Ext ext)
        {
            switch (ext)
            {
                case Ext.All:
                case Ext.BatchExport:
                    return "*.*";
                default:
                    return "*." + ext.ToString().ToLower();
            }
        }

        /// <summary>
        /// The picker filter, one "name|pattern" pair a type; empty for no types (any file).
        /// </summary>
        public string Filter => string.Join("|", Extensions.Select(x => $"{x} ({Pattern(x)})|{Pattern(x)}"));

        public static FilePickerOptions Package() => new FilePickerOptions { Extensions = { Ext.Package } };
        public static FilePickerOptions Batch() => new FilePickerOptions { Multiselect = true, Extensions = { Ext.All } };
        public static FilePickerOptions BatchExport() => new FilePickerOptions();
        public static FilePickerOptions Binary() => new FilePickerOptions { Extensions = { Ext.Binary, Ext.All } };
        public static FilePickerOptions Xml() => new FilePickerOptions { Extensions = { Ext.XML } };
        public static FilePickerOptions CSV() => new FilePickerOptions { Extensions = { Ext.CSV } };
        public static FilePickerOptions Blender() => new FilePickerOptions { Extensions = { Ext.Blend } };
        public static FilePickerOptions PngFilePicker() => new FilePickerOptions { Extensions = { Ext.PNG } };
        public static FilePickerOptions ThumbnailFilePicker() => new FilePickerOptions { Extensions = { Ext.PNG } };
        public static FilePickerOptions TextureFilePicker() => new FilePickerOptions { Extensions = { Ext.PNG, Ext.DDS } };
        public static FilePickerOptions Folder() => new FilePickerOptions();

        /// <summary>
        /// A picker that looks for the named file.
        /// </summary>
        public static FilePickerOptions FindFile(string name) => new FilePickerOptions { Caption = name, DefaultFilepath = name };
    }
}
