/*
 * Checks how CustomTheme.InitializationReadXml fills its fields from the working folder. With no
 * Custom\Theme.xml, it sets the default font, colours and flags. When the font colour equals the
 * background, the colours, logo and caption flags fall back to defaults, while the font and the
 * _Down strip colour still come from the file.
 */
using Xunit;

namespace PrireFen.Tests
{
    public class ThemeTests
    {
        [Fact]
        public void WithoutAThemeFileTheDefaultsAreUsed()
        {
            WorkingFolder.Create();
            CustomTheme.InitializationReadXml();

            Assert.Equal(new[] { "微软雅黑", "12.75", "Black", "White", "Gainsboro", "true", "true" },
                new[] { CustomTheme.textFont, CustomTheme.textFontSize, CustomTheme.customFontColor, CustomTheme.userCustomTheme,
                    CustomTheme.navigatiomStripColor, CustomTheme.navigatiomStrip_Logo, CustomTheme.captionColor });
        }

        [Fact]
        public void FontColorEqualToTheBackgroundFallsBackToTheDefaultColours()
        {
            // Setting caption to false lets the test see the flag reset to true along with the
            // other defaults.
            WorkingFolder.Create(theme: WorkingFolder.Theme("Navy", "Navy", "Red", "Blue").Replace("<caption>true", "<caption>false"));
            CustomTheme.InitializationReadXml();

            Assert.Equal(new[] { "DejaVu Serif", "Black", "White", "Gainsboro", "Blue", "true", "true" },
                new[] { CustomTheme.textFont, CustomTheme.customFontColor, CustomTheme.userCustomTheme, CustomTheme.navigatiomStripColor,
                    CustomTheme.navigatiomStripColor_Down, CustomTheme.navigatiomStrip_Logo, CustomTheme.captionColor });
        }
    }
}
