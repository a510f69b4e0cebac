/*
 * Draws a piano keyboard as a user control made of one child control per key, laid over a painted
 * frame, and defines two label types that highlight a selected key. KeyBoard builds the keys from
 * the PianoKey enum, stores them in a table keyed by PianoKey, and lays them out again on every
 * resize. Hover and press events from each key are forwarded through EventKeyEnter and
 * EventKeyDown. Callers drive keys the other way through PKeyDown, PKeyUp and PKeyEnter, and
 * PKeyEnter remembers one hovered key so it can clear it later.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using CysaRia;
using CysaRia.Properties;

namespace CysaRia
{
    /// <summary>
    /// Label that shows one piano key and highlights itself while it has focus; the shade of the
    /// highlight depends on whether the key name marks a sharp.
    /// </summary>
    public class pianoKeyLabel:Label
    {
        private PianoKey pianoKey;
        private bool ifBlack;
        private Color DefaultBColor;
        private Color FontColor;
        /// <summary>
        /// Always reports false, so the fixed 31x31 size set in the constructor is kept.
        /// </summary>
        public override bool AutoSize
        {
            get
            {
                return false;
            }
        }
        public pianoKeyLabel():base()
        {
            this.pianoKey = PianoKey._C;
            ifBlack = false;
            DefaultBColor = Color.Transparent;
            FontColor = Color.Red;

            this.BackColor = DefaultBColor;
            this.Size = new Size(31, 31);
            this.Font = new Font("宋体", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = FontColor;
        }
        //焦点改变事件处理
        protected override void OnGotFocus(EventArgs e)
        {
            //获得焦点背景色改变
            if (ifBlack)
            {
                // Alpha 170 of 255 makes the overlay translucent; sharps take a white wash and
                // naturals a black one.
                this.BackColor = Color.FromArgb(170,Color.White);
            }
            else
            {
                this.BackColor = Color.FromArgb(170, Color.Black);
            }
            base.OnGotFocus(e);
        }



        /// <summary>
        /// The click requests focus, and getting it runs OnGotFocus above, which applies the
        /// highlight; losing it to another control runs OnLostFocus, which removes it.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            //拿到焦点（只要拿到焦点就会调动窗体的获得焦点事件）
            this.Focus();
            base.OnMouseClick(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            //失去焦点背景色恢复原来
            this.BackColor = DefaultBColor;
            base.OnLostFocus(e);
        }
        public PianoKey PianoKey
        {
            get
            {
                return pianoKey;
            }
            // Null is replaced by _C and the sharp flag is derived from the enum name, so the key
            // must be set through this property for the focus colour to be right.
            set
            {
                pianoKey = value;
                if (value == PianoKey.Null)
                {
                    pianoKey = PianoKey._C;                  
                }
                if (Enum.GetName(typeof(PianoKey), pianoKey).Contains("Sharp"))
                {                   
                    this.ifBlack = true;
                }
                else
                {
                    this.ifBlack = false;
                }

            }
        }
    }
    /// <summary>
    /// 选项对话框键盘视图里的一个电脑按键, 31x31; getFocus 标出选中的键, dropFocus 取消.
    /// </summary>
    public class keyBoardLabel : Label
    {
        private Keys key;
        public keyBoardLabel() : base()
        {
            this.BackColor = Color.Transparent;
            this.Size = new Size(31, 31);
            this.TextAlign = ContentAlignment.MiddleCenter;
            this.Font = new Font("宋体", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        }
        public Keys Key
        {
            get { return key; }
            set { key = value; }
        }
        /// <summary>
        /// These labels change only when the caller invokes getFocus or dropFocus; they handle no
        /// focus events.
        /// </summary>
        public void getFocus()
        {
            this.BackColor = Color.FromArgb(170, Color.Black);
            this.ForeColor = Color.White;
        }
        public void dropFocus()
        {
            this.BackColor = Color.Transparent;
            this.ForeColor = Color.Black;
        }
    }
    public class KeyBoard:UserControl
    {
        public static int keyCount = 61;
        /// <summary>
        /// Layout ratios used by InitializePianoKeys: black key width to white key width, and black
        /// key height, side border and top strip to the control's height or width.
        /// </summary>
        private const double BlackKeyWidthScale = .666666666;
        private const double BlackKeyHeightScale = .5555;
        private const double BorderScale = .009888752;
        private const double TopScale = .08125;
        /// <summary>
        /// The usable width is divided by this count, so it must match the number of non-sharp keys
        /// created from the enum, or the last keys overflow or leave a gap.
        /// </summary>
        private static int whiteKeyCount = 36;

        /// <summary>
        /// Maps each PianoKey to its Key control; it is filled once in CreatePianoKeys and read by
        /// the layout and the public key methods.
        /// </summary>
        private Hashtable PianoKeyCtrlTable;        //存储了所有按键控件

        #region 事件
        //自定义事件托管
        public delegate void DelegateKeyEnter(PianoKey keyNum);
        public event DelegateKeyEnter EventKeyEnter;
        //自定义事件托管
        public delegate void DelegateKeyDown(PianoKey keyNum);
        public event DelegateKeyDown EventKeyDown;

        #endregion

        #region 属性
        /// <summary>
        /// The key last highlighted through PKeyEnter, so that the next call can clear it before
        /// highlighting another.
        /// </summary>
        private PianoKey enterKey;          //存储进入的按键PianoKey编号，默认Null

        #endregion

        /// <summary>
        /// When false, PKeyEnter leaves the highlights and enterKey untouched for keys that are in
        /// the table.
        /// </summary>
        private bool ifHint = true;
        public bool IfHint
        {
            get { return ifHint; }
            set
            {
                ifHint = value;
            }
        }

        public KeyBoard()
            : base()
        {
            // Ini subscribes the resize handler before the table and keys exist; the keys made
            // afterwards are positioned only when a resize runs InitializePianoKeys.
            Ini();
            PianoKeyCtrlTable = new Hashtable();
            CreatePianoKeys();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Ini()
        {
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Name = "KeyBoard";
            this.Resize += new EventHandler(KeyBoard_Resize);
        }

        /// <summary>
        /// 创建61个琴键
        /// </summary>
        private void CreatePianoKeys()
        {
            string[] PianoKeyNames = Enum.GetNames(typeof(PianoKey));
            // Starts at 1, skipping the first enum name, and casts i to PianoKey, so enum values
            // must match their position in GetNames; InitializePianoKeys walks the table with the
            // same indices.
            for (int i = 1; i < PianoKeyNames.Length; i++)
            {
                Key block = new Key();
                PianoKey pianoKey = (PianoKey)i;
                block.BackColor = Color.Transparent;
                block.PianoKey = pianoKey;
                block.EventEnter += new Key.DelegateEnter(KeyEnter);
                block.EventDown += new Key.DelegateDown(key61_EventDown);

                // Names containing Sharp become black keys, and the layout depends on this flag.
                if (PianoKeyNames[i].Contains("Sharp"))
                {
                    block.IfBlack = true;
                }
                PianoKeyCtrlTable.Add(pianoKey, block);
                Controls.Add(block);
            }
        }
        #region 琴键事件响应函数
        /// <summary>
        /// 琴键鼠标悬浮事件
        /// </summary>
        private void KeyEnter(PianoKey pianoKey)
        {
            if (EventKeyEnter != null)
            {
                EventKeyEnter(pianoKey);
            }
        }
        /// <summary>
        /// 琴键鼠标点击事件
        /// </summary>
        private void key61_EventDown(PianoKey pianoKey)
        {
            if (EventKeyDown != null)
            {
                EventKeyDown(pianoKey);
            }
        }
        #endregion

        #region 对外函数
        /// <summary>
        /// 通过某个指令，指定琴键按下
        /// </summary>
        /// <param name="pianoKey">指定的琴键号</param>
        public void PKeyDown(PianoKey pianoKey)
        {
            ((Key)PianoKeyCtrlTable[pianoKey]).PKeyDown();
        }

        /// <summary>
        /// 通过某个指令，指定琴键抬起
        /// </summary>
        /// <param name="pianoKey">指定的琴键号</param>
        public void PKeyUp(PianoKey pianoKey)
        { 
            ((Key)PianoKeyCtrlTable[pianoKey]).PKeyUp();
        }
        /// <summary>
        /// 通过某个指令，更改琴键颜色
        /// </summary>
        /// <param name="pianoKey">指定的琴键号</param>
        /// <param name="color"></param>
        public void PColorChange(PianoKey pianoKey,Color color)
        { 

        }

        /// <summary>
        /// 通过某个指令，指定琴键有鼠标悬浮
        /// </summary>
        /// <param name="pianoKey">指定的琴键号</param>
        public void PKeyEnter(PianoKey pianoKey)
        {
            // A key not in the table only clears the old highlight and returns, leaving enterKey
            // as it was.
            if (!PianoKeyCtrlTable.Contains(pianoKey))
            {
                if (enterKey != PianoKey.Null)
                {
                    ((Key)PianoKeyCtrlTable[enterKey]).PKeyLeave();//离开原来的
                }
                return;
            }
            if(ifHint)
            {
                if (pianoKey == PianoKey.Null)
                {
                    if (enterKey != PianoKey.Null)
                    {
                        ((Key)PianoKeyCtrlTable[enterKey]).PKeyLeave();//离开原来的
                    }
                }
                else
                {
                    if (enterKey != PianoKey.Null)
                    {
                        ((Key)PianoKeyCtrlTable[enterKey]).PKeyLeave();//离开原来的
                    }
                    ((Key)PianoKeyCtrlTable[pianoKey]).PKeyEnter();//进入新的
                }
                enterKey = pianoKey; 
            }
        }

        #endregion

        #region 所有重写函数
        /// <summary>
        /// 载入窗体时调用
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Fixed art size; BackgroundImageLayout.Stretch, set in Ini, scales this bitmap to the
            // control's actual size.
            int artWidth = 806;
            int artHeight = 160;
            this.BackgroundImage = new Bitmap(artWidth, artHeight);//建立新图

            Image lBlImg = Resources.kbbl;
            Image rBlImg = Resources.kbbr;
            Image mBlImg = Resources.kbbm;
            Graphics g = Graphics.FromImage(this.BackgroundImage);//建立画图
            // Draws a left cap, then tiles the middle strip, scaled to the art height, from the
            // cap's right edge onward, then draws the right cap over the far end; the right cap is
            // placed and sized by the left cap's width.
            g.DrawImage(lBlImg, 0, 0, lBlImg.Width, artHeight);//贴图
            Bitmap mBlScaled = new Bitmap(mBlImg, mBlImg.Width, artHeight);
            TextureBrush tbWhite = new TextureBrush(mBlScaled);//纹理笔刷
            g.FillRectangle(tbWhite, lBlImg.Width, 0, artWidth, artHeight);//贴框架
            g.DrawImage(rBlImg, artWidth - lBlImg.Width, 0, lBlImg.Width, artHeight);//贴图
            // The brush, the scaled bitmap and the Graphics are disposed here; the background
            // bitmap itself stays in use.
            tbWhite.Dispose();
            mBlScaled.Dispose();
            g.Dispose();
            base.OnLoad(e);
        }
        #endregion

        #region 控件布局调整
        private void KeyBoard_Resize(object sender, EventArgs e)
        {
            InitializePianoKeys();
        }
        private void InitializePianoKeys()
        {
            // Hidden while the keys are moved and resized, then shown again at the end.
            Visible = false;
            // Example at 806x160: border 7, top strip 13, white keys (806 - 14) / 36 = 22 wide and
            // 147 tall, black keys 14 wide and 88 tall, and the first black key at x = 7 + 22 - 7
            // = 22.
            int borderWidth = (int)(this.Width * BorderScale);
            int topHeight = (int)(this.Height * TopScale);
            int whiteKeyWidth = (this.Width - 2 * borderWidth) / (whiteKeyCount);
            int whiteKeyHeight = this.Height - topHeight;
            int blackKeyWidth = (int)(whiteKeyWidth * BlackKeyWidthScale);
            int blackKeyHeight = (int)(this.Height * BlackKeyHeightScale);
            int x1 = borderWidth;                        //白键初始位置
            int x2 = borderWidth + whiteKeyWidth - blackKeyWidth / 2 ;      //黑键初始位置
            string[] PianoKeyNames = Enum.GetNames(typeof(PianoKey));
            int BlackKeyCounter = 1;

            for (int i = 1; i < PianoKeyNames.Length; i++)
            {
                Key Block = (Key)PianoKeyCtrlTable[(PianoKey)i];
                // Black keys are brought to the front so they sit over the white keys they
                // overlap; white keys are sent to the back.
                if (Block.IfBlack)
                {
                    Block.Location = new Point(x2, topHeight);
                    Block.Width = blackKeyWidth;
                    Block.Height = blackKeyHeight;
                    Block.BringToFront();
                    // BlackKeyCounter cycles from 1 to 5: after the 2nd and 5th black key, x2
                    // skips an extra white-key width, which gives a group of two black keys and a
                    // group of three in each cycle.
                    if (BlackKeyCounter == 2)
                    {
                        x2 += 2 * whiteKeyWidth;
                    }
                    else if (BlackKeyCounter == 5)
                    {
                        x2 += 2 * whiteKeyWidth;
                        BlackKeyCounter = 0;
                    }
                    else
                    {
                        x2 += whiteKeyWidth;
                    }
                    BlackKeyCounter++;
                }
                else
                {
                    Block.SendToBack();
                    Block.Location = new Point(x1, topHeight);
                    Block.Width = whiteKeyWidth;
                    Block.Height = whiteKeyHeight;
                    x1 += whiteKeyWidth;
                }
            }
            // Width snaps to a whole number of white keys plus the borders; the handler is
            // detached around this so the change does not run the layout again. At 800 wide, white
            // keys are (800 - 14) / 36 = 21, so Width becomes 36 * 21 + 14 = 770.
            this.Resize -= new EventHandler(KeyBoard_Resize);
            Width = whiteKeyCount * whiteKeyWidth + 2 * borderWidth;
            this.Resize += new EventHandler(KeyBoard_Resize);

            Visible = true;
        }
        #endregion
    }
}
