/*
 * Implements the settings window opened from the main form. It loads a fresh Options object (OP)
 * from saved settings and pushes it into the controls through SetCtrl. It lets the user edit
 * several things: keyboard-to-piano-key mappings in two views, practice options, tab colours, the
 * practice pitch range and the challenge level. The OK button pulls the controls back into OP
 * through readSetting, saves and closes. Shared state is OP, the current mode, the selected
 * keyboard key and two hashtables that map piano keys and keyboard keys to control indexes in
 * panel1 and panel3. SetCtrl depends on those tables, so the constructor builds them first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using CysaRia;
using System.Reflection;

namespace TORDATOR
{
    public partial class OptionForm: TORDATOR.WinUI.OptionFormUI
    {
        /// <summary>
        /// Switching mode brings the matching panel to the front and hides the global settings
        /// panel. It gives the selected tab button the coloured skin held by its colour-picker twin
        /// (button10, button9 or button8) and the plain skin to the other two. Both practice modes
        /// share prcPanel and prcButton.
        /// </summary>
        public Modes Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
                switch (mode)
                {
                    case Modes.rememberMode:
                        remPanel.BringToFront();
                        remPanel.Focus();
                        if (ifShowGlobalSettingPanel)
                        {
                            IfShowGlobalSettingPanel = false;
                        }
                        remButton.NormalImage = button10.NormalImage;
                        prcButton.NormalImage = TORDATOR.Properties.Resources.ButtonNormal;
                        chaButton.NormalImage = TORDATOR.Properties.Resources.ButtonNormal;
                        break;
                    case Modes.knowPracticeMode:
                    case Modes.handPracticeMode:
                        prcPanel.BringToFront();
                        prcPanel.Focus();
                        if (ifShowGlobalSettingPanel)
                        {
                            IfShowGlobalSettingPanel = false;
                        }
                        remButton.NormalImage = TORDATOR.Properties.Resources.ButtonNormal;
                        prcButton.NormalImage = button9.NormalImage;
                        chaButton.NormalImage = TORDATOR.Properties.Resources.ButtonNormal;
                        break;
                    case Modes.challengeMode:
                        chaPanel.BringToFront();
                        chaPanel.Focus();
                        if (ifShowGlobalSettingPanel)
                        {
                            IfShowGlobalSettingPanel = false;
                        }
                        remButton.NormalImage = TORDATOR.Properties.Resources.ButtonNormal;
                        prcButton.NormalImage = TORDATOR.Properties.Resources.ButtonNormal;
                        chaButton.NormalImage = button8.NormalImage;
                        break;
                }
            }
        }

        /// <summary>
        /// A new key is accepted only if it is a mapped key in OP.keysList, differs from the
        /// current one and has a label in keyLabelTable. Any other value is silently ignored. On
        /// acceptance it moves the focus highlight from the old label to the new one.
        /// </summary>
        public Keys ChooseKey
        {
            get
            {
                return chooseKey;
            }
            set
            {
                if (OP.keysList.Contains(value) && chooseKey != value && keyLabelTable.Contains(value))
                {
                    ((keyBoardLabel)panel3.Controls[(int)keyLabelTable[value]]).getFocus();
                    if (chooseKey != Keys.None)
                    {
                        ((keyBoardLabel)panel3.Controls[(int)keyLabelTable[chooseKey]]).dropFocus();
                    }
                    // Refills the grid with one row per piano key name mapped to this keyboard
                    // key, in list order; column 0 holds the name. Editing a row later goes
                    // through dataGridView1_CellClick, which uses chooseKey, so chooseKey is
                    // assigned only after the grid is filled.
                    dataGridView1.Rows.Clear();
                    for (int i = 0; i < OP.listList[OP.keysList.IndexOf(value)].Count; i++)
                    {
                        int row = dataGridView1.Rows.Add();
                        dataGridView1[0, row].Value = Enum.GetName(typeof(PianoKey), OP.listList[OP.keysList.IndexOf(value)][i]);
                    }
                    chooseKey = value;
                }
            }
        }

        public bool KeyViewMode
        {
            get
            {
                return keyViewMode;
            }
            set
            {
                // True shows the keyboard panel (panel3) and selects D1 when nothing is chosen
                // yet, so the grid never starts empty. False returns to the piano-key panel
                // (panel1).
                keyViewMode = value;
                if (keyViewMode)
                {
                    button12.Caption = "琴键视图";
                    if (chooseKey == Keys.None)
                    {
                        ChooseKey = Keys.D1;
                    }
                    panel3.Focus();
                    panel3.BringToFront();
                }
                else
                {
                    button12.Caption = "键盘视图";
                    panel1.Focus();
                    // Grid edits change OP.listList directly, so the piano-key labels are rebuilt
                    // from OP before panel1 is shown again. Ctrls.PianoKeyPanel limits SetCtrl to
                    // those labels and leaves every other control as the user left it.
                    SetCtrl(OP, Ctrls.PianoKeyPanel);
                    panel1.BringToFront();
                }
            }
        }

        public bool IfShowGlobalSettingPanel
        {
            get
            {
                return ifShowGlobalSettingPanel;
            }
            set
            {
                // Showing the panel paints it with the current mode panel's colour so it blends
                // in. It also copies the saved clef into comboBox1. Hiding only sends it behind
                // the mode panels.
                ifShowGlobalSettingPanel = value;
                if (value)
                {
                    button7.Caption = "隐藏全局设置";
                    switch (mode)
                    {
                        case Modes.rememberMode:
                            globalPanel.BackColor = remPanel.BackColor;
                            break;
                        case Modes.knowPracticeMode:
                            globalPanel.BackColor = prcPanel.BackColor;
                            break;
                        case Modes.handPracticeMode:
                            globalPanel.BackColor = prcPanel.BackColor;
                            break;
                        case Modes.challengeMode:
                            globalPanel.BackColor = chaPanel.BackColor;
                            break;
                    }
                    globalPanel.BringToFront();
                    button12.Focus();
                    comboBox1.Text = Enum.GetName(typeof(Clef), OP.clef);
                }
                else
                {
                    button7.Caption = "显示全局设置";
                    globalPanel.SendToBack();
                }
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The style flags are set before InitializeComponent so the child controls are created on
        /// a form that already paints itself double-buffered with transparent back colours.
        /// </summary>
        public OptionForm(MainForm mf)
        {
            this.mf = mf;

            //为了启用半透明效果
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            InitializeComponent();

            //初始化
            PianoKeyLabelTable = new System.Collections.Hashtable();
            // PianoKeyLabelTable maps each label's PianoKey to its index in panel1.Controls.
            // Hashtable.Add throws if two labels carry the same PianoKey. Every label also gets
            // the key handler that edits its mappings.
            for (int i = 0; i < panel1.Controls.Count; i++)
            {
                if (panel1.Controls[i] is pianoKeyLabel)
                {
                    panel1.Controls[i].KeyDown += new KeyEventHandler(label1_KeyDown);
                    PianoKeyLabelTable.Add(((pianoKeyLabel)panel1.Controls[i]).PianoKey, i);
                }
            }
            DataPianoKey.DataSource = Enum.GetNames(typeof(PianoKey));
            comboBox1.DataSource = Enum.GetNames(typeof(Clef));
            // The handler is attached after DataSource is set, so the selection change caused by
            // binding cannot reach it while OP is still null.
            comboBox1.SelectedIndexChanged += new EventHandler(comboBox1_SelectedIndexChanged);
            //初始化
            keyLabelTable = new System.Collections.Hashtable();
            // keyLabelTable maps each keyboard label's Key to its index in panel3.Controls, and a
            // click on a label selects that key through ChooseKey.
            for (int i = 0; i < panel3.Controls.Count; i++)
            {
                if (panel3.Controls[i] is keyBoardLabel)
                {
                    panel3.Controls[i].MouseClick += new MouseEventHandler(label_MouseClick);
                    keyLabelTable.Add(((keyBoardLabel)panel3.Controls[i]).Key, i);
                }
            }
            //初始化
            ImageList imageList = new ImageList();
            // Each StaffPitch name becomes an item whose key and text are that name, all sharing
            // the one note icon. SetCtrl and readSetting look items up and parse them back by this
            // name.
            imageList.Images.Add("note", Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("TORDATOR.ResourceFolder.note.png")));
            listView1.LargeImageList = imageList;
            listView1.SmallImageList = imageList;
            string[] names = Enum.GetNames(typeof(StaffPitch));
            for (int i = 0; i < names.Length; i++)
            {
                string name = names[i];
                //非音区
                if (name == "Null" || name == "Count")
                {
                    continue;
                }
                listView1.Items.Add(name, name, "note");
            }

            // Starting fade-in step for timer1_Tick; later ticks replace it with smaller steps.
            opacitySpace = 30;
            color1 = new Color();

            ////////////////////////////////////////////////////////
            //添加专家模式的关卡选择控件
            oldOP = mf.options;
            //这是关卡选择界面的遮罩
            panel5.MouseClick += new MouseEventHandler(panel_MouseClick);
            panel6.MouseClick += new MouseEventHandler(panel_MouseClick);
            panel7.MouseClick += new MouseEventHandler(panel_MouseClick);
            this.OP = new Options();
            // OP must be loaded before SetCtrl, which copies every loaded value into the controls.
            // OptionFormColor is then taken from the loaded color4 for OptionForm_Load to paint.
            this.OP.LoadSetting();
            SetCtrl(OP, Ctrls.Null);
            this.OptionFormColor = OP.color4;
            this.IfShowGlobalSettingPanel = false;
            this.changedSetting = false;
            // Outside challenge mode the first level is preselected; otherwise the main form's
            // current level is preselected. The match against the list below is by level name.
            if (mf.Mode != Modes.challengeMode)
            {
                current_level = MainForm.challenge_Level[0];
            }
            else
            {
                current_level = mf.current_level;
            }
            // passesBefore is a running total of passtimes over the levels already visited in the
            // loop.
            int passesBefore = 0;
            //因为最后一个是必须晋级的,不需要统计
            for (int i = 0; i < MainForm.challenge_Level.Count; i++)
            {
                // Find(...)[0] requires a radio button named chalevel0 up to chalevelN-1 for every
                // level in the list; a missing one throws IndexOutOfRangeException.
                RadioButton rb = (RadioButton)(this.Controls.Find("chalevel" + i.ToString(), true)[0]);
                rb.Text = MainForm.challenge_Level[i].name;
                // The Tag string is the hint text shown in chalevelhint: name, best and last
                // score, then optionally the passes still needed, then the level's description.
                rb.Tag = MainForm.challenge_Level[i].name + "  \n最佳得分:" + mf.emhdata.challenge_best_grades[i] + ",上次得分:" + mf.emhdata.challenge_last_grades[i];
                rb.CheckedChanged += new System.EventHandler(this.chalevel0_CheckedChanged);
                // passesBefore is the number of passes needed to reach level i, the sum of passtimes of
                // all earlier levels. A level stays locked while Totalpasstimes is below that sum.
                // For example, with passtimes 3 and 4, level 2 opens at 7 passes.
                if (mf.emhdata.Totalpasstimes < passesBefore)
                {
                    rb.Enabled = false;
                    rb.Text = "（未解锁）";
                }
                else
                {
                    // Unlocked but not yet passed: the hint shows how many passes remain. For
                    // example, with passesBefore 3, passtimes 4 and 5 passes in total, it says 2 more
                    // are needed.
                    if (mf.emhdata.Totalpasstimes < passesBefore + MainForm.challenge_Level[i].passtimes)
                    {
                        rb.Tag = rb.Tag + ",还需" + (MainForm.challenge_Level[i].passtimes - (mf.emhdata.Totalpasstimes - passesBefore)) + "次合格才能晋级";
                    }
                }
                //这里是设置详细说明的.
                //所以位于添加楼层说明这一行之前.
                rb.Tag = rb.Tag + "\n" + MainForm.challenge_Level[i].intr;
                // Checking the button here also fires chalevel0_CheckedChanged, which was attached
                // above and sets the same level and hint again.
                if (current_level.name == MainForm.challenge_Level[i].name)
                {
                    rb.Checked = true;
                    chalevelhint.Text = (string)(rb.Tag);
                }
                // The total is advanced only after level i has been tested, so each level is
                // compared with the passes of the levels before it.
                passesBefore = passesBefore + MainForm.challenge_Level[i].passtimes;

                //添加鼠标移动到上面显示详细说明的功能.
                //添加移动到上面失去焦点所有控件,显示本楼层详细说明的功能.
                rb.MouseEnter += new System.EventHandler(this.rb_MouseEnter);
                // Hovering shows a level's hint and leaving restores the selected level's hint.
                // The buttons are laid out as a staircase: level 0 at (60, 213), level 1 at (170,
                // 178), each next one 110 px right and 35 px higher.
                rb.MouseLeave += new System.EventHandler(this.rb_MouseLeave);
                rb.GotFocus += new System.EventHandler(this.rb_GotFocus);
                //添加排版乱的问题.
                rb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                //添加根据排序改变位置的功能.
                //看这个数字排成什么形状,这是梯形.
                rb.Location = new System.Drawing.Point(60 + i * 110, 213 - i * 35);
            }
        }
        /// <summary>
        /// Focus is moved straight to the panel7 mask, so a radio button never keeps keyboard
        /// focus.
        /// </summary>
        private void rb_GotFocus(object sender, System.EventArgs e)
        {
            //这个使得失去焦点
            panel7.Focus();
        }
        private void rb_MouseLeave(object sender, System.EventArgs e)
        {
            // Finds the selected level's index in challenge_Level and its button by the name
            // chalevelN, then shows that button's Tag again.
            int levelNumber = MainForm.challenge_Level.IndexOf(current_level);
            RadioButton rb = (RadioButton)(panel7.Controls.Find("chalevel" + levelNumber.ToString(), true)[0]);
            chalevelhint.Text = (string)(rb.Tag);
        }
        private void rb_MouseEnter(object sender, System.EventArgs e)
        {
            chalevelhint.Text = (string)(((RadioButton)sender).Tag);
        }


        //只在加载的时候绘制背景,避免闪屏
        private void DrawBackImage(ref Bitmap bitImg, Color color)
        {
            // FrameWidth is the inset of the coloured fill; FrameHeight is the thickness of each
            // tiled edge strip.
            const int FrameWidth = 18;
            const int FrameHeight = 33;

            Bitmap img1, img2;
            using (Image source = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("TORDATOR.ResourceFolder.OFormImg1.png")))
                img1 = new Bitmap(source);
            using (Image source = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("TORDATOR.ResourceFolder.OFormImg2.png")))
                img2 = new Bitmap(source);
            Graphics g = Graphics.FromImage(bitImg);
            SolidBrush brush = new SolidBrush(color);
            // Interior fill: for a 400x300 bitmap the rectangle is at (18, 18) with size 364x264,
            // so the edges and corners drawn next cover the border.
            g.FillRectangle(brush, FrameWidth, FrameWidth, bitImg.Width - 2 * FrameWidth, bitImg.Height - 2 * FrameWidth);
            // The one corner image is drawn at bottom-right first, then rotated 90 degrees before
            // each next draw at bottom-left, top-left and top-right. Each corner gets the same
            // artwork turned to face outward.
            g.DrawImage(img1, new Point(bitImg.Width - img1.Width, bitImg.Height - img1.Height));
            img1.RotateFlip(RotateFlipType.Rotate90FlipNone);
            g.DrawImage(img1, new Point(0, bitImg.Height - img1.Height));
            img1.RotateFlip(RotateFlipType.Rotate90FlipNone);
            g.DrawImage(img1, new Point(0, 0));
            img1.RotateFlip(RotateFlipType.Rotate90FlipNone);
            g.DrawImage(img1, new Point(bitImg.Width - img1.Width, 0));
            TextureBrush brush2 = new TextureBrush(img2);
            // Shifting the texture origin to the strip's top-left makes tiling start at the strip
            // edge rather than at the bitmap origin. The edge image is rotated 90 degrees between
            // strips in the order right, bottom, left, top.
            brush2.TranslateTransform(bitImg.Width - FrameHeight, FrameHeight);
            g.FillRectangle(brush2, bitImg.Width - FrameHeight, FrameHeight, FrameHeight, bitImg.Height - 2 * FrameHeight);
            img2.RotateFlip(RotateFlipType.Rotate90FlipNone);
            brush2.Dispose();
            brush2 = new TextureBrush(img2);
            brush2.TranslateTransform(FrameHeight, bitImg.Height - FrameHeight);
            g.FillRectangle(brush2, FrameHeight, bitImg.Height - FrameHeight, bitImg.Width - 2 * FrameHeight, FrameHeight);
            img2.RotateFlip(RotateFlipType.Rotate90FlipNone);
            brush2.Dispose();
            brush2 = new TextureBrush(img2);
            brush2.TranslateTransform(0, FrameHeight);
            g.FillRectangle(brush2, 0, FrameHeight, FrameHeight, bitImg.Height - 2 * FrameHeight);
            img2.RotateFlip(RotateFlipType.Rotate90FlipNone);
            brush2.Dispose();
            brush2 = new TextureBrush(img2);
            brush2.TranslateTransform(FrameHeight, 0);
            g.FillRectangle(brush2, FrameHeight, 0, bitImg.Width - 2 * FrameHeight, FrameHeight);
            img2.Dispose();
            img1.Dispose();
            g.Dispose();
            brush2.Dispose();
            brush.Dispose();
        }
        /// <summary>
        /// Builds the button's three state images by laying each standard skin over a colour
        /// swatch. The swatch is BackColorImg with its white pixels remapped to the given colour.
        /// </summary>
        private void changeButtonBackColor(CysaRia.Button button, Color color)
        {
            Bitmap bitColor = new Bitmap(TORDATOR.Properties.Resources.BackColorImg);
            int w = bitColor.Width;
            int h = bitColor.Height;
            ImageAttributes a = new ImageAttributes();
            ColorMap[] mp = new ColorMap[] { new ColorMap() };
            mp[0].OldColor = Color.White;
            mp[0].NewColor = color;
            a.SetRemapTable(mp);
            Bitmap bitChoose = new Bitmap(w, h);
            Graphics gp = Graphics.FromImage(bitChoose);
            // A fully transparent colour means no custom colour, so the plain skins are restored
            // and the temporary objects are released without drawing.
            if (color.A == 0)
            {
                button.NormalImage = TORDATOR.Properties.Resources.ButtonNormal;
                button.MoveImage = TORDATOR.Properties.Resources.ButtonMove;
                button.DownImage = TORDATOR.Properties.Resources.ButtonDown;
                gp.Dispose();
                bitChoose.Dispose();
                bitColor.Dispose();
                a.Dispose();
                return;
            }
            // Draws BackColorImg through the remap table into bitChoose, producing the swatch in
            // the requested colour.
            gp.DrawImage(bitColor, new Rectangle(0, 0, w, h), 0, 0, w, h, GraphicsUnit.Pixel, a);
            button.NormalImage = new Bitmap(w, h);
            Graphics gp1 = Graphics.FromImage(button.NormalImage);
            gp1.DrawImage(bitChoose, 0, 0);
            gp1.DrawImage(TORDATOR.Properties.Resources.ButtonNormal, 0, 0, w, h);

            // The old hover and pressed images are disposed before new ones replace them; the
            // normal image is replaced without disposal.
            button.MoveImage.Dispose();
            button.MoveImage = new Bitmap(w, h);
            Graphics gp2 = Graphics.FromImage(button.MoveImage);
            gp2.DrawImage(bitChoose, 0, 0);
            gp2.DrawImage(TORDATOR.Properties.Resources.ButtonMove, 0, 0, w, h);

            button.DownImage.Dispose();
            button.DownImage = new Bitmap(w, h);
            Graphics gp3 = Graphics.FromImage(button.DownImage);
            gp3.DrawImage(bitChoose, 0, 0);
            gp3.DrawImage(TORDATOR.Properties.Resources.ButtonDown, 0, 0, w, h);
            gp1.Dispose();
            gp2.Dispose();
            gp3.Dispose();
            a.Dispose();
            gp.Dispose();
            bitChoose.Dispose();
            bitColor.Dispose();
        }


        private void OptionForm_Load(object sender, EventArgs e)
        {
            //只在加载的时候绘制背景
            //避免了在重绘的时候因背景图片过大而导致的闪烁现象
            Bitmap bitImg = new Bitmap(Width, Height);
            // The background bitmap is drawn once at the form's size and colour; a later resize or
            // colour change does not redraw it.
            DrawBackImage(ref bitImg, OptionFormColor);
            BackgroundImage = bitImg;
            ctrlPanel.BackColor = OptionFormColor;
            listView1.View = View.List;
            this.MakeTranslucency();
        }

        private void OptionForm_FormClosed(object sender, FormClosedEventArgs e)
        {
           
        }

        /// <summary>
        /// Fades the window in. The step depends on the current opacity: 10 below 50, 15 below 150,
        /// 25 up to 255. Starting from 0 with the first step of 30, opacity runs 30, 40, 50, 65,
        /// 80, 95, 110, 125, 140, 155, 180, 205, 230, 255.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            //半透明效果
            WindowsOpacity += opacitySpace;
            // When the next step would pass 255, opacity is clamped at 255, the timer stops and
            // the control panel becomes usable. The checks below then leave the step unchanged.
            if (WindowsOpacity + opacitySpace > 255)
            {
                WindowsOpacity = 255;
                timer1.Enabled = false;
                ctrlPanel.Enabled = true;
            }
            if (WindowsOpacity < 50)
            {
                opacitySpace = 10;
                return;
            }
            if (WindowsOpacity < 150)
            {
                opacitySpace = 15;
                return;
            }
            if (WindowsOpacity < 255)
            {
                opacitySpace = 25;
            }
        }

        private void label1_Paint(object sender, PaintEventArgs e)
        {
            // Draws a grey border around the area being repainted.
            ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle, Color.Gray, ButtonBorderStyle.Solid);
        }

        private void label1_KeyDown(object sender, KeyEventArgs e)
        {
            // The label's text is the list of keyboard characters mapped to its piano key, in the
            // order they were added. Each change to the text is matched by a change to
            // OP.listList.
            string s = ((Label)sender).Text;


            if (OP.keysList.Contains(e.KeyCode))
            {
                char k = OP.charList[OP.keysList.IndexOf(e.KeyCode)];
                // Warns when this keyboard key already drives keyHintLevel or more piano keys,
                // listing them; Cancel leaves everything unchanged.
                if (OP.listList[OP.keysList.IndexOf(e.KeyCode)].Count >= OP.keyHintLevel)
                {
                    string str = "";
                    for (int i = 0; i < OP.listList[OP.keysList.IndexOf(e.KeyCode)].Count; i++)
                    {
                        str += Enum.GetName(typeof(PianoKey), OP.listList[OP.keysList.IndexOf(e.KeyCode)][i]) + ",";
                    }

                    if (MessageBox.Show("按键(" + k + ")已被定义" + OP.listList[OP.keysList.IndexOf(e.KeyCode)].Count + "次!分别在" + str + "琴键上,确定要继续添加",
                       "提示", MessageBoxButtons.OKCancel) != DialogResult.OK)
                    {
                        return;
                    }
                }
                // A label shows at most six key characters. A new character drops the sixth one
                // with its mapping, and a repeated character is removed first so it moves to the end.
                if (s.IndexOf(k) == -1)
                {
                    if (s.Length == 6)
                    {
                        OP.listList[OP.charList.IndexOf(s[5])].Remove(((pianoKeyLabel)(sender)).PianoKey);
                        s = s.Remove(5);
                    }
                }
                else
                {
                    while (s.IndexOf(k) != -1)
                    {
                        s = s.Remove(s.IndexOf(k), 1);
                    }
                }


                // Remove then Add keeps at most one entry of this piano key per keyboard key and
                // moves it to the end of that key's list.
                OP.listList[OP.keysList.IndexOf(e.KeyCode)].Remove(((pianoKeyLabel)(sender)).PianoKey);
                OP.listList[OP.keysList.IndexOf(e.KeyCode)].Add(((pianoKeyLabel)(sender)).PianoKey);
                ((Label)sender).Text = s + k;
            }
            else
            {
                switch (e.KeyCode)
                {
                    case Keys.Back:
                        // Backspace drops the last character and its mapping. Delete drops every
                        // character's mapping and clears the text. A character missing from
                        // charList makes IndexOf return -1, and the resulting exception is shown
                        // in a message box.
                        if (s.Length != 0)
                        {
                            try
                            {
                                OP.listList[OP.charList.IndexOf(s[s.Length - 1])].Remove(((pianoKeyLabel)(sender)).PianoKey);
                                ((Label)sender).Text = s.Remove(s.Length - 1);

                            }
                            catch (Exception err)
                            {
                                MessageBox.Show(err.Message);
                            }
                        }
                        break;

                    case Keys.Delete:
                        for (int i = 0; i < s.Length; i++)
                        {
                            try
                            {
                                OP.listList[OP.charList.IndexOf(s[i])].Remove(((pianoKeyLabel)(sender)).PianoKey);
                            }
                            catch (Exception err)
                            {
                                MessageBox.Show(err.Message);
                            }
                        }
                        ((Label)sender).Text = null;
                        break;

                    case Keys.Tab:
                    case Keys.Enter:
                    case Keys.Right:
                        // c4 is the last key, so Right, Tab or Enter stops there. Left stops at
                        // _C, the first key.
                        if (((pianoKeyLabel)(sender)).PianoKey != PianoKey.c4)
                        {
                            PianoKey pk = ((pianoKeyLabel)(sender)).PianoKey;
                            pk++;
                            // Relies on every PianoKey between the first key and c4 having a label
                            // in PianoKeyLabelTable; a missing one makes the cast from null throw.
                            int id = (int)PianoKeyLabelTable[pk];
                            ((pianoKeyLabel)panel1.Controls[id]).Focus();
                        }
                        break;
                    case Keys.Left:
                        if (((pianoKeyLabel)(sender)).PianoKey > PianoKey._C)
                        {
                            PianoKey pk = ((pianoKeyLabel)(sender)).PianoKey;
                            pk--;
                            int id = (int)PianoKeyLabelTable[pk];
                            ((pianoKeyLabel)panel1.Controls[id]).Focus();
                        }
                        break;
                }
            }
        }

        private void label_MouseClick(object sender, MouseEventArgs e)
        {
            ChooseKey = ((keyBoardLabel)sender).Key;
        }

        //控制生成初始设置.
        private void SetCtrl(Options op, Ctrls Which)
        {
            // All piano-key labels are cleared first, so characters from earlier calls do not pile
            // up when the labels are rebuilt.
            for (int i = 0; i < panel1.Controls.Count; i++)
            {
                if (panel1.Controls[i] is pianoKeyLabel)
                {
                    panel1.Controls[i].Text = "";
                }
            }
            // For keyboard key i with character c, c is appended to the label of each piano key in
            // listList[i]. For example, if listList[i] holds _C and D, both labels gain c.
            for (int i = 0; i < op.listList.Count; i++)
            {
                if (op.listList[i].Count == 0)
                {
                    continue;
                }
                for (int j = 0; j < op.listList[i].Count; j++)
                {
                    //这些key应该对应于生成琴键键位时候的PianoKey.
                    panel1.Controls[(int)PianoKeyLabelTable[op.listList[i][j]]].Text += op.charList[i];
                }
            }
            // A full load copies every option into its control and reapplies the current mode
            // through the tab click handlers. The sender and arguments are null because those
            // handlers ignore them.
            if (Which != Ctrls.PianoKeyPanel)
            {
                checkBox1.Checked = op.ifSlideMode;
                numericUpDown1.Value = op.speed;
                numericUpDown2.Value = op.pixelSize;
                panel2.Visible = checkBox1.Checked;

                switch (Mode)
                {
                    case Modes.rememberMode:
                        remButton_Click(null, null);
                        break;
                    case Modes.knowPracticeMode:
                        prcButton_Click(null, null);
                        break;
                    case Modes.handPracticeMode:
                        prcButton_Click(null, null);
                        break;
                    case Modes.challengeMode:
                        chaButton_Click(null, null);
                        break;

                }

                checkBox2.Checked = OP.ifHint;
                changeButtonBackColor(remButton, OP.color1);
                changeButtonBackColor(prcButton, OP.color2);
                changeButtonBackColor(chaButton, OP.color3);
                changeButtonBackColor(button3, OP.color4);
                // The colour-picker buttons take the tab buttons' coloured skins, because the Mode
                // setter and the colour handlers copy skins back from them.
                button10.NormalImage = remButton.NormalImage;
                button10.MoveImage = remButton.MoveImage;
                button10.DownImage = remButton.DownImage;
                button8.NormalImage = chaButton.NormalImage;
                button8.MoveImage = chaButton.MoveImage;
                button8.DownImage = chaButton.DownImage;
                button9.NormalImage = prcButton.NormalImage;
                button9.MoveImage = prcButton.MoveImage;
                button9.DownImage = prcButton.DownImage;
                remPanel.BackColor = OP.color1;
                prcPanel.BackColor = OP.color2;
                chaPanel.BackColor = OP.color3;

                if (OP.ifMidi)
                {
                    midout.Checked = true;
                }
                else
                {
                    wavout.Checked = true;
                }
                numericUpDown4.Value = OP.speedPK;
                numericUpDown3.Value = OP.pixelSizePK;
                checkBox4.Checked = OP.ifSlideModePK;

                panel4.Visible = OP.ifSlideModePK;
                checkBox3.Checked = OP.ifHintPK;
                numericUpDown5.Value = OP.mistakeTimes;
                numericUpDown6.Value = OP.beatPerMinute;
                checkBox6.Checked = OP.flatAble;
                checkBox5.Checked = OP.sharpAble;

                //HardCode!小心!
                foreach (StaffPitch p in OP.knowScope)
                {
                    // Items are found by StaffPitch name, so knowScope may only hold pitches that
                    // have an item; Null and Count have none, and the indexer would return null.
                    listView1.Items[Enum.GetName(typeof(StaffPitch), p)].BackColor = Color.Gray;
                }
            }
        }
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            panel2.Visible = checkBox1.Checked;
        }

        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            panel4.Visible = checkBox4.Checked;
        }

        //把控件上的设置读回OP, 与SetCtrl相反.
        private void readSetting()
        {
            OP.ifSlideMode = checkBox1.Checked;
            OP.speed = numericUpDown1.Value;
            // Explicit decimal-to-byte conversion throws OverflowException outside 0 to 255, so
            // these values rely on the numericUpDown ranges staying inside it.
            OP.pixelSize = (byte)numericUpDown2.Value;
            OP.ifHint = checkBox2.Checked;
            OP.ifMidi = midout.Checked;
            OP.speedPK = numericUpDown4.Value;
            OP.pixelSizePK = (byte)numericUpDown3.Value;
            OP.ifSlideModePK = checkBox4.Checked;
            OP.ifHintPK = checkBox3.Checked;
            OP.mistakeTimes = (byte)numericUpDown5.Value;
            OP.beatPerMinute = (int)numericUpDown6.Value;
            OP.flatAble = checkBox6.Checked;
            OP.sharpAble = checkBox5.Checked;

            //灰色的音符就是练习音域, 音符的Name是StaffPitch的名字.
            OP.knowScope = new List<StaffPitch>();
            foreach (ListViewItem item in listView1.Items)
            {
                if (item.BackColor == Color.Gray)
                {
                    // Rebuilds knowScope from the grey items, parsing each item's key back to its
                    // StaffPitch.
                    OP.knowScope.Add((StaffPitch)Enum.Parse(typeof(StaffPitch), item.Name));
                }
            }
        }

        private void chalevel0_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            //只处理被选中的那一个, 它的序号在名字"chalevelN"里.
            if (rb.Checked)
            {
                // For a button named chalevel3 the substring is "3", so challenge_Level[3] becomes
                // the current level.
                current_level = MainForm.challenge_Level[int.Parse(rb.Name.Substring("chalevel".Length))];
                chalevelhint.Text = (string)(rb.Tag);
            }
        }

        //点击遮罩, 其他控件失去焦点.
        private void panel_MouseClick(object sender, MouseEventArgs e)
        {
            ((Control)sender).Focus();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and then OP.clef keeps its value.
            if (comboBox1.SelectedIndex != -1)
            {
                OP.clef = (Clef)Enum.Parse(typeof(Clef), comboBox1.SelectedItem.ToString());
            }
        }

        private void button12_Click(object sender, EventArgs e)
        {
            KeyViewMode = !KeyViewMode;
        }

        //点击音符, 在练习音域里加入或去掉它.
        private void listView1_MouseClick(object sender, MouseEventArgs e)
        {
            // GetItemAt returns null for a click on empty space. A click on a note toggles it
            // between grey (in the practice range) and the list's background colour.
            ListViewItem item = listView1.GetItemAt(e.X, e.Y);
            if (item != null)
            {
                if (item.BackColor == Color.Gray)
                {
                    item.BackColor = listView1.BackColor;
                }
                else
                {
                    item.BackColor = Color.Gray;
                }
                // The selection highlight would hide the item's colour, so the item is deselected.
                item.Selected = false;
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // readSetting must run before SaveSetting so the values saved are the ones now shown
            // in the controls.
            changedSetting = true;
            readSetting();
            OP.SaveSetting();

            this.Close();
        }

        private void button7_Click(object sender, EventArgs e)
        {
            IfShowGlobalSettingPanel = !IfShowGlobalSettingPanel;
        }

        private void remButton_Click(object sender, EventArgs e)
        {
            Mode = Modes.rememberMode;
        }

        private void prcButton_Click(object sender, EventArgs e)
        {
            Mode = Modes.knowPracticeMode;
        }

        private void chaButton_Click(object sender, EventArgs e)
        {
            Mode = Modes.challengeMode;
        }

        private void button10_Click(object sender, EventArgs e)
        {
            // Colour pickers for the three tabs follow the same steps. Each stores the colour,
            // recolours its own button, gives the tab button the new hover and pressed skins, and
            // recolours the tab's panel. The normal skin is copied only when that tab is selected,
            // as the Mode setter does.
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                OP.color1 = colorDialog1.Color;
                changeButtonBackColor(button10, OP.color1);
                remButton.MoveImage = button10.MoveImage;
                remButton.DownImage = button10.DownImage;
                remPanel.BackColor = OP.color1;
                if (Mode == Modes.rememberMode)
                {
                    remButton.NormalImage = button10.NormalImage;
                }
            }
        }

        private void button9_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                OP.color2 = colorDialog1.Color;
                changeButtonBackColor(button9, OP.color2);
                prcButton.MoveImage = button9.MoveImage;
                prcButton.DownImage = button9.DownImage;
                prcPanel.BackColor = OP.color2;
                if (Mode == Modes.knowPracticeMode || Mode == Modes.handPracticeMode)
                {
                    prcButton.NormalImage = button9.NormalImage;
                }
            }
        }

        private void button8_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                OP.color3 = colorDialog1.Color;
                changeButtonBackColor(button8, OP.color3);
                chaButton.MoveImage = button8.MoveImage;
                chaButton.DownImage = button8.DownImage;
                chaPanel.BackColor = OP.color3;
                if (Mode == Modes.challengeMode)
                {
                    chaButton.NormalImage = button8.NormalImage;
                }
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                // Only the button is recoloured. The form background was drawn at load from the
                // colour read in the constructor, so it keeps the old colour in this window.
                OP.color4 = colorDialog1.Color;
                changeButtonBackColor(button3, OP.color4);
            }
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 1 acts as a delete cell. RowIndex is -1 for the header, which is excluded.
            // The row's piano key name is kept before the row is removed.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0 && dataGridView1.Rows.Count != 0)
            {
                object o = dataGridView1[0, e.RowIndex].Value;
                dataGridView1.Rows.RemoveAt(e.RowIndex);
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    // If another row still shows the same value, the mapping is kept. Otherwise
                    // the name is parsed back to a PianoKey and removed from the selected key's
                    // list. The piano-key labels catch up when KeyViewMode turns off.
                    if (o == dataGridView1[0, i].Value)
                    {
                        return;
                    }
                }
                OP.listList[OP.keysList.IndexOf(chooseKey)].Remove((PianoKey)Enum.Parse(typeof(PianoKey), o.ToString()));
            }
        }
    }
}
