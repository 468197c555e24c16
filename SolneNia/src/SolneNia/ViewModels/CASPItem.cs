/*
 * Presents one CAS part's metadata as a list item. It takes its sort order, mesh flag,
 * custom-content flag and package name from the metadata when constructed. The thumbnail is found
 * by trying several groups in a fixed order and caching the first hit. The image is decoded
 * lazily, with a default image when decoding fails. Static choice lists give name and value pairs
 * for age, gender, mesh type and part type. An empty value marks the "All" choice. A private
 * helper turns a label into a localization key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using System.Xml.Linq;
using System.Xml.Serialization;
using SolneNia.App;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.Annotations;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CASP;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Object;
using SolneNia.Data.IO.Object.Shapes;
using SolneNia.Data.IO.Object.Slot;
using SolneNia.Data.Util;
using SolneNia.Util;


namespace SolneNia.ViewModels {
    public partial class CASPItem : IDisplayItem, IResourceKey, INotifyPropertyChanged
    {
        public CASPItem(IResourceProvider game_files, SolneNia.Data.FileDb.Models.CASContentMetadata casp) {
            this.game_files = game_files;
            Name = casp.Name; 
            HasMesh = casp.HasLods;
            // Combines the two display indices into one sort key. For example, display index 3
            // with secondary index 4 gives 34.
            SortIndex = (int)casp.DisplayIndex * 10 + casp.SecondaryDisplayIndex;
            Instance = (ulong)casp.Instance;
            PrototypeId = Convert.ToUInt64(casp.PrototypeId, 16);
            package_name = casp.PackageName;

            // Any item with a non-empty package name is treated as custom content.
            IsCC = !string.IsNullOrEmpty(casp.PackageName);

            // The metadata is stored before ParseOutfitCategory runs, so anything that method
            // reads from meta is already set.
            meta = casp;

            ParseOutfitCategory();
        }
        public ImageSource PackIcon => PackIconCache.GetIcon(game_files, meta.PackID);

        public void Parse(Stream s)
        {
        }

        private void ParseOutfitCategory()
        {
            // Starts with an empty list, so HasFlag is false for every category until values are
            // added.
            CASPCategoryFlagValues =
                new List<CASPOutfitCategoryFlagValue>();
        }

        public bool HasFlag(string catagoryName)
        {
            // Enum.Parse is case-sensitive and throws ArgumentException for a name that is not in
            // the enum.
            CASPOutfitCategoryFlagValue flagVlaue = (CASPOutfitCategoryFlagValue)Enum.Parse(typeof(CASPOutfitCategoryFlagValue), catagoryName);
            return CASPCategoryFlagValues.Any(flag => flag == flagVlaue);

        }
        public bool Equals(IResourceKey other) => false;

        public bool Equals(IResourceKey left, IResourceKey right) => false;

        public int CompareTo(IResourceKey other) => -1;

        public int GetHashCode(IResourceKey other) => Instance.GetHashCode() ^ other.Instance.GetHashCode();

        public CatalogThumbnail Thumbnail
        {
            get
            {
                // Only a found thumbnail is cached. If none of the groups has one, the next read
                // searches all of them again.
                if (_thumbnail == null) {

                    // The groups are tried in this order: 2, 258, 1, 257. A thumbnail in group 2
                    // wins even when group 1 also has one.
                    uint[] type_groups = new uint[] {
                        2, 258, 1, 257
                    };

                    foreach (uint gr in type_groups) {
                        IResourceHandle entry = game_files.Find(CASPartThumbnail.Type, gr, Instance);
                        if (entry != null)
                        {
                            _thumbnail = entry.Data<CatalogThumbnail>();
                            break; // NOTE : first gr priorial in type_groups
                        }
                    }
                }
                return _thumbnail;
            }
        }

        /// <summary>
        /// Both image properties share the same cached value.
        /// </summary>
        public ImageSource ThumbnailImage => ThumbnailColorImage;

        public ImageSource ThumbnailColorImage
        {
            get
            {
                if (thumbnail_image == null)
                {
                    try
                    {
                        // A decode exception is logged and replaced by the default image. The
                        // value assigned here is kept for every later read.
                        thumbnail_image = Thumbnail != null
                            ? WPFUtil.ToImageSource(Thumbnail.RawImageData)
                            : DefaultThumbnail.INA;
                    }
                    catch (Exception ex)
                    {
                        BRADATO.Logger.Log(ex);
                        thumbnail_image = DefaultThumbnail.INA;
                    }
                }
                return thumbnail_image;
            }
        }

        public override string ToString()
        {
            return Name;
        }


        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged(string propertyName) {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns an empty string rather than null when there is no package name.
        /// </summary>
        public string DisplayName => !string.IsNullOrEmpty(package_name) ? package_name : "";

        public string SearchText => string.Join(" ", new[] { package_name, Name, Instance.ToString("X16"), ((PackID)meta.PackID).ToString() }.Where(x => !string.IsNullOrEmpty(x)));

        /// <summary>
        /// Runs once per type, before first use, and fills the shared choice lists.
        /// </summary>
        static CASPItem()
        {
            ThumbnailTypes = new[] {
                BodyPartThumbnail.Type,
                CASPartThumbnail.Type
            };
            CASAges = new List<CloneListChoice>
            {
                new CloneListChoice {
                    // In each filter list, an empty value stands for the "All" choice.
                    Name = "All",
                    Value = ""
                },
                new CloneListChoice {
                    Name = "Adult",
                    Value = "y"
                },
                new CloneListChoice {
                    Name = "Child",
                    Value = "c"
                }
            };
            CASGenders = new List<CloneListChoice>
            {
                new CloneListChoice {
                    Name = "All",
                    Value = ""
                },
                new CloneListChoice {
                    Name = "Female",
                    Value = "f"
                },
                new CloneListChoice {
                    Name = "Male",
                    Value = "m"
                },
                new CloneListChoice {
                    Name = "Universal",
                    Value = "u"
                }
            };
            // This list has no "All" entry, so a mesh type must always be chosen.
            CASPMeshTypes = new List<CloneListChoice>
            {
                new CloneListChoice {
                    Name = "Accessory",
                    Value = "Acc"
                },
                new CloneListChoice {
                    Name = "Hair",
                    Value = "Hair"
                },
                new CloneListChoice {
                    Name = "Hat",
                    Value = "Hat"
                }
            };
            // The values are matched as given. "makeupfacepaint" is lower-case, unlike the other
            // makeup values.
            CASPartTypes = new List<CloneListChoice>
            {
                new CloneListChoice {
                    Name = "All",
                    Value = ""
                },
                new CloneListChoice {
                    Name = "Clothing Top",
                    Value = "Top"
                },
                new CloneListChoice {
                    Name = "Clothing Bottom",
                    Value = "Bottom"
                },
                new CloneListChoice {
                    Name = "Clothing Body",
                    Value = "Body"
                },
                new CloneListChoice {
                    Name = "Hair",
                    Value = "Hair"
                },
                new CloneListChoice {
                    Name = "Head",
                    Value = "Head"
                },
                new CloneListChoice {
                    Name = "Accessory",
                    Value = "Acc"
                },
                new CloneListChoice {
                    Name = "Hat",
                    Value = "Hat"
                },
                new CloneListChoice {
                    Name = "Shoes",
                    Value = "Shoes"
                },
                new CloneListChoice {
                    Name = "Blush",
                    Value = "MakeupBlush"
                },
                new CloneListChoice {
                    Name = "Eyebrows",
                    Value = "MakeupEyebrows"
                },
                new CloneListChoice {
                    Name = "Eye Color",
                    Value = "MakeupEyecolor"
                },
                new CloneListChoice {
                    Name = "Eyeliner",
                    Value = "MakeupEyeliner"
                },
                new CloneListChoice {
                    Name = "Eye Shadow",
                    Value = "MakeupEyeshadow"
                },
                new CloneListChoice {
                    Name = "Facepaint",
                    Value = "makeupfacepaint"
                },
                new CloneListChoice {
                    Name = "Lipstick",
                    Value = "MakeupLipstick"
                },
                new CloneListChoice {
                    Name = "Skin Detail",
                    Value = "SkinDetail"
                },
                new CloneListChoice {
                    Name = "Tattoo",
                    Value = "Tattoo"
                },
                new CloneListChoice {
                    Name = "Facial Hair",
                    Value = "FacialHair"
                }
            };
        }


        /// <summary>
        /// Converts the RLE image's DDS data to a bitmap through the shared texture converter
        /// instance.
        /// </summary>
        public static System.Drawing.Bitmap getBitMapFromRLE(RLE2ImageResource rle) {
            return TextureCompressBase.Instance.DDS2BMP(rle.DDS, false);
        }

        #region UIString
        /// <summary>
        /// 翻譯ＵＩ字串
        /// </summary>
        private static string Translate(string key)
        {
            // Builds the key from the label in lower case with spaces turned into underscores. For
            // example, "Eye Color" becomes "clone_filter_eye_color", which is resolved against the
            // main window.
            return WPFLocalizeExtension.Extensions.LocExtension.GetLocalizedValue<string>(
                 "clone_filter_" + key.ToLower().Replace(" ", "_"), Application.Current.MainWindow, (IValueConverter)null, null);

        }
        #endregion

    }
}
