/*
 * Edits a swatch's color list through three slots, A, B and C, where Transparent means the slot is
 * empty. The constructor copies the existing colors into the slots and creates one clear command
 * per slot. Every slot change calls UpdateColors, which rebuilds the resource's list from the
 * slots in A, C, B order. UpdateColors drops empty slots and forces each color opaque. The
 * HasColor flags tell the view which slots hold a color.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;
using SolneNia.Data.Util;
using SolneNia.Resources;

namespace SolneNia.ViewModels.Generic
{
    public class SwatchThumbnailColorsViewModel : SwatchThumbnailViewModel, ISwatchColors, INotifyPropertyChanged, ISwatchEditor
    {
        private ICommand clear_color_c_command;
        private ICommand clear_color_b_command;
        private ICommand clear_color_a_command;
        /// <summary>
        /// Transparent is the empty marker. UpdateColors drops slots holding it, and the HasColor
        /// flags compare against it.
        /// </summary>
        private Color _colorA = Colors.Transparent;
        private Color _colorB = Colors.Transparent;
        private Color _colorC = Colors.Transparent;

        public SwatchThumbnailColorsViewModel(Sims4SwatchContent other)
            : base(other)
        {
            this.InitSwatchColors();
        }

        public override string LocalizedText => Strings.editor_tags_color;


        public List<Color> SwatchColors
        {
            get => this.SwatchResource.SwatchColors;
            set
            {
                // List does not override Equals, so only the same list instance returns early. A
                // new list with identical contents still counts as a change.
                if (object.Equals((object)this.SwatchColors, (object)value))
                    return;
                this.SwatchResource.SwatchColors = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(SwatchColors));
            }
        }

        public INotifyPropertyChanged ChangeSource => (INotifyPropertyChanged)this;

        /// <summary>
        /// Mapping: one color goes to A; two go to A and B; three or more go to A, then index 1 to
        /// C and index 2 to B, and any extras are ignored. For example, [red, green, blue] gives
        /// A=red, C=green, B=blue, and UpdateColors writes back [red, green, blue].
        /// </summary>
        protected void InitSwatchColors()
        {
            // A copy is needed because each slot setter calls UpdateColors, which replaces
            // SwatchResource.SwatchColors with a new list while this method is still reading.
            List<Color> list = this.SwatchResource.SwatchColors.ToList<Color>();
            if (list.Count > 0)
                this.ColorA = ((IEnumerable<Color>)list).ElementAtOrDefault<Color>(0);
            if (list.Count == 2)
                this.ColorB = ((IEnumerable<Color>)list).ElementAtOrDefault<Color>(1);
            if (list.Count > 2)
            {
                this.ColorC = ((IEnumerable<Color>)list).ElementAtOrDefault<Color>(1);
                this.ColorB = ((IEnumerable<Color>)list).ElementAtOrDefault<Color>(2);
            }
            // Clearing sets the slot to Transparent, which drops that color from the list through
            // UpdateColors.
            this.ClearColorA = (ICommand)new GenericUserCommand((Action)(() => this.ColorA = Colors.Transparent));
            this.ClearColorB = (ICommand)new GenericUserCommand((Action)(() => this.ColorB = Colors.Transparent));
            this.ClearColorC = (ICommand)new GenericUserCommand((Action)(() => this.ColorC = Colors.Transparent));
        }

        public ICommand ClearColorC
        {
            get => this.clear_color_c_command;
            // Private setter, assigned only from InitSwatchColors.
            private set
            {
                if (object.Equals((object)this.clear_color_c_command, (object)value))
                    return;
                this.clear_color_c_command = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(ClearColorC));
            }
        }

        public ICommand ClearColorB
        {
            get => this.clear_color_b_command;
            private set
            {
                if (object.Equals((object)this.clear_color_b_command, (object)value))
                    return;
                this.clear_color_b_command = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(ClearColorB));
            }
        }

        public ICommand ClearColorA
        {
            get => this.clear_color_a_command;
            private set
            {
                if (object.Equals((object)this.clear_color_a_command, (object)value))
                    return;
                this.clear_color_a_command = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(ClearColorA));
            }
        }

        public Color ColorC
        {
            get => this._colorC;
            set
            {
                // Color equality compares the channel values, so an unchanged color returns early
                // without rewriting the list.
                if (((Color)value).Equals((object)this._colorC))
                    return;
                this._colorC = value;
                this.IsChanged = true;
                // The list is rebuilt before the notifications, so listeners read an updated
                // SwatchColors.
                this.UpdateColors();
                this.OnPropertyChanged("HasColorC");
                this.OnPropertyChanged(nameof(ColorC));
            }
        }

        /// <summary>
        /// Only exact Transparent counts as empty. A color with alpha 0 but different RGB counts as
        /// present, and UpdateColors writes it as opaque.
        /// </summary>
        public bool HasColorC => this.ColorC != Colors.Transparent;

        public Color ColorB
        {
            get => this._colorB;
            set
            {
                if (((Color)value).Equals((object)this._colorB))
                    return;
                this._colorB = value;
                this.IsChanged = true;
                this.UpdateColors();
                this.OnPropertyChanged("HasColorB");
                this.OnPropertyChanged(nameof(ColorB));
            }
        }

        public bool HasColorB => this.ColorB != Colors.Transparent;

        public Color ColorA
        {
            get => this._colorA;
            set
            {
                if (((Color)value).Equals((object)this._colorA))
                    return;
                this._colorA = value;
                this.IsChanged = true;
                this.UpdateColors();
                this.OnPropertyChanged("HasColorA");
                this.OnPropertyChanged(nameof(ColorA));
            }
        }

        public bool HasColorA => this.ColorA != Colors.Transparent;

        private void UpdateColors()
        {
            // With A=red, B=Transparent and C=(128,0,200,0), the result is [red, (255,0,200,0)].
            // When all three slots are empty, the result is an empty list.
            this.SwatchResource.SwatchColors = ((IEnumerable<Color>)new Color[3]
            {
        this.ColorA,
        this.ColorC,
        this.ColorB
            }).Where<Color>((Func<Color, bool>)(x => x != Colors.Transparent)).Select<Color, Color>((Func<Color, Color>)(x => Color.FromArgb(byte.MaxValue, x.R, x.G, x.B))).ToList<Color>();
        }

    }
}
