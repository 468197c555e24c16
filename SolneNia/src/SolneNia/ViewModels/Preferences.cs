/*
 * Preference records that pair a settings group with a file extension, and a popup type with its
 * chosen behavior.
 */
using System;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;
using SolneNia.Util;
using System.ComponentModel;
using System.Windows.Controls;
using Serilog;

namespace SolneNia.ViewModels
{
    public class FilePickerSavePreference
    {
        /// <summary>
        /// The settings group tag.
        /// </summary>
        public string SettingsGroup
        {
            get; set;
        }
        /// <summary>
        /// The file extension, ex: "package".
        /// </summary>
        public string Extension
        {
            get; set;
        }
    }

    public class PopupPreference
    {
        public PopupType PopupType { get; set; }
        public PopupOption Behavior { get; set; }

        public PopupCategory Category 
        {
            get 
            {
                PopupCategory category;
                // The category is not stored; it is derived on each read from the text before the
                // first underscore in the `PopupType` name. If that text names no `PopupCategory`
                // member, `Unknown` is returned.
                if (!Enum.TryParse(PopupType.ToString().Split('_').FirstOrDefault(), out category))
                    return PopupCategory.Unknown;
                return category;
            }
        }
    }
}
