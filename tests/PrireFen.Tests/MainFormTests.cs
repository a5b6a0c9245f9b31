using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PrireFen.Tests
{
    public class MainFormTests
    {
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static string Click(string button, string input)
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                Find<TextBox>(form, "inputTextBox").Text = input;
                Find<Button>(form, button).PerformClick();
                return Find<TextBox>(form, "outputTextBox").Text;
            }
        }

        [Fact]
        public void ShowsTheThemeOfCustomThemeXmlAndClosesOnCross()
        {
            WorkingFolder.Create(theme: WorkingFolder.Theme("Yellow", "#102030", "Red", "Blue"));
            MainForm form = new MainForm();
            form.Show();

            Assert.Equal(0x102030, form.BackColor.ToArgb() & 0xFFFFFF);
            Assert.Equal(Color.Yellow, form.ForeColor);
            Assert.Equal(Color.Red, Find<Panel>(form, "captionPanel").BackColor);
            Assert.False(Find<Label>(form, "logoLabel").Visible);
            Font font = Find<TextBox>(form, "inputTextBox").Font;
            Assert.Equal(14.25f, font.Size);
            Assert.Equal("DejaVu Serif", font.Name);
            Assert.Equal(font, Find<Button>(form, "aboutButton").Font);
            Assert.Equal("PrireFen 1.0.0.0", Find<Label>(form, "titleLabel").Text);

            Find<Button>(form, "closeButton").PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void EmptyInputLeavesTheOutput()
        {
            WorkingFolder.Create();
            using (MainForm form = new MainForm())
            {
                form.Show();
                Find<TextBox>(form, "outputTextBox").Text = "你好";
                Find<TextBox>(form, "inputTextBox").Text = " \r\n ";
                foreach (string button in new[] { "youdaoTranslationButton", "youdaoDictionaryButton", "bingTranslationButton", "baiduTranslationButton" })
                {
                    Find<Button>(form, button).PerformClick();
                    Assert.Equal("你好", Find<TextBox>(form, "outputTextBox").Text);
                }
            }
        }

        [Fact]
        public void YoudaoTranslationCutsLongTextAtSpacesAndJoinsTheChunks()
        {
            WorkingFolder.Create();
            string input = string.Concat(Enumerable.Repeat("hello world good morning ", 20));

            Assert.Equal(input.Replace("hello", "你好").Replace("world", "世界").Replace("good", "好").Replace("morning", "早上"),
                Click("youdaoTranslationButton", input));
        }

        [Fact]
        public void YoudaoDictionaryGivesTranslationBasicAndWebExplains()
        {
            WorkingFolder.Create();

            Assert.Equal("翻译：\r\n书\r\n基本释义：\r\nn. 书；书籍\r\nv. 预订\r\n\r\n网络释义：\r\nbook\r\n书\r\n",
                Click("youdaoDictionaryButton", "book"));
        }

        [Fact]
        public void BingTranslationShowsTheTranslation()
        {
            WorkingFolder.Create();

            Assert.Equal("翻译：" + Environment.NewLine + "好 早上, 世界!", Click("bingTranslationButton", "good morning, world!"));
        }

        [Fact]
        public void BaiduTranslationShowsTheTranslation()
        {
            WorkingFolder.Create();

            Assert.Equal("我 爱 这 城市", Click("baiduTranslationButton", "I love the city"));
        }
    }
}
