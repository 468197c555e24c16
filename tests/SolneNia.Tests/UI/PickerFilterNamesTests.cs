// The catalog picker offers its content types and game packs by their localisation keys: each
// must find its text in the strings resource.
using SolneNia.Shared.ViewModels.Core;
using Xunit;

namespace SolneNia.Tests.UI
{
    public class PickerFilterNamesTests
    {
        [Fact]
        public void EveryContentTypeAndGamePackHasText()
        {
            var filters = ContentTypeFilter.All.Concat(GamePackChoiceViewModel.GetPacks()).ToArray();

            Assert.True(filters.Length > 3);
            Assert.Empty(filters.Where(f => string.IsNullOrWhiteSpace(f.DisplayName)).Select(f => f.NameKey));
        }
    }
}
