/*
 * Runs the borderless main window. On load it reads the theme once and applies its colours and one
 * shared font, and it tints the navigation strip by focus. Dragging the caption moves the window.
 * Each button sends the input text to one of four translation routes and puts the result in the
 * output box. Both Youdao buttons use one YoudaoTranslation instance, which an hourly timer also
 * calls; Bing and Baidu take their ids from app settings read when the form is built. Empty input
 * beeps and stops before any request.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace PrireFen
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Both settings are read once, at construction. A missing key gives null, and the Baidu
        /// URL concatenation turns null into an empty client_id.
        /// </summary>
        private string bingAppId = ConfigurationManager.AppSettings["BingAppId"];
        private string baiduClientId = ConfigurationManager.AppSettings["BaiduClientId"];

        /// <summary>
        /// The same instance serves both Youdao buttons and keyListTimer's Elapsed handler.
        /// </summary>
        private YoudaoTranslation youdaoTranslation = new YoudaoTranslation();

        /// <summary>
        /// 每小时写回API列表
        /// </summary>
        private System.Timers.Timer keyListTimer = new System.Timers.Timer(3600000);

        public MainForm()
        {
            InitializeComponent();
            titleLabel.Text = SoftwareInformation.AssemblyTitle + " " + SoftwareInformation.AssemblyVersion;
            // With no SynchronizingObject set, System.Timers.Timer raises Elapsed on a thread-pool
            // thread, so timer_Elapsed runs off the UI thread. It runs once every 3,600,000 ms,
            // which is one hour.
            keyListTimer.Elapsed += youdaoTranslation.timer_Elapsed;
            keyListTimer.Start();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            CustomTheme.InitializationReadXml();
            // ColorTranslator.FromHtml accepts both colour names such as White and #RRGGBB strings
            // such as #102030.
            BackColor = ColorTranslator.FromHtml(CustomTheme.userCustomTheme);
            ForeColor = ColorTranslator.FromHtml(CustomTheme.customFontColor);
            navigationPanel.BackColor = ColorTranslator.FromHtml(CustomTheme.navigatiomStripColor);
            // The flag is compared to the exact string "true"; any other value leaves the caption
            // panel at its default colour.
            if (CustomTheme.captionColor == "true")
                captionPanel.BackColor = navigationPanel.BackColor;
            logoLabel.Visible = CustomTheme.navigatiomStrip_Logo == "true";

            // InvariantCulture makes "14.25" parse with a dot whatever the user's locale is. A
            // value that is not a number throws FormatException.
            Font textFont = new Font(CustomTheme.textFont, float.Parse(CustomTheme.textFontSize, CultureInfo.InvariantCulture));
            foreach (Control control in new Control[] { inputTextBox, outputTextBox, youdaoTranslationButton,
                youdaoDictionaryButton, bingTranslationButton, baiduTranslationButton, aboutButton })
            {
                control.Font = textFont;
            }

            // AW_BLEND fades the window in over 300 ms.
            Animate.AnimateWindow(Handle, 300, Animate.AW_BLEND);
        }

        private void MainForm_Activated(object sender, EventArgs e)
        {
            navigationPanel.BackColor = ColorTranslator.FromHtml(CustomTheme.navigatiomStripColor);
        }

        private void MainForm_Deactivate(object sender, EventArgs e)
        {
            // Together with the Activated handler, this makes the strip show whether the window
            // has focus: the normal colour when active, the _Down colour when not.
            navigationPanel.BackColor = ColorTranslator.FromHtml(CustomTheme.navigatiomStripColor_Down);
        }

        /// <summary>
        /// 拖动标题栏移动窗体
        /// </summary>
        private void captionPanel_MouseDown(object sender, MouseEventArgs e)
        {
            MobileForm.ReleaseCapture();
            // ReleaseCapture, then WM_SYSCOMMAND with SC_MOVE plus HTCAPTION, hands the drag to
            // the system's own window move. titleLabel uses this handler too, so dragging the
            // title text also moves the window.
            MobileForm.SendMessage(Handle, MobileForm.WM_SYSCOMMAND, MobileForm.SC_MOVE + MobileForm.HTCAPTION, 0);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // AW_HIDE fades the window out before Close disposes it.
            Animate.AnimateWindow(Handle, 300, Animate.AW_BLEND | Animate.AW_HIDE);
            Close();
        }

        private void youdaoTranslationButton_Click(object sender, EventArgs e)
        {
            if (InputIsEmpty()) return;
            ShowResult(youdaoTranslation.YDTranslation(inputTextBox.Text));
        }

        private void youdaoDictionaryButton_Click(object sender, EventArgs e)
        {
            if (InputIsEmpty()) return;
            ShowResult(youdaoTranslation.Dictionary(inputTextBox.Text));
        }

        private void bingTranslationButton_Click(object sender, EventArgs e)
        {
            if (InputIsEmpty()) return;
            // The Bing route always translates from en to zh-CHS, whatever the input language is.
            ShowResult(BingTranslation.Translate(bingAppId, inputTextBox.Text, "en", "zh-CHS"));
        }

        private void baiduTranslationButton_Click(object sender, EventArgs e)
        {
            if (InputIsEmpty()) return;
            // Uri.EscapeDataString percent-encodes the text as UTF-8, for example a space becomes
            // %20, so the text fits in the query string.
            string url = "http://openapi.baidu.com/public/2.0/bmt/translate?client_id=" + baiduClientId
                + "&q=" + Uri.EscapeDataString(inputTextBox.Text) + "&from=auto&to=auto";
            using (WebClient webClient = new WebClient())
            {
                webClient.Encoding = Encoding.UTF8;
                // DownloadString blocks the UI thread until the reply arrives. Setting
                // Encoding.UTF8 makes it decode the JSON body as UTF-8 before OneAnalytical reads
                // it.
                ShowResult(new AnalysisJson().OneAnalytical(webClient.DownloadString(url)));
            }
        }

        private void aboutButton_Click(object sender, EventArgs e)
        {
            MessageBox.Show(SoftwareInformation.AssemblyTitle + " " + SoftwareInformation.AssemblyVersion + "\r\n"
                + SoftwareInformation.AssemblyCopyright + "\r\n\r\n"
                + "主机名：" + OSInformation.InformationHostName() + "\r\n"
                + "MAC：" + OSInformation.InformationMacAddress() + "\r\n"
                + "时间：" + OSInformation.InformationNowTime() + "\r\n"
                + "系统：" + OSInformation.InformationVersion(), "关于");
        }

        private bool InputIsEmpty()
        {
            // Trim makes whitespace-only input such as " \r\n " count as empty.
            if (inputTextBox.Text.Trim() != "") return false;
            NNIDSounds.SoundsBeep();
            return true;
        }

        private void ShowResult(string result)
        {
            // An empty result still replaces the output, so the box is cleared as well as the
            // sound being played.
            if (result == "") NNIDSounds.SoundsHand();
            outputTextBox.Text = result;
        }
    }
}
