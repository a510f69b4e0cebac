/*
 * Builds a borderless form with a drawn title bar and a fill panel for content, and moves or
 * resizes the window by tracking the mouse. A press on the title bar starts a move, and a press on
 * the right or bottom band of MiddlePanel starts a resize. Both record the screen mouse position,
 * size and location in BeginDrag and raise ResizeBegin. The handlers share the dragging and
 * resize_begin flags. A move updates Location on every mouse move, while a resize applies the new
 * Size only on mouse up, after ResizeEnd.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORDATOR.WinUI
{
    /// <summary>
    /// 无边框主窗体: 自己画标题栏(图标, 标题, 最小化, 关闭; 拖动标题栏移动窗口), 其余内容放在
    /// MiddlePanel 里. FormStyle 为 None 时可以拖动窗口边缘改变大小, Fixed3D 时不可以.
    /// </summary>
    public class MainFormUI : Form
    {
        /// <summary>
        /// titleHeight sets the heights of the title panel and its buttons. edge is the width of
        /// the resize band and of MiddlePanel's side and bottom padding.
        /// </summary>
        private const int titleHeight = 36, edge = 4;

        protected Panel MiddlePanel;
        private Panel titlePanel;
        private PictureBox logoBox;
        private Label titleLabel;
        private Label minButton;
        private Label closeButton;

        /// <summary>
        /// Read only by OnEdge. It never changes the form's real FormBorderStyle, which the
        /// constructor sets to None.
        /// </summary>
        private FormBorderStyle formStyle = FormBorderStyle.None;
        private bool resize_begin;
        private bool dragging;
        private Point dragStart;
        private Size sizeStart;
        private Point locationStart;

        public MainFormUI()
        {
            MiddlePanel = new Panel();
            titlePanel = new Panel();
            logoBox = new PictureBox();
            titleLabel = new Label();
            minButton = new Label();
            closeButton = new Label();
            this.SuspendLayout();

            logoBox.Location = new Point(8, 6);
            logoBox.Size = new Size(24, 24);
            logoBox.SizeMode = PictureBoxSizeMode.StretchImage;

            titleLabel.AutoSize = true;
            titleLabel.Location = new Point(38, 10);
            titleLabel.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));

            minButton.Text = "—";
            closeButton.Text = "×";
            foreach (Label button in new Label[] { minButton, closeButton })
            {
                button.Size = new Size(30, titleHeight);
                button.TextAlign = ContentAlignment.MiddleCenter;
                button.Font = new Font("Arial", 12F, FontStyle.Bold);
                button.Dock = DockStyle.Right;
                button.Cursor = Cursors.Hand;
            }
            minButton.Click += delegate { this.WindowState = FormWindowState.Minimized; };
            closeButton.Click += delegate { this.Close(); };

            titlePanel.Dock = DockStyle.Top;
            titlePanel.Height = titleHeight;
            titlePanel.Controls.Add(titleLabel);
            titlePanel.Controls.Add(logoBox);
            titlePanel.Controls.Add(minButton);
            titlePanel.Controls.Add(closeButton);
            // The label and logo get the same handlers, so pressing on them also moves the window.
            // The min and close buttons do not.
            foreach (Control c in new Control[] { titlePanel, titleLabel, logoBox })
            {
                c.MouseDown += new MouseEventHandler(title_MouseDown);
                c.MouseMove += new MouseEventHandler(drag_MouseMove);
                c.MouseUp += new MouseEventHandler(drag_MouseUp);
            }

            MiddlePanel.Dock = DockStyle.Fill;
            // Docked child controls stay off the edge band, so MiddlePanel itself receives the
            // mouse events there.
            MiddlePanel.Padding = new Padding(edge, 0, edge, edge);
            MiddlePanel.MouseDown += new MouseEventHandler(edge_MouseDown);
            MiddlePanel.MouseMove += new MouseEventHandler(edge_MouseMove);
            MiddlePanel.MouseUp += new MouseEventHandler(drag_MouseUp);

            this.FormBorderStyle = FormBorderStyle.None;
            // Add order matters: WinForms docks controls from the end of the collection, so
            // titlePanel takes the top strip first and MiddlePanel fills the rest.
            this.Controls.Add(MiddlePanel);
            this.Controls.Add(titlePanel);
            this.ResumeLayout(false);
        }

        #region 属性
        public string FormTitle
        {
            get { return titleLabel.Text; }
            set { titleLabel.Text = value; }
        }

        public Size FormSize
        {
            get { return this.Size; }
            set { this.Size = value; }
        }

        public Image Logo
        {
            get { return logoBox.Image; }
            set { logoBox.Image = value; }
        }

        public FormBorderStyle FormStyle
        {
            get { return formStyle; }
            set { formStyle = value; }
        }

        /// <summary>
        /// 正在拖动边缘改变大小时为 true, 只是移动窗口时为 false
        /// </summary>
        public bool Resize_begin
        {
            get { return resize_begin; }
        }
        #endregion

        #region 移动和改变大小
        private void title_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            // Must be set before BeginDrag, because the mouse-move handler chooses between moving
            // and resizing by this flag.
            resize_begin = false;
            BeginDrag();
        }

        private void edge_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || !OnEdge(e.Location))
                return;
            resize_begin = true;
            BeginDrag();
        }

        private void BeginDrag()
        {
            dragging = true;
            // Screen coordinates keep the offsets correct while the form moves under the cursor. A
            // control-relative e.Location would shift with the window.
            dragStart = Control.MousePosition;
            sizeStart = this.Size;
            locationStart = this.Location;
            // Raised for moves as well as resizes. Handlers can read Resize_begin to tell the two
            // apart.
            OnResizeBegin(EventArgs.Empty);
        }

        private void drag_MouseMove(object sender, MouseEventArgs e)
        {
            if (!dragging)
                return;
            Point p = Control.MousePosition;
            if (!resize_begin)
                this.Location = new Point(locationStart.X + p.X - dragStart.X, locationStart.Y + p.Y - dragStart.Y);
        }

        private void edge_MouseMove(object sender, MouseEventArgs e)
        {
            // The cursor stays SizeNWSE during a resize drag even after the mouse leaves the band.
            MiddlePanel.Cursor = OnEdge(e.Location) || (dragging && resize_begin) ? Cursors.SizeNWSE : Cursors.Default;
            drag_MouseMove(sender, e);
        }

        private void drag_MouseUp(object sender, MouseEventArgs e)
        {
            // A mouse up with no drag started, such as a click away from the edge, does nothing.
            if (!dragging)
                return;
            dragging = false;
            OnResizeEnd(EventArgs.Empty);
            // The new size is applied once the drag ends, when what ResizeBegin hid is shown
            // again and lays itself out for it.
            if (resize_begin)
            {
                Point p = Control.MousePosition;
                // For example, size 800×600 with the drag going from (900,650) to (950,620) gives
                // 850×570.
                this.Size = new Size(sizeStart.Width + p.X - dragStart.X, sizeStart.Height + p.Y - dragStart.Y);
            }
            // Cleared so that Resize_begin reads false once the drag is over.
            resize_begin = false;
        }

        /// <summary>
        /// 右边或下边的边缘, 且 FormStyle 允许改变大小
        /// </summary>
        private bool OnEdge(Point p)
        {
            // p is in MiddlePanel's client coordinates. With a width of 800, the right band is X ≥
            // 796. Any FormStyle other than None turns resizing off.
            return formStyle == FormBorderStyle.None &&
                (p.X >= MiddlePanel.Width - edge || p.Y >= MiddlePanel.Height - edge);
        }
        #endregion
    }
}
