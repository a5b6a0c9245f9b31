/*
 * Drives MainForm through reflection. Find reads a private control field by name, and Click sets
 * the input, presses a named button and returns the output box's text. Most tests use the one form
 * from the class fixture. The theme test builds its own form after writing a Theme.xml, because
 * Load applies the theme only on a form's first Show.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PrireFen.Tests
{
    /// <summary>
    /// The button tests share one window, as the program does. Under Mono, System.Web (which
    /// BingTranslation loads) swaps out the test domain's configuration, so the window reads its
    /// settings before any test of this class runs.
    /// </summary>
    public class MainFormTests : IClassFixture<MainForm>
    {
        private readonly MainForm form;

        public MainFormTests(MainForm form)
        {
            this.form = form;
            // PerformClick raises Click only when the button can be selected, which needs the form
            // to be visible. Showing the fixture form here lets Click work.
            form.Show();
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // GetField searches MainForm's private instance fields. A wrong name gives null, and
            // GetValue then throws NullReferenceException.
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        string Click(string button, string input)
        {
            Find<TextBox>(form, "inputTextBox").Text = input;
            Find<Button>(form, button).PerformClick();
            return Find<TextBox>(form, "outputTextBox").Text;
        }

        [Fact]
        public void ShowsTheThemeOfCustomThemeXmlAndClosesOnCross()
        {
            WorkingFolder.Create(theme: WorkingFolder.Theme("Yellow", "#102030", "Red", "Blue"));
            MainForm themed = new MainForm();
            themed.Show();

            // ToArgb puts alpha 0xFF in the top byte; the mask keeps only RGB, so #102030 compares
            // as 0x102030.
            Assert.Equal(0x102030, themed.BackColor.ToArgb() & 0xFFFFFF);
            Assert.Equal(Color.Yellow, themed.ForeColor);
            // The theme's caption flag is true, so the caption panel copies the navigation strip
            // colour, Red.
            Assert.Equal(Color.Red, Find<Panel>(themed, "captionPanel").BackColor);
            Assert.False(Find<Label>(themed, "logoLabel").Visible);
            Font font = Find<TextBox>(themed, "inputTextBox").Font;
            Assert.Equal(14.25f, font.Size);
            Assert.Equal("DejaVu Serif", font.Name);
            Assert.Equal(font, Find<Button>(themed, "aboutButton").Font);
            Assert.Equal("PrireFen 1.0.0.0", Find<Label>(themed, "titleLabel").Text);

            Find<Button>(themed, "closeButton").PerformClick();
            // Close on a form opened with Show disposes it, after the fade-out animation.
            Assert.True(themed.IsDisposed);
        }

        [Fact]
        public void EmptyInputLeavesTheOutput()
        {
            Find<TextBox>(form, "outputTextBox").Text = "你好";
            foreach (string button in new[] { "youdaoTranslationButton", "youdaoDictionaryButton", "bingTranslationButton", "baiduTranslationButton" })
                Assert.Equal("你好", Click(button, " \r\n "));
        }

        [Fact]
        public void YoudaoTranslationCutsLongTextAtSpacesAndJoinsTheChunks()
        {
            WorkingFolder.Create();
            // Twenty repeats of a 25-character phrase make 500 characters. That is over the 200 at
            // which the server answers errorCode 20, so one request for all the text would fail.
            string input = string.Concat(Enumerable.Repeat("hello world good morning ", 20));

            Assert.Equal(input.Replace("hello", "你好").Replace("world", "世界").Replace("good", "好").Replace("morning", "早上"),
                Click("youdaoTranslationButton", input));
        }

        [Fact]
        public void YoudaoDictionaryGivesTranslationBasicAndWebExplains()
        {
            WorkingFolder.Create();

            // Three lookups in a row: each must release its connection to the proxy.
            for (int i = 0; i < 3; i++)
                Assert.Equal("翻译：\r\n书\r\n基本释义：\r\nn. 书；书籍\r\nv. 预订\r\n\r\n网络释义：\r\nbook\r\n书\r\n",
                    Click("youdaoDictionaryButton", "book"));
        }

        [Fact]
        public void BingTranslationShowsTheTranslationOrSaysItFailed()
        {
            // An empty appId makes the server answer 400, and for that case the test expects 翻译失败.
            Assert.Equal("翻译：" + Environment.NewLine + "好 早上, 世界!", Click("bingTranslationButton", "good morning, world!"));
            Assert.Equal("翻译失败", BingTranslation.Translate("", "hello", "en", "zh-CHS"));
        }

        [Fact]
        public void BaiduTranslationShowsTheTranslation()
        {
            Assert.Equal("我 爱 这 城市", Click("baiduTranslationButton", "I love the city"));
        }
    }
}
