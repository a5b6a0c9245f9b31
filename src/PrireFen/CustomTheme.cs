/*
 * Loads the app's font and color theme from Custom\\Theme.xml into static strings, with built-in
 * fallbacks. InitializationReadXml must run before the fields are used because they start empty.
 * It reads the font section and then the theme section, and each one loads the file on its own.
 * Theme colors that would leave text or the navigation strip states indistinguishable are replaced
 * by a default palette.
 */
using System.Xml;

namespace PrireFen
{
    struct CustomTheme
    {
        /// <summary>
        /// Each field holds raw text from the XML or a default, and navigatiomStrip_Logo and
        /// captionColor carry flag text that is "true" in every default.
        /// </summary>
        public static string customFontColor = "";//"#92c901", 100, 50, 10,默认色调
        public static string userCustomTheme = "";
        public static string navigatiomStripColor = "";
        public static string navigatiomStripColor_Down = "";
        public static string navigatiomStrip_Logo = "";
        public static string captionColor = ""; //标题栏
        public static string textFont = "";//text 按钮 文本字体
        public static string textFontSize = "";//text 按钮 文本字体

        /// <summary>
        /// 读取自定义字体和颜色的XML
        /// </summary>
        public static void InitializationReadXml()
        {
            ReadFontXml();
            ReadThemeXml();
        }

        /// <summary>
        /// 读取字体XML
        /// </summary>
        private static void ReadFontXml()
        {
            try
            {
                XmlDocument theme = new XmlDocument();
                // The relative path resolves against the current working directory.
                theme.Load("Custom\\Theme.xml");
                XmlNode rootNode = theme.SelectSingleNode("//Font");
                // A missing Font element or child gives a null node, so a NullReferenceException
                // is thrown here or on the next line, and the catch then sets both font values.
                textFont = rootNode.SelectSingleNode("TextFont").InnerText;
                textFontSize = rootNode.SelectSingleNode("TextFontSize").InnerText;
            }
            catch
            {
                textFont = "微软雅黑";
                textFontSize = "12.75";
            }
        }

        /// <summary>
        /// 读取颜色XML
        /// </summary>
        private static void ReadThemeXml()
        {
            try
            {
                XmlDocument theme = new XmlDocument();
                theme.Load("Custom\\Theme.xml");
                XmlNode rootNode = theme.SelectSingleNode("//Theme");
                // All six children must exist, and any missing node throws so that the catch
                // replaces the palette values.
                customFontColor = rootNode.SelectSingleNode("FontColor").InnerText;
                userCustomTheme = rootNode.SelectSingleNode("Theme").InnerText;
                navigatiomStripColor = rootNode.SelectSingleNode("NavigatiomStrip").InnerText;
                navigatiomStripColor_Down = rootNode.SelectSingleNode("NavigatiomStrip_Down").InnerText;
                navigatiomStrip_Logo = rootNode.SelectSingleNode("NavigatiomStrip_Logo").InnerText;
                captionColor = rootNode.SelectSingleNode("caption").InnerText;
                    //背景色和字体颜色一致，默认调换
                    if (customFontColor == userCustomTheme)
                    {
                        // Example: if FontColor and Theme are both "White" the text would be
                        // invisible, so the palette resets to black on white with a Gainsboro
                        // strip, while navigatiomStripColor_Down keeps its file value.
                        customFontColor = "Black";
                        userCustomTheme = "White";
                        navigatiomStripColor = "Gainsboro";
                        navigatiomStrip_Logo = "true";
                        captionColor = "true";
                    }

                    //导航栏亮时和导航栏失去焦点是时，默认调换
                    if (navigatiomStripColor == navigatiomStripColor_Down)
                    {
                        // This check runs after the first one, so equal strip colors in the file
                        // trigger the same reset even when the first check did not.
                        customFontColor = "Black";
                        userCustomTheme = "White";
                        navigatiomStripColor = "Gainsboro";
                        navigatiomStrip_Logo = "true";
                        captionColor = "true";
                    }
            }
            catch
            {
                // Any load or lookup failure lands here; values assigned before the failure are
                // overwritten.
                customFontColor = "Black";
                userCustomTheme = "White";
                navigatiomStripColor = "Gainsboro";
                navigatiomStrip_Logo = "true";
                captionColor = "true";
            }
        }
    }
}
