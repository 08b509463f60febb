/*
 * Checks that three ThemeStrings properties return their expected English text.
 */
using Xunit;
using ZensaLix.CommandPlayer.Theme.Localization;

namespace ZensaLix.CommandPlayer.Theme.Tests
{
    public class LocalizationTests
    {
        [Fact]
        public void ThemeStringsAnswerTheEmbeddedResourceValues()
        {
            Assert.Equal("Close", ThemeStrings.Common_Close);
            // The value is compared raw, so the {0} placeholder must remain in the stored text.
            Assert.Equal("{0} items selected", ThemeStrings.MultiSelectComboBox_MultipleItemsSelected);
            Assert.Equal("Last 14 Days", ThemeStrings.DateRangePicker_Last14Days);
        }
    }
}
