/*
 * A user control that works as an image button. A label docked to fill it catches the mouse, and
 * the control switches its background image between the normal, hover and pressed images. The
 * label's clicks are passed on as the control's own Click. Setting NormalImage shows that image at
 * once, while the hover and pressed images appear only on the next mouse event.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

// ----------------------------------------------------------------------
// 파 일 명   : Button.cs
// 파일 설명 : Label로 이루어진 Button 컨트롤 구현
// ----------------------------------------------------------------------
namespace CysaRia
{
	/// <summary>
	/// Label로 이루어진 Button Custom Control
	/// </summary>
	[DefaultEvent("Click")]
	public class Button : System.Windows.Forms.UserControl
	{	
		/// <summary>
		/// Because this label covers the whole control, it gets all mouse input, and its handlers
		/// drive every image change.
		/// </summary>
		private System.Windows.Forms.Label Label1;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Any of these may be null, and switching to a null image leaves just the transparent back
        /// color showing.
        /// </summary>
        private System.Drawing.Image normalImage = null;
        private System.Drawing.Image moveImage = null;
        private System.Drawing.Image downImage = null;

        public Button()
        {   
            // Double buffering keeps the background image swaps from flickering.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // 이 호출은 Windows.Forms 폼 디자이너에 필요합니다.
            InitializeComponent();   
        }

        [Category("ButtonProperties")]
        public Image NormalImage
        {
            get { return normalImage; }
            set { normalImage = value; this.BackgroundImage = normalImage; }
        }

        [Category("ButtonProperties")]
        public Image DownImage
        {
            get { return downImage; }
            set { downImage = value; }
        }

        [Category("ButtonProperties")]
        public Image MoveImage
        {
            get { return moveImage; }
            set { moveImage = value; }
        }

        [Category("QLFSkinDll")]
        public string Caption
        {
            get { return Label1.Text; }
            set { Label1.Text	= value; }
        }

		private void MakeTransparent(Image image)
		{
			Bitmap bm = image as Bitmap;  
			bm.MakeTransparent(Color.FromArgb(255,0,255));
		}

        private void Label1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.BackgroundImage = downImage;
        }

        private void Label1_MouseEnter(object sender, System.EventArgs e)
        {
            this.BackgroundImage = moveImage;
        }

        private void Label1_MouseLeave(object sender, System.EventArgs e)
        {
            this.BackgroundImage = normalImage;
        }

        private void Label1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // After release the pointer is still over the label, so the hover image comes back
            // rather than the normal one.
            this.BackgroundImage = moveImage;
        }

        private void Label1_Click(object sender, System.EventArgs e)
        {
            // Raising the control's own Click lets handlers attached to the Button, its default
            // event, run when the label is clicked.
            this.OnClick(e);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
                components.Dispose();
        
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Designer 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.Color.Transparent;
            this.Label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Label1.Location = new System.Drawing.Point(0, 0);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(119, 96);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Button";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Label1.MouseLeave += new System.EventHandler(this.Label1_MouseLeave);
            this.Label1.Click += new System.EventHandler(this.Label1_Click);
            this.Label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Label1_MouseDown);
            this.Label1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Label1_MouseUp);
            this.Label1.MouseEnter += new System.EventHandler(this.Label1_MouseEnter);
            // 
            // Button
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.Label1);
            this.Name = "Button";
            this.Size = new System.Drawing.Size(119, 96);
            this.ResumeLayout(false);
        }
        #endregion
	}
}
