/*
 * Checks the strings resource in two ways: by reflection over every public static string property
 * of Strings, and by key through Localization.Get. The second test shows that a lookup by key
 * returns the same text as the property, or null when no string has that key.
 */
using System.Reflection;
using SolneNia.Resources;
using Xunit;

namespace SolneNia.Tests.UI
{
    public class StringsTests
    {
        [Fact]
        public void EveryStringTheCodeNamesHasText()
        {
            // The properties are static, so GetValue(null) reads them. Any name left after the
            // filter belongs to a string whose text is null or blank, and Assert.Empty lists those
            // names when it fails.
            var names = typeof(Strings).GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(string))
                .Where(p => string.IsNullOrWhiteSpace((string)p.GetValue(null)))
                .Select(p => p.Name);
            Assert.Empty(names);
        }

        [Fact]
        public void LookupByKeyFindsTextOrNothing()
        {
            Assert.Equal(Strings.generic_loading, Localization.Get("generic_loading"));
            Assert.Equal("Eye Color", Localization.Get("clone_filter_eye_color"));
            // SettingsViewModel shows the key itself when the lookup finds nothing.
            Assert.Null(Localization.Get("PopupType_NoSuchPopup"));
        }
    }
}
