/*
 * A borderless dialog base: derived classes put their controls in ctrlPanel, which fills the form
 * inside an 18-pixel frame with a 33-pixel top. A close button sits at the top right.
 * WindowsOpacity maps 0–255 onto Form.Opacity. MakeTranslucency disables ctrlPanel and sets the
 * opacity to 0. Nothing in this class raises the opacity or enables the panel again, so the caller
 * has to do both.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORDATOR.WinUI
{
    /// <summary>
    /// 无边框的选项对话框: 控件放在 ctrlPanel 里(框架之内), 右上角的关闭按钮不保存就关闭.
    /// WindowsOpacity 为 0–255 的不透明度.
    /// </summary>
    public class OptionFormUI : Form
    {
        protected Panel ctrlPanel;
        private Label closeButton;
        private int windowsOpacity = 255;

        public OptionFormUI()
        {
            ctrlPanel = new Panel();
            closeButton = new Label();
            this.SuspendLayout();
            ctrlPanel.Dock = DockStyle.Fill;

            closeButton.Text = "×";
            closeButton.Size = new Size(30, 24);
            closeButton.TextAlign = ContentAlignment.MiddleCenter;
            closeButton.Font = new Font("Arial", 12F, FontStyle.Bold);
            closeButton.BackColor = Color.Transparent;
            closeButton.Cursor = Cursors.Hand;
            closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            closeButton.Click += delegate { this.Close(); };

            this.FormBorderStyle = FormBorderStyle.None;
            this.Padding = new Padding(18, 33, 18, 18);
            this.Controls.Add(ctrlPanel);
            // A y of 5 and a height of 24 keep the button inside the 33-pixel top padding, so it
            // never overlaps ctrlPanel.
            this.Controls.Add(closeButton);
            this.ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Set in OnLoad, once ClientSize is final. The 18 matches the right padding, and the
            // Anchor keeps the button at the right edge after later resizes. For example, a width
            // of 400 gives x = 352.
            closeButton.Location = new Point(this.ClientSize.Width - 18 - closeButton.Width, 5);
            base.OnLoad(e);
        }

        public int WindowsOpacity
        {
            get { return windowsOpacity; }
            set
            {
                windowsOpacity = value;
                // For example, 128 gives an opacity of about 0.502.
                this.Opacity = value / 255.0;
            }
        }

        /// <summary>
        /// 从全透明开始, 控件在淡入完成前不可用
        /// </summary>
        public void MakeTranslucency()
        {
            ctrlPanel.Enabled = false;
            WindowsOpacity = 0;
        }
    }
}
