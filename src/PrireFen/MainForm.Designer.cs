namespace PrireFen
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.captionPanel = new System.Windows.Forms.Panel();
            this.titleLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.navigationPanel = new System.Windows.Forms.Panel();
            this.youdaoTranslationButton = new System.Windows.Forms.Button();
            this.youdaoDictionaryButton = new System.Windows.Forms.Button();
            this.bingTranslationButton = new System.Windows.Forms.Button();
            this.baiduTranslationButton = new System.Windows.Forms.Button();
            this.aboutButton = new System.Windows.Forms.Button();
            this.logoLabel = new System.Windows.Forms.Label();
            this.inputTextBox = new System.Windows.Forms.TextBox();
            this.outputTextBox = new System.Windows.Forms.TextBox();
            this.captionPanel.SuspendLayout();
            this.navigationPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // captionPanel
            // 
            this.captionPanel.Controls.Add(this.titleLabel);
            this.captionPanel.Controls.Add(this.closeButton);
            this.captionPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.captionPanel.Name = "captionPanel";
            this.captionPanel.Size = new System.Drawing.Size(640, 30);
            this.captionPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.captionPanel_MouseDown);
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Location = new System.Drawing.Point(8, 8);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.captionPanel_MouseDown);
            // 
            // closeButton
            // 
            this.closeButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.closeButton.FlatAppearance.BorderSize = 0;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(40, 30);
            this.closeButton.Text = "×";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // navigationPanel
            // 
            this.navigationPanel.Controls.Add(this.logoLabel);
            this.navigationPanel.Controls.Add(this.aboutButton);
            this.navigationPanel.Controls.Add(this.baiduTranslationButton);
            this.navigationPanel.Controls.Add(this.bingTranslationButton);
            this.navigationPanel.Controls.Add(this.youdaoDictionaryButton);
            this.navigationPanel.Controls.Add(this.youdaoTranslationButton);
            this.navigationPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.navigationPanel.Name = "navigationPanel";
            this.navigationPanel.Size = new System.Drawing.Size(640, 40);
            // 
            // youdaoTranslationButton
            // 
            this.youdaoTranslationButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.youdaoTranslationButton.Location = new System.Drawing.Point(8, 4);
            this.youdaoTranslationButton.Name = "youdaoTranslationButton";
            this.youdaoTranslationButton.Size = new System.Drawing.Size(90, 32);
            this.youdaoTranslationButton.Text = "有道翻译";
            this.youdaoTranslationButton.Click += new System.EventHandler(this.youdaoTranslationButton_Click);
            // 
            // youdaoDictionaryButton
            // 
            this.youdaoDictionaryButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.youdaoDictionaryButton.Location = new System.Drawing.Point(104, 4);
            this.youdaoDictionaryButton.Name = "youdaoDictionaryButton";
            this.youdaoDictionaryButton.Size = new System.Drawing.Size(90, 32);
            this.youdaoDictionaryButton.Text = "有道词典";
            this.youdaoDictionaryButton.Click += new System.EventHandler(this.youdaoDictionaryButton_Click);
            // 
            // bingTranslationButton
            // 
            this.bingTranslationButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bingTranslationButton.Location = new System.Drawing.Point(200, 4);
            this.bingTranslationButton.Name = "bingTranslationButton";
            this.bingTranslationButton.Size = new System.Drawing.Size(90, 32);
            this.bingTranslationButton.Text = "必应翻译";
            this.bingTranslationButton.Click += new System.EventHandler(this.bingTranslationButton_Click);
            // 
            // baiduTranslationButton
            // 
            this.baiduTranslationButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.baiduTranslationButton.Location = new System.Drawing.Point(296, 4);
            this.baiduTranslationButton.Name = "baiduTranslationButton";
            this.baiduTranslationButton.Size = new System.Drawing.Size(90, 32);
            this.baiduTranslationButton.Text = "百度翻译";
            this.baiduTranslationButton.Click += new System.EventHandler(this.baiduTranslationButton_Click);
            // 
            // aboutButton
            // 
            this.aboutButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.aboutButton.Location = new System.Drawing.Point(392, 4);
            this.aboutButton.Name = "aboutButton";
            this.aboutButton.Size = new System.Drawing.Size(90, 32);
            this.aboutButton.Text = "关于";
            this.aboutButton.Click += new System.EventHandler(this.aboutButton_Click);
            // 
            // logoLabel
            // 
            this.logoLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.logoLabel.Name = "logoLabel";
            this.logoLabel.Size = new System.Drawing.Size(110, 40);
            this.logoLabel.Text = "PrireFen";
            this.logoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // inputTextBox
            // 
            this.inputTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputTextBox.Multiline = true;
            this.inputTextBox.Name = "inputTextBox";
            this.inputTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.inputTextBox.Size = new System.Drawing.Size(640, 160);
            // 
            // outputTextBox
            // 
            this.outputTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputTextBox.Multiline = true;
            this.outputTextBox.Name = "outputTextBox";
            this.outputTextBox.ReadOnly = true;
            this.outputTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.outputTextBox);
            this.Controls.Add(this.inputTextBox);
            this.Controls.Add(this.navigationPanel);
            this.Controls.Add(this.captionPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PrireFen";
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.Deactivate += new System.EventHandler(this.MainForm_Deactivate);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.captionPanel.ResumeLayout(false);
            this.captionPanel.PerformLayout();
            this.navigationPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel captionPanel;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Panel navigationPanel;
        private System.Windows.Forms.Button youdaoTranslationButton;
        private System.Windows.Forms.Button youdaoDictionaryButton;
        private System.Windows.Forms.Button bingTranslationButton;
        private System.Windows.Forms.Button baiduTranslationButton;
        private System.Windows.Forms.Button aboutButton;
        private System.Windows.Forms.Label logoLabel;
        private System.Windows.Forms.TextBox inputTextBox;
        private System.Windows.Forms.TextBox outputTextBox;
    }
}
