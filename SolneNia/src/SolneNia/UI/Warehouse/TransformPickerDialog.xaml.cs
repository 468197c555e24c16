using System.Globalization;
using System.Windows;
using SolneNia.UI.Core;

namespace SolneNia.UI.Warehouse
{
    /// <summary>
    /// The transform dialog of the rig and bone editors: a mode ("Offset" adds to the positions,
    /// "Move" sets them) and a position whose blank axes stay null.
    /// </summary>
    public partial class TransformPickerDialog : BRADATOWindow, ITransformDialog
    {
        public TransformPickerDialog()
        {
            InitializeComponent();
        }

        public ITransformDialog Model => this;

        public IWindow Window => this;

        public string Mode => MoveMode.IsChecked == true ? "Move" : "Offset";

        public float? PosX { get => Read(PosXText.Text); set => PosXText.Text = Write(value); }
        public float? PosY { get => Read(PosYText.Text); set => PosYText.Text = Write(value); }
        public float? PosZ { get => Read(PosZText.Text); set => PosZText.Text = Write(value); }

        static float? Read(string text) => float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : null;

        static string Write(float? value) => value?.ToString(CultureInfo.InvariantCulture) ?? "";

        void OK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
