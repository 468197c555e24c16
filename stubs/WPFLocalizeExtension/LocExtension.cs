// Stands in for WPFLocalizeExtension: LocExtension.GetLocalizedValue, which looks a key up in the
// string resources of the assembly the target element belongs to (the program's Strings), and
// hands it through the converter when one is given.
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows;
using System.Windows.Data;

namespace WPFLocalizeExtension.Extensions
{
    public class LocExtension
    {
        public static T GetLocalizedValue<T>(string key, DependencyObject target, IValueConverter converter, CultureInfo culture)
        {
            var assembly = target?.GetType().Assembly ?? Assembly.GetEntryAssembly();
            object value = null;
            foreach (var name in assembly.GetManifestResourceNames())
            {
                if (!name.EndsWith(".resources")) continue;
                value = new ResourceManager(name.Substring(0, name.Length - ".resources".Length), assembly).GetObject(key, culture);
                if (value != null) break;
            }
            if (converter != null)
                value = converter.Convert(value, typeof(T), null, culture ?? CultureInfo.CurrentUICulture);
            return value is T t ? t : default;
        }
    }
}
