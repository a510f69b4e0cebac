/*
 * Runs the main window of a sight-reading trainer: a staff display above an on-screen piano
 * keyboard, with the Mode setter switching between the practice modes it handles. Keys pressed on
 * the computer or on screen, and notes drawn on the staff, are converted between PianoKey and
 * StaffPitch/Accidental by enum name. So the two enums must share spellings. In practice and
 * challenge modes, timer1 drops random notes from knowScope onto the staff, and each keypress is
 * scored against them. Challenge grades and pass counts are kept in emhdata and written to the
 * file "data" by binary serialization. Settings come from Options and are reloaded whenever the
 * options dialog reports a change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Media;
using System.IO;
using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using TORDATOR.WinUI;
using CysaRia;
using Timer = System.Windows.Forms.Timer;
using MidiPlayer;


namespace TORDATOR
{
    //主窗体
    public class MainForm : MainFormUI
    {
        /// <summary>
        /// A single timer serves both practice and challenge. The mode-entry methods remove both
        /// tick handlers before adding one, so after any mode change at most one handler is
        /// attached.
        /// </summary>
        private Timer timer1;
        private CysaRia.StaffScreen staffScreen1;
        private CysaRia.KeyBoard keyBoard1;
        private SplitContainer splitContainer1;
        private CysaRia.Button button1;
        private CysaRia.Button button2;
        private CysaRia.Button button4;
        private CysaRia.Button button3;
        private CysaRia.Button button5;

        //窗体加载标记
        private bool ifLoaded;

        //模式
        private Modes mode;

        //按键是否播放声音
        private bool ifKeyBoardSound;

        //到达的音符火星是否播放声音
        private bool ifStaffScreenSound;

        //调号,用于表示用当前调号下的音号显示音符
        private sbyte keySignature;

        //设置显存
        private bool[] boolSettings;

        //用户设置是否打开键盘提示
        private bool ifHintKS;

        //用户设置是否打开音符提示
        private bool ifHintSK;

        //只出现在user设置的类别中
        private List<StaffPitch> knowScope;

        //挑战
        private int rights, wrongs;//练习和挑战发挥作用
        /// <summary>
        /// Filled in the constructor with six levels. List position is the level index used for
        /// emhdata's grade arrays, and it sets the unlock order through cumulative passtimes.
        /// </summary>
        public static List<Challenge_Param> challenge_Level;
        /// <summary>
        /// Challenge_Param is a struct, because the constructor assigns fields on unassigned
        /// locals. A default value therefore has a null name, which into_cha treats as "no level
        /// chosen yet".
        /// </summary>
        public Challenge_Param current_level;
        /// <summary>
        /// Counts the notes the challenge tick has placed on the staff. The timer stops once it
        /// reaches nodetotal.
        /// </summary>
        private int node_counter;
        /// <summary>
        /// DateTime ticks taken when the challenge starts. They are used to compute the elapsed
        /// seconds passed to the grade formula.
        /// </summary>
        private long start_time;

        //设置对象
        public Options options;

        //外部数据对象
        public TORDATORData emhdata;

        //键盘是否按下标记
        private ArrayList KDowning;

        /// <summary>
        /// Computer keys that went down with Shift held. OnKeyUp reads this list instead of the
        /// current Shift state, so the release hits the same raised piano key.
        /// </summary>
        private ArrayList SKDowning;
        /// <summary>
        /// Computer keys that went down with Control held. This is the lowered counterpart of
        /// SKDowning.
        /// </summary>
        private ArrayList FKDowning;

        private PianoSpeaker pianoSpeaker1;
        private MidiDevice midiDevice;
        private int keyBoardOWidth;

        private System.ComponentModel.IContainer components = null;

        #region 向外提供的属性

        //设置键盘是否提示
        [Browsable(false)]   //设计器不显示
        public bool IfHintKS
        {
            //C# int默认为0,bool默认为false
            get { return ifHintKS; }
            // Subscribes or unsubscribes only when the value actually changes, so the handler is
            // attached at most once. Removing with a new delegate instance works because delegates
            // compare equal when they share target and method.
            set
            {
                if (ifHintKS != value)
                {
                    if (value == true)
                    {
                        keyBoard1.EventKeyEnter += new KeyBoard.DelegateKeyEnter(keyBoard1_EventKeyEnter);
                    }
                    else
                    {
                        keyBoard1.EventKeyEnter -= new KeyBoard.DelegateKeyEnter(keyBoard1_EventKeyEnter);
                    }
                    ifHintKS = value;
                }
            }
        }

        //设置音符火星是否提示
        [Browsable(false)]   //设计器不显示
        public bool IfHintSK
        {
            get { return ifHintSK; }
            // Same rule as IfHintKS: the equality check keeps the staff hint handler from being
            // added twice when true is assigned repeatedly.
            set
            {
                if (ifHintSK != value)
                {
                    if (value == true)
                    {
                        staffScreen1.EventShowHintNote += new StaffScreen.DelegateShowHintNote(staffScreen1_EventShowHintNote);
                    }
                    else
                    {
                        staffScreen1.EventShowHintNote -= new StaffScreen.DelegateShowHintNote(staffScreen1_EventShowHintNote);
                    }
                    ifHintSK = value;
                }
            }
        }

        public Modes Mode
        {
            get { return mode; }
            // Each into… method already writes the mode field, and the last line then stores
            // value. That is why value is rewritten for the hand-practice case, so the stored mode
            // matches what was actually entered. A value not listed falls to default and is stored
            // without entering any mode.
            set
            {
                switch (value)
                {
                    case Modes.rememberMode:
                        intoRememberMode();
                        break;

                    case Modes.knowPracticeMode:
                        intoKnowPracticeMode();
                        break;

                    case Modes.handPracticeMode:
                        MessageBox.Show("该模式还未完善,进入记忆模式");
                        intoRememberMode();
                        value = Modes.rememberMode;
                        break;

                    case Modes.challengeMode:
                        // Enters the challenge with whatever current_level holds at this moment.
                        // Callers set current_level before assigning Mode.
                        intoChallengeMode(current_level);
                        value = Modes.challengeMode;
                        break;

                    default:
                        break;
                }
                mode = value;
            }
        }

        #endregion 向外提供的属性

        /// <summary>
        /// 构造函数
        /// </summary>
        public MainForm()
        {
            //双缓冲消除闪烁，透明背景不必须使用滚动条
            //use double Buffered eliminate flicker
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            ifLoaded = false;
            // Must run before keyBoard1.Width is read below and before any control is touched.
            InitializeComponent();

            KDowning = new ArrayList();
            SKDowning = new ArrayList();
            FKDowning = new ArrayList();
            keyBoardOWidth = keyBoard1.Width;
            pianoSpeaker1 = new PianoSpeaker(10);
            midiDevice = new MidiDevice(0);
            //---------------预加载挑战的音域
            List<StaffPitch> staffRangeHigh;
            List<StaffPitch> staffRangeLow;
            List<StaffPitch> staffRangeAll;
            // These lists are reference types. Every level given staffRangeAll shares the same
            // list instance, so changing it for one level changes it for all of them.
            staffRangeHigh = new List<StaffPitch>(new StaffPitch[] 
            { 
                StaffPitch.c1,      //15
                StaffPitch.d1,	    //16
                StaffPitch.e1,	    //17
                StaffPitch.f1,	    //18
                StaffPitch.g1,	    //19
                StaffPitch.a1,	    //20
                StaffPitch.b1,	    //21
                StaffPitch.c2,	    //22
                StaffPitch.d2,	    //23
                StaffPitch.e2,	    //24
                StaffPitch.f2,	    //25
                StaffPitch.g2,	    //26
                StaffPitch.a2,	    //27
                StaffPitch.b2,	    //28
                StaffPitch.c3,	    //29
                StaffPitch.d3,	    //30
                StaffPitch.e3,	    //31
                StaffPitch.f3,	    //32
                StaffPitch.g3,	    //33
                StaffPitch.a3,	    //34
                StaffPitch.b3,	    //35
                StaffPitch.c4,	    //36
            });

            staffRangeLow = new List<StaffPitch>(new StaffPitch[]       //14个
            {
                StaffPitch._C,	    //1
                StaffPitch._D,	    //2
                StaffPitch._E,	    //3
                StaffPitch._F,	    //4
                StaffPitch._G,	    //5
                StaffPitch._A,	    //6
                StaffPitch._B,	    //7
                StaffPitch.c,	    //8
                StaffPitch.d,	    //9
                StaffPitch.e,	    //10
                StaffPitch.f,	    //11
                StaffPitch.g,	    //12
                StaffPitch.a,	    //13
                StaffPitch.b,	    //14
            });

            staffRangeAll = new List<StaffPitch>(new StaffPitch[]       //36个
            {
                StaffPitch._C,	    //1
                StaffPitch._D,	    //2
                StaffPitch._E,	    //3
                StaffPitch._F,	    //4
                StaffPitch._G,	    //5
                StaffPitch._A,	    //6
                StaffPitch._B,	    //7
                StaffPitch.c,	    //8
                StaffPitch.d,	    //9
                StaffPitch.e,	    //10
                StaffPitch.f,	    //11
                StaffPitch.g,	    //12
                StaffPitch.a,	    //13
                StaffPitch.b,	    //14
                StaffPitch.c1,      //15
                StaffPitch.d1,	    //16
                StaffPitch.e1,	    //17
                StaffPitch.f1,	    //18
                StaffPitch.g1,	    //19
                StaffPitch.a1,	    //20
                StaffPitch.b1,	    //21
                StaffPitch.c2,	    //22
                StaffPitch.d2,	    //23
                StaffPitch.e2,	    //24
                StaffPitch.f2,	    //25
                StaffPitch.g2,	    //26
                StaffPitch.a2,	    //27
                StaffPitch.b2,	    //28
                StaffPitch.c3,	    //29
                StaffPitch.d3,	    //30
                StaffPitch.e3,	    //31
                StaffPitch.f3,	    //32
                StaffPitch.g3,	    //33
                StaffPitch.a3,	    //34
                StaffPitch.b3,	    //35
                StaffPitch.c4,	    //36
            });




            // Each Add below copies the struct into the list. Later, List.IndexOf(current_level)
            // finds a level by the default field-by-field value equality of structs.
            Challenge_Param cp0, cp1, cp2, cp3, cp4, cp5;
            cp0.name = "入门级";
            cp0.passgrade = 800;
            cp0.passtimes = 3;
            cp0.nodetotal = 50;
            cp0.speed = 30;
            cp0.knowScope = staffRangeHigh;
            cp0.accidental = false;
            cp0.clef = false;
            cp0.ng = 60;
            cp0.wg = 50;
            cp0.sg = 10;
            // The description text is composed from the values assigned above, so it must stay
            // after them to show the right numbers.
            cp0.intr = "高音区,无调号," + cp0.speed + "每分钟," + cp0.nodetotal + "音符," + cp0.passgrade + "分合格,适合初识者。";

            cp1.name = "业余二级";
            cp1.passgrade = 1500;
            cp1.passtimes = 3;
            cp1.nodetotal = 80;
            cp1.speed = 50;
            cp1.knowScope = staffRangeAll;
            cp1.accidental = false;
            cp1.clef = false;
            cp1.ng = 50;
            cp1.wg = 50;
            cp1.sg = 10;
            cp1.intr = "无调号," + cp1.speed + "每分钟," + cp1.nodetotal + "音符," + cp1.passgrade + "分合格,速度较快,要有一定基础。";

            cp2.name = "业余一级";
            cp2.passgrade = 4000;
            cp2.passtimes = 3;
            cp2.nodetotal = 100;
            cp2.speed = 80;
            cp2.knowScope = staffRangeAll;
            cp2.accidental = true;
            cp2.clef = false;
            cp2.ng = 60;
            cp2.wg = 40;
            cp2.sg = 10;
            cp2.intr = "无调号,有变音记号," + cp2.speed + "每分钟," + cp2.nodetotal + "音符," + cp2.passgrade + "分合格,需要教多的训练才能通过。";

            cp3.name = "专业级";
            cp3.passgrade = 5000;
            cp3.passtimes = 3;
            cp3.nodetotal = 150;
            cp3.speed = 80;
            cp3.knowScope = staffRangeAll;
            cp3.accidental = false;
            cp3.clef = true;
            cp3.ng = 50;
            cp3.wg = 40;
            cp3.sg = 10;
            cp3.intr = "有调号,无变音记号," + cp3.speed + "每分钟," + cp3.nodetotal + "音符," + cp3.passgrade + "分合格,能过这关说明你已经达到一点水平了。";

            cp4.name = "大师级";
            cp4.passgrade = 8000;
            cp4.passtimes = 3;
            cp4.nodetotal = 200;
            cp4.speed = 100;
            cp4.knowScope = staffRangeAll;
            cp4.accidental = true;
            cp4.clef = true;
            cp4.ng = 60;
            cp4.wg = 30;
            cp4.sg = 10;
            cp4.intr = "有调号,有变音记号," + cp4.speed + "每分钟," + cp4.nodetotal + "音符," + cp4.passgrade + "分合格,非常难的一关。";

            cp5.name = "大神级";
            cp5.passgrade = 15000;
            cp5.passtimes = 3;
            cp5.nodetotal = 300;
            cp5.speed = 120;
            cp5.knowScope = staffRangeAll;
            cp5.accidental = true;
            cp5.clef = true;
            cp5.ng = 60;
            cp5.wg = 30;
            cp5.sg = 10;
            cp5.intr = "有调号,有变音记号," + cp5.speed + "每分钟," + cp5.nodetotal + "音符," + cp5.passgrade + "分合格,只有部分人能看到这关,这部分人中只有几个人能过这关。";
            // The order of the Add calls fixes each level's index and its place in the unlock
            // sequence.
            challenge_Level = new List<Challenge_Param>();
            challenge_Level.Add(cp0);
            challenge_Level.Add(cp1);
            challenge_Level.Add(cp2);
            challenge_Level.Add(cp3);
            challenge_Level.Add(cp4);
            challenge_Level.Add(cp5);

            //设置对象,固定文件名
            options = new Options();
            options.LoadSetting();
            //用户数据
            if (File.Exists("data"))
            {
                FileStream fs = new FileStream("data", FileMode.Open);
                BinaryFormatter formatter = new BinaryFormatter();
                try
                {
                    // If the file cannot be deserialized, a fresh object with zero passes is used,
                    // so a damaged file resets progress instead of stopping startup. The stream is
                    // closed after either branch.
                    emhdata = (TORDATORData)formatter.Deserialize(fs);
                }
                catch (Exception)
                {
                    emhdata = new TORDATORData();
                    emhdata.Totalpasstimes = 0;
                }
                fs.Close();
            }
            else
            {
                emhdata = new TORDATORData();
                emhdata.Totalpasstimes = 0;
            }
            //没有对话框形式的窗体右侧会出现一个最大化按钮
            //GWL_STYLE = -16, WS_SYSMENU | WS_MINIMIZEBOX = 0xA0000
            User32dll.SetWindowLong(this.Handle, -16, 0xA0000u);
            //STAFF随窗体改变尺寸(bottom,大小调整时START失常,同理left)
            staffScreen1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom |
                AnchorStyles.Left | AnchorStyles.Right);
        }

        /// <summary>
        /// Only the designer's components container is disposed here; the base class handles the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. button5 starts on top of button1, and the mode-entry methods move it
        /// onto the button of the current mode. The timer's interval and Tick handler set here are
        /// replaced as soon as the first mode is entered in MainForm_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.button4 = new CysaRia.Button();
            this.button3 = new CysaRia.Button();
            this.button2 = new CysaRia.Button();
            this.button1 = new CysaRia.Button();
            this.staffScreen1 = new CysaRia.StaffScreen();
            this.keyBoard1 = new CysaRia.KeyBoard();
            this.button5 = new CysaRia.Button();
            this.MiddlePanel.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MiddlePanel
            // 
            this.MiddlePanel.Controls.Add(this.splitContainer1);
            this.MiddlePanel.Size = new System.Drawing.Size(850, 494);
            this.MiddlePanel.DoubleClick += new System.EventHandler(this.MiddlePanel_DoubleClick);
            this.MiddlePanel.Controls.SetChildIndex(this.splitContainer1, 0);
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(2, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.button5);
            this.splitContainer1.Panel1.Controls.Add(this.button4);
            this.splitContainer1.Panel1.Controls.Add(this.button3);
            this.splitContainer1.Panel1.Controls.Add(this.button2);
            this.splitContainer1.Panel1.Controls.Add(this.button1);
            this.splitContainer1.Panel1.Controls.Add(this.staffScreen1);
            this.splitContainer1.Panel1.DoubleClick += new System.EventHandler(this.MiddlePanel_DoubleClick);
            this.splitContainer1.Panel1MinSize = 200;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.keyBoard1);
            this.splitContainer1.Panel2.DoubleClick += new System.EventHandler(this.MiddlePanel_DoubleClick);
            this.splitContainer1.Panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.splitContainer1_Panel2_MouseMove);
            this.splitContainer1.Panel2MinSize = 100;
            this.splitContainer1.Size = new System.Drawing.Size(846, 494);
            this.splitContainer1.SplitterDistance = 350;
            this.splitContainer1.SplitterWidth = 8;
            this.splitContainer1.TabIndex = 4;
            this.splitContainer1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.splitContainer1_MouseUp);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.Transparent;
            this.button4.BackgroundImage = global::TORDATOR.Properties.Resources.ButtonNormal;
            this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button4.Caption = "选项";
            this.button4.DownImage = global::TORDATOR.Properties.Resources.i_b_d;
            this.button4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button4.Location = new System.Drawing.Point(246, 6);
            this.button4.MoveImage = global::TORDATOR.Properties.Resources.i_b_m;
            this.button4.Name = "button4";
            this.button4.NormalImage = global::TORDATOR.Properties.Resources.i_b_n;
            this.button4.Size = new System.Drawing.Size(66, 24);
            this.button4.TabIndex = 6;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Transparent;
            this.button3.BackgroundImage = global::TORDATOR.Properties.Resources.ButtonNormal;
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button3.Caption = "挑战";
            this.button3.DownImage = global::TORDATOR.Properties.Resources.i_b_d;
            this.button3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button3.Location = new System.Drawing.Point(171, 6);
            this.button3.MoveImage = global::TORDATOR.Properties.Resources.i_b_m;
            this.button3.Name = "button3";
            this.button3.NormalImage = global::TORDATOR.Properties.Resources.i_b_n;
            this.button3.Size = new System.Drawing.Size(66, 24);
            this.button3.TabIndex = 5;
            this.button3.Click += new System.EventHandler(this.into_cha);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.BackgroundImage = global::TORDATOR.Properties.Resources.ButtonNormal;
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button2.Caption = "练习";
            this.button2.DownImage = global::TORDATOR.Properties.Resources.i_b_d;
            this.button2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button2.Location = new System.Drawing.Point(96, 6);
            this.button2.MoveImage = global::TORDATOR.Properties.Resources.i_b_m;
            this.button2.Name = "button2";
            this.button2.NormalImage = global::TORDATOR.Properties.Resources.i_b_n;
            this.button2.Size = new System.Drawing.Size(66, 24);
            this.button2.TabIndex = 4;
            this.button2.Click += new System.EventHandler(this.into_prc);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = global::TORDATOR.Properties.Resources.ButtonNormal;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.Caption = "记忆";
            this.button1.DownImage = global::TORDATOR.Properties.Resources.i_b_d;
            this.button1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.Location = new System.Drawing.Point(20, 6);
            this.button1.MoveImage = global::TORDATOR.Properties.Resources.i_b_m;
            this.button1.Name = "button1";
            this.button1.NormalImage = global::TORDATOR.Properties.Resources.i_b_n;
            this.button1.Size = new System.Drawing.Size(66, 24);
            this.button1.TabIndex = 3;
            this.button1.Click += new System.EventHandler(this.into_rem);
            // 
            // staffScreen1
            // 
            this.staffScreen1.BuildNoteColor = System.Drawing.Color.Black;
            this.staffScreen1.Clef = CysaRia.Clef.Null;
            this.staffScreen1.HintNoteColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.staffScreen1.IfHint = true;
            this.staffScreen1.Location = new System.Drawing.Point(21, 35);
            this.staffScreen1.MistakeTimes = ((byte)(2));
            this.staffScreen1.Name = "staffScreen1";
            this.staffScreen1.PixelSize = ((byte)(1));
            this.staffScreen1.SFMode = CysaRia.Modes.rememberMode;
            this.staffScreen1.Size = new System.Drawing.Size(806, 310);
            this.staffScreen1.SlideMode = false;
            this.staffScreen1.Speed = 50;
            this.staffScreen1.TabIndex = 2;
            this.staffScreen1.Worked = false;
            this.staffScreen1.EventBuildTestNote += new CysaRia.StaffScreen.DelegateBuildTestNote(this.staffScreen1_EventBuildTestNote);
            // 
            // keyBoard1
            // 
            this.keyBoard1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("keyBoard1.BackgroundImage")));
            this.keyBoard1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.keyBoard1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.keyBoard1.IfHint = true;
            this.keyBoard1.Location = new System.Drawing.Point(20, 3);
            this.keyBoard1.Name = "keyBoard1";
            this.keyBoard1.Size = new System.Drawing.Size(806, 119);
            this.keyBoard1.TabIndex = 3;
            this.keyBoard1.EventKeyDown += new CysaRia.KeyBoard.DelegateKeyDown(this.keyBoard1_EventKeyDown);
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.Transparent;
            this.button5.BackgroundImage = global::TORDATOR.Properties.Resources.ButtonNormal;
            this.button5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button5.Caption = "";
            this.button5.DownImage = global::TORDATOR.Properties.Resources.i_b_d;
            this.button5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button5.Location = new System.Drawing.Point(20, 6);
            this.button5.MoveImage = global::TORDATOR.Properties.Resources.i_b_m;
            this.button5.Name = "button5";
            this.button5.NormalImage = global::TORDATOR.Properties.Resources.i_b_n;
            this.button5.Size = new System.Drawing.Size(66, 24);
            this.button5.TabIndex = 7;
            this.button5.Click += new System.EventHandler(this.mode_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(850, 530);
            this.FormSize = new System.Drawing.Size(850, 530);
            this.FormTitle = "优效识谱";
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Logo = global::TORDATOR.Properties.Resources.logo;
            this.MinimumSize = new System.Drawing.Size(520, 350);
            this.Name = "MainForm";
            this.Text = "优效识谱EMH";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.MiddlePanel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region 界面重载

        /// <summary>
        /// 当有键盘按下
        /// </summary>
        /// <param name="e">按键参数</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The KDowning check ignores the repeated KeyDown messages Windows sends while a key
            // is held, so a held key triggers its notes only once. Entry i of keysList maps to the
            // list of piano keys listList[i], so one computer key can sound several piano keys.
            if (options.keysList.Contains(e.KeyCode) == true && KDowning.Contains(e.KeyCode) == false)
            {
                for (int j = 0; j < options.listList[options.keysList.IndexOf(e.KeyCode)].Count; j++)
                {
                    PianoKey pk = options.listList[options.keysList.IndexOf(e.KeyCode)][j];
                    // Shift raises every piano key mapped to this computer key by one semitone and
                    // Control lowers it by one. The last PianoKey value and PianoKey._C are left as
                    // they are, so the result stays inside the enum. This relies on PianoKey
                    // values running from zero without gaps.
                    if (e.Shift == true && pk != (PianoKey)Enum.GetNames(pk.GetType()).Length - 1)
                    {
                        pk = pk + 1;
                    }
                    else if (e.Control == true && pk > PianoKey._C)
                    {
                        pk = pk - 1;
                    }
                    // Highlights the on-screen key, then calls the key-down handler directly, so
                    // the keypress is scored and played exactly as a click on that key would be.
                    keyBoard1.PKeyDown(pk);

                    keyBoard1_EventKeyDown(pk);
                }
                // Shift is checked before Control, matching the transposition above. A key held
                // with both modifiers is recorded only as shifted.
                if (e.Shift == true)
                {
                    SKDowning.Add(e.KeyCode);
                }
                else if (e.Control == true)
                {
                    FKDowning.Add(e.KeyCode);
                }

                // Recorded only after the notes are processed. The next auto-repeat KeyDown for
                // this key is then ignored until OnKeyUp removes it.
                KDowning.Add(e.KeyCode);

            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// 有键盘弹起
        /// </summary>
        /// <param name="e">按键参数</param>
        protected override void OnKeyUp(KeyEventArgs e)
        {

            // Uses SKDowning/FKDowning rather than e.Shift/e.Control. For example, a key mapped to
            // c1 pressed with Shift raises the key after c1. If Shift is let go before the key,
            // the release still targets the key after c1 and not c1 itself.
            if (options.keysList.Contains(e.KeyCode) == true && KDowning.Contains(e.KeyCode) == true)
            {
                for (int j = 0; j < options.listList[options.keysList.IndexOf(e.KeyCode)].Count; j++)
                {
                    PianoKey pk = options.listList[options.keysList.IndexOf(e.KeyCode)][j];
                    if (SKDowning.Contains(e.KeyCode) == true && pk != (PianoKey)Enum.GetNames(pk.GetType()).Length - 1)
                    {
                        pk = pk + 1;
                    }
                    else if (FKDowning.Contains(e.KeyCode) == true && pk > PianoKey._C)
                    {
                        pk = pk - 1;
                    }
                    keyBoard1.PKeyUp(pk);
                }
                // A key is in at most one of the two modifier lists, since OnKeyDown adds it to
                // only one.
                if (SKDowning.Contains(e.KeyCode))
                {
                    SKDowning.Remove(e.KeyCode);
                }
                else if (FKDowning.Contains(e.KeyCode))
                {
                    FKDowning.Remove(e.KeyCode);
                }
                KDowning.Remove(e.KeyCode);
            }
            base.OnKeyUp(e);
        }
        #endregion

        #region 事件

        //键盘按下提示
        private void keyBoard1_EventKeyEnter(PianoKey pianoKey)
        {
            // PianoKey.Null clears the hint. Any other key is converted to a staff pitch and
            // accidental and previewed on the staff.
            if (ifHintKS)
            {
                if (pianoKey == PianoKey.Null)
                {
                    staffScreen1.HideHintNote();
                }
                else
                {
                    StaffPitch staffPitch;
                    Accidental accidental;
                    PianoToStaff(pianoKey, out staffPitch, out accidental);
                    staffScreen1.ShowHintNote(staffPitch, accidental);
                }
            }
        }

        //STAFFSCREEN有鼠标点击区
        private void StaffScreen1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
            }
            else
            {
            }
        }

        private void PlaySound(PianoKey pianokey)
        {
            // MIDI path: the note number is the PianoKey value plus 35, so a key with enum value 1
            // sends 36.
            if (options.ifMidi)    //midi音控制
            {
                midiDevice.Send(144, 0, (int)pianokey + 35, 110);
            }

            else
            {
                // Enum.GetName returns null for a value with no name, so such a key plays nothing.
                // The wav file is looked up by the key's enum name in the sound folder next to the
                // executable.
                string keyName = Enum.GetName(typeof(PianoKey), pianokey);
                if (keyName != null)
                {
                    try//容错
                    {
                        pianoSpeaker1.MusicPlay(this, Application.StartupPath + @"\sound\" + keyName + ".wav");
                    }
                    catch (Exception ex)
                    {

                        // After any playback exception, the session switches to MIDI by changing
                        // options.ifMidi in memory only. The message asks the user to save that
                        // choice in the settings.
                        MessageBox.Show(ex.Message + "\n将暂时使用MIDI输出,请随后在全局设置中勾选保存该项", "SoundError");
                        options.ifMidi = true;
                    }
                    pianoSpeaker1.TimerReset();
                }
            }
        }

        //STAFFSCREEN上鼠标划过区
        private void StaffScreen1_MouseMove(object sender, MouseEventArgs e)
        {
        }

        //当键盘区有键按下时
        private void keyBoard1_EventKeyDown(PianoKey pianoKey)
        {
            // PianoToStaff spells black keys as a natural pitch plus Sharp, so keypresses never
            // produce flats.
            StaffPitch staffPitch;
            Accidental accidental;
            PianoToStaff(pianoKey, out staffPitch, out accidental);
            switch (mode)
            {
                case Modes.rememberMode:
                    {
                        // Remember mode has no scoring: the pressed key just writes its note on
                        // the staff and sounds it.
                        staffScreen1.BuildTestNote(staffPitch, accidental);
                        PlaySound(pianoKey);

                        break;
                    }
                case Modes.knowPracticeMode:
                    // TestNote checks the pressed pitch against the notes on the staff. rights and
                    // wrongs are reset each time practice or challenge mode is entered.
                    if (staffScreen1.TestNote(staffPitch, accidental))
                    {
                        rights++;
                    }
                    else
                    {
                        wrongs++;
                    }

                    FormTitle = "优效识谱(练习)" + "   正确: " + rights + "  错误: " + wrongs;

                    PlaySound(pianoKey);
                    break;

                case Modes.handPracticeMode:
                    break;

                case Modes.challengeMode:

                    if (staffScreen1.TestNote(staffPitch, accidental))
                    {
                        rights++;
                    }
                    else
                    {
                        wrongs++;
                    }
                    FormTitle = "优效识谱(挑战) " + current_level.name + " 完成音符:" + rights;
                    PlaySound(pianoKey);
                    // The challenge ends when the count of correct answers reaches nodetotal.
                    // Wrong presses do not move it closer; they only count as wrongs passed to the
                    // grade formula.
                    if (rights >= current_level.nodetotal)
                    {
                        // DateTime ticks are 100 ns, so dividing by TicksPerSecond gives whole
                        // seconds; 900,000,000 ticks is 90 s.
                        int time = (int)((DateTime.Now.Ticks - start_time) / TimeSpan.TicksPerSecond);
                        int grade = current_level.formula(wrongs, time);
                        // current_level is a copy of a list entry, so IndexOf finds its position
                        // by value equality. That position indexes the per-level grade arrays in
                        // emhdata.
                        emhdata.challenge_last_grades[challenge_Level.IndexOf(current_level)] = grade;
                        if (emhdata.challenge_best_grades[challenge_Level.IndexOf(current_level)] < emhdata.challenge_last_grades[challenge_Level.IndexOf(current_level)])
                        {
                            emhdata.challenge_best_grades[challenge_Level.IndexOf(current_level)] = grade;
                        }


                        // Finds the first level whose cumulative passtimes exceeds the stored
                        // total. With every passtimes at 3 and a total of 4: 4−3=1, then 1−3=−2 <
                        // 0, so the second level is in progress. If the total covers all six
                        // levels, no match is found and the first level stays.
                        int passesLeft = emhdata.Totalpasstimes;
                        Challenge_Param levelInProgress = challenge_Level[0];
                        foreach (Challenge_Param cp in challenge_Level)
                        {
                            passesLeft -= cp.passtimes;
                            if (passesLeft < 0)
                            {
                                levelInProgress = cp;
                                break;
                            }
                        }
                        string intr = "";
                        // A pass is counted only when the grade meets passgrade, the level played
                        // is the one in progress, and it is not the last level. Replaying an
                        // earlier, already unlocked level adds nothing. Levels are matched by
                        // name.
                        if (current_level.passgrade <= grade && levelInProgress.name == current_level.name && current_level.name != challenge_Level[challenge_Level.Count - 1].name)
                        {
                            emhdata.Totalpasstimes += 1;
                            // passesInLevel ends up as the number of passes made inside the level in
                            // progress. A new total of 6 minus the first level's 3 gives 3, equal
                            // to passtimes, so the next level unlocks. A total of 4 gives 1, and
                            // the message asks for 2 more.
                            int passesInLevel = emhdata.Totalpasstimes;
                            for (int i = 0; i < challenge_Level.Count; i++)
                            {
                                if (challenge_Level[i].name == levelInProgress.name)
                                    break;
                                passesInLevel -= (challenge_Level[i].passtimes);
                            }
                            if (passesInLevel == levelInProgress.passtimes)
                            {
                                intr = ",成绩合格,恭喜,已解锁下一级";
                            }
                            else
                            {
                                intr = ",成绩合格," + "还需" + (levelInProgress.passtimes - passesInLevel) + "次合格才能解锁下一级";
                            }
                        }
                        // Saved after every finished challenge, passed or not, so the last and
                        // best grades survive even if the app is killed.
                        Savedata();

                        // OK restarts the same level through the Mode setter, which resets
                        // counters, picks a new clef and restarts the timer. Cancel opens the
                        // options dialog, and the method returns at once.
                        if (MessageBox.Show("结束." + "分数为:" + grade + intr + ",重新开始吗?", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            this.Mode = Modes.challengeMode;
                        }
                        else
                        {
                            MiddlePanel_DoubleClick(null, null);
                            return;
                        }
                    }
                    break;

                default:
                    break;
            }
        }

        //逻辑或绘图
        private void timer1_Tick(object sender, EventArgs e)
        {
            // A fresh Random is made on every tick. Its seed comes from the current tick count,
            // with the high 32 bits ORed into the low 32.
            long tick = DateTime.Now.Ticks;
            Random ran = new Random((Int32)(tick & 0xffffffffL) | (Int32)(tick >> 32));
            // knowScope must not be empty. Next(0) returns 0, and indexing an empty list then
            // throws.
            StaffPitch staffPitch = knowScope[ran.Next(knowScope.Count)];
            Accidental accidental;
            // Natural, sharp and flat each have a one-in-three draw. A draw for an accidental that
            // is switched off in options falls back to natural. For example, with flatAble false,
            // a draw of 2 gives Accidental.Null.
            switch (ran.Next(3))
            {
                case 0:
                    accidental = Accidental.Null;
                    break;

                case 1:
                    // There is no sharp on c4 and no flat on _C, the top and bottom of the pitch
                    // lists, so the ±1 step in StaffToPiano does not go past the ends of PianoKey.
                    accidental = (options.sharpAble &&
                        staffPitch != StaffPitch.c4) ?
                        Accidental.Sharp : Accidental.Null;
                    break;

                case 2:
                    accidental = (options.flatAble &&
                        staffPitch > StaffPitch._C) ?
                        Accidental.Flat : Accidental.Null;
                    break;

                default:
                    accidental = Accidental.Null;
                    break;
            }

            // The bool result is ignored here. Practice mode has no note limit, unlike the
            // challenge tick.
            staffScreen1.BuildTestNote(staffPitch, accidental);
        }

        /// <summary>
        /// 挑战中的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Challenge_Tick(object sender, EventArgs e)
        {
            long tick = DateTime.Now.Ticks;
            Random ran = new Random((Int32)(tick & 0xffffffffL) | (Int32)(tick >> 32));
            StaffPitch staffPitch = knowScope[ran.Next(knowScope.Count)];
            Accidental accidental = Accidental.Null;
            // Challenge levels ignore the sharpAble/flatAble options. Accidentals depend only on
            // the level's accidental flag, with the same range guards as the practice tick.
            if (current_level.accidental)
            {
                switch (ran.Next(3))
                {
                    case 0:
                        accidental = Accidental.Null;
                        break;

                    case 1:
                        accidental = (staffPitch != StaffPitch.c4) ?
                        Accidental.Sharp : Accidental.Null;
                        break;

                    case 2:
                        accidental = (staffPitch > StaffPitch._C) ?
                        Accidental.Flat : Accidental.Null;
                        break;

                    default:
                        accidental = Accidental.Null;
                        break;
                }
            }
            // Only notes the staff reports as built count toward nodetotal. After nodetotal notes
            // the timer stops, and the challenge then waits for the player to answer the remaining
            // notes.
            if (staffScreen1.BuildTestNote(staffPitch, accidental))
            {
                node_counter++;
                if (node_counter >= current_level.nodetotal)
                {
                    timer1.Enabled = false;
                }
            }

        }

        /// <summary>
        /// This is the reverse of the keyboard hint: a pitch previewed on the staff highlights the
        /// matching piano key.
        /// </summary>
        private void staffScreen1_EventShowHintNote(StaffPitch staffPitch, Accidental accidental)
        {
            if (ifHintSK)
            {
                keyBoard1.PKeyEnter(StaffToPiano(staffPitch, accidental));
            }
        }

        /// <summary>
        /// Every note the staff reports building is converted back to a piano key and sounded.
        /// </summary>
        private void staffScreen1_EventBuildTestNote(StaffPitch staffPitch, Accidental accidental)
        {
            PlaySound(StaffToPiano(staffPitch, accidental));
        }
        #endregion 事件

        /// <summary>
        /// 选项对话框
        /// </summary>
        private void MiddlePanel_DoubleClick(object sender, EventArgs e)
        {
            // Pauses the current mode before the modal dialog. Challenge and practice stop the
            // timer so no notes pile up while the dialog is open.
            switch (mode)
            {
                case Modes.rememberMode:
                    staffScreen1.Worked = false;
                    break;

                case Modes.knowPracticeMode:
                    timer1.Enabled = false;
                    staffScreen1.Worked = false;
                    break;

                case Modes.handPracticeMode:
                    break;

                case Modes.challengeMode:
                    timer1.Enabled = false;
                    staffScreen1.Worked = false;
                    //游戏暂停
                    break;
            }
            // After the dialog there are three outcomes. If settings changed, options are reloaded
            // and the chosen mode is entered again, which restarts it. If only the mode changed,
            // that mode is entered. If nothing changed, the paused mode resumes, except a
            // challenge, which restarts with the dialog's level.
            OptionForm optionForm = new OptionForm(this);
            optionForm.StartPosition = FormStartPosition.CenterParent;
            optionForm.Mode = mode;
            optionForm.ShowInTaskbar = false;
            optionForm.ShowDialog();
            if (optionForm.changedSetting == true)
            {
                options.LoadSetting();
                if (optionForm.Mode == Modes.challengeMode)
                {
                    current_level = optionForm.current_level;
                }
                this.Mode = optionForm.Mode;
            }
            else
            {
                if (Mode != optionForm.Mode)
                {
                    if (optionForm.Mode == Modes.challengeMode)
                    {
                        current_level = optionForm.current_level;
                    }
                    this.Mode = optionForm.Mode;
                }
                else
                {
                    // Worked must be turned back on before the timer resumes, or practice notes
                    // would be scheduled on a stopped staff.
                    staffScreen1.Worked = true;
                    switch (mode)
                    {
                        case Modes.rememberMode:
                            break;

                        case Modes.knowPracticeMode:
                            timer1.Enabled = true;
                            break;

                        case Modes.handPracticeMode:
                            break;

                        case Modes.challengeMode:
                            current_level = optionForm.current_level;
                            this.Mode = Modes.challengeMode;
                            break;
                    }

                }
            }
        }

        #region 自定义方法

        //音乐符号转提示码
        private PianoKey StaffToPiano(StaffPitch staffPitch, Accidental accidental)
        {
            // Looks up the PianoKey with the same name as the StaffPitch, so every StaffPitch name
            // must also exist in PianoKey or Enum.Parse throws. Sharp and flat then step one enum
            // value up or down. For example, c1 with Sharp gives the value after PianoKey.c1,
            // which relies on PianoKey being ordered by semitone.
            PianoKey pianoKey = (PianoKey)Enum.Parse(typeof(PianoKey),
                Enum.GetName(staffPitch.GetType(), staffPitch));
            switch (accidental)
            {
                case Accidental.Sharp:
                    pianoKey = pianoKey + 1;
                    break;

                case Accidental.Flat:
                    pianoKey = pianoKey - 1;
                    break;

                default:
                    break;
            }
            return pianoKey;
        }

        private void ModeChange(byte mode)
        {
        }

        //提示码转音乐符号
        private void PianoToStaff(PianoKey pianoKey, out StaffPitch staffPitch, out Accidental accidental)
        {
            // pianoKey must be a named value; otherwise GetName returns null and the Contains call
            // throws. A name containing "Sharp" becomes that name without "Sharp", plus the Sharp
            // accidental.
            String keyName = Enum.GetName(typeof(PianoKey), pianoKey);
            if (keyName.Contains("Sharp"))
            {
                accidental = Accidental.Sharp;
            }
            else
            {
                accidental = Accidental.Null;
            }
            staffPitch = (StaffPitch)Enum.Parse(typeof(StaffPitch),
                keyName.Replace("Sharp", ""));
        }

        /// <summary>
        /// Remember mode uses no timer, so both tick handlers are removed and the timer is stopped.
        /// Staff display and hint settings come from the non-PK option fields, and button5 becomes
        /// "clear screen" at button1's spot.
        /// </summary>
        private void intoRememberMode()
        {
            FormTitle = "优效识谱(记忆)";
            mode = Modes.rememberMode;
            staffScreen1.SFMode = Modes.rememberMode;
            staffScreen1.SlideMode = options.ifSlideMode;
            staffScreen1.Speed = (int)options.speed;
            staffScreen1.PixelSize = options.pixelSize;
            staffScreen1.Clef = options.clef;
            IfHintKS = options.ifHint;
            IfHintSK = options.ifHint;

            timer1.Tick -= timer1_Challenge_Tick;
            timer1.Tick -= timer1_Tick;
            timer1.Enabled = false;
            FormStyle = FormBorderStyle.None;
            splitContainer1.IsSplitterFixed = false;
            button5.Caption = "清空屏幕";
            button5.Size = button1.Size;
            button5.Location = button1.Location;
        }

        /// <summary>
        /// Clears the staff and loads the practice (PK) option fields. The note interval is 60000 /
        /// beatPerMinute ms, so 60 bpm gives a note every 1000 ms and 120 bpm every 500 ms.
        /// </summary>
        private void intoKnowPracticeMode()
        {
            staffScreen1.RefreshScreen();
            mode = Modes.knowPracticeMode;
            staffScreen1.SFMode = Modes.knowPracticeMode;
            knowScope = options.knowScope;
            staffScreen1.MistakeTimes = options.mistakeTimes;
            staffScreen1.Clef = options.clef;
            timer1.Interval = (int)((60f / options.beatPerMinute) * 1000f);
            staffScreen1.PixelSize = options.pixelSizePK;
            staffScreen1.Speed = (int)options.speedPK;
            staffScreen1.SlideMode = options.ifSlideModePK;
            IfHintKS = options.ifHintPK;
            IfHintSK = options.ifHintPK;

            rights = 0;
            wrongs = 0;
            FormTitle = "优效识谱(练习)" + "   正确: " + rights + "  错误: " + wrongs;
            timer1.Tick -= timer1_Challenge_Tick;
            timer1.Tick -= timer1_Tick;
            timer1.Tick += timer1_Tick;
            timer1.Enabled = true;
            FormStyle = FormBorderStyle.None;
            splitContainer1.IsSplitterFixed = false;
            button5.Caption = "重新开始";
            button5.Size = button2.Size;
            button5.Location = button2.Location;
        }

        /// <summary>
        /// Clears the staff and sets MistakeTimes to 0xff. The interval comes from the level speed:
        /// 30 gives 2000 ms and 120 gives 500 ms. Hints and slide mode are forced off and the
        /// splitter and border are fixed, whatever the options say. start_time is taken here, so
        /// restarting resets the clock.
        /// </summary>
        private void intoChallengeMode(Challenge_Param _challenge_level)
        {
            FormTitle = "优效识谱(挑战) " + _challenge_level.name;
            staffScreen1.RefreshScreen();
            mode = Modes.challengeMode;
            staffScreen1.SFMode = Modes.challengeMode;
            knowScope = _challenge_level.knowScope;
            staffScreen1.MistakeTimes = 0xff;
            if (_challenge_level.clef)
            {
                long tick = DateTime.Now.Ticks;
                Random ran = new Random((Int32)(tick & 0xffffffffL) | (Int32)(tick >> 32));
                // Picks one clef at random from all Clef values, assuming they run from 0 to
                // count−1. Next(count) never returns count itself.
                int count = Enum.GetNames(typeof(Clef)).Length;
                staffScreen1.Clef = (Clef)ran.Next(count);
            }
            else
            {
                staffScreen1.Clef = Clef.Null;
            }
            timer1.Interval = (int)((60f / _challenge_level.speed) * 1000f);
            node_counter = 0;
            rights = 0;
            wrongs = 0;
            start_time = DateTime.Now.Ticks;
            timer1.Tick -= timer1_Tick;
            timer1.Tick -= timer1_Challenge_Tick;
            timer1.Tick += timer1_Challenge_Tick;


            staffScreen1.SlideMode = false;
            IfHintKS = false;
            IfHintSK = false;
            timer1.Enabled = true;
            FormStyle = FormBorderStyle.Fixed3D;
            splitContainer1.IsSplitterFixed = true;
            button5.Caption = "重新开始";
            button5.Size = button3.Size;
            button5.Location = button3.Location;
        }

        /// <summary>
        /// Skipped until MainForm_Load sets ifLoaded. Each resize rebuilds the rounded window
        /// region from the new size. The +1 on width and height is there because a GDI round-rect
        /// region excludes its right and bottom edges.
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            if (!ifLoaded)
                return;

            int region = GDI32dll.CreateRoundRectRgn(
                0,              //圆形区域X坐标
                0,              //圆弧Y坐标
                Width + 1,      //Width
                Height + 1,     //Height
                5,              //圆角宽
                5               //圆角高
                );
            GDI32dll.SetWindowRgn
                (
                Handle,     //窗口句柄
                region,    //窗口区域
                true        //重绘与否
                );
        }

        private void MainForm_ResizeBegin(object sender, EventArgs e)
        {
            // Resize_begin comes from the base form. When it is set, the split container is hidden
            // for the whole drag; ResizeEnd shows it again.
            if (Resize_begin)
            {
                splitContainer1.Visible = false;
                splitContainer1.Panel2.Visible = false;
            }
        }

        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
            splitContainer1.Visible = true;
            splitContainer1.Panel2.Visible = true;
        }

        private void Panel2_Resize(object sender, EventArgs e)
        {
            if (!ifLoaded)
                return;

            // The keyboard fills Panel2 apart from its left/top offset and an 18-pixel margin on
            // the right and bottom. For example, a panel width of 846 with X at 20 gives 846 − 20
            // − 18 = 808.
            int borderWidth = 18;

            keyBoard1.Size = new Size(splitContainer1.Panel2.Width - keyBoard1.Location.X - borderWidth, splitContainer1.Panel2.Height - keyBoard1.Location.Y - borderWidth);
        }



        #endregion 自定义方法

        /// <summary>
        /// 窗体加载注册
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // The first mode is entered before ifLoaded is set and before the resize handlers are
            // attached. The layout changes it makes therefore trigger neither the region rebuild
            // nor the keyboard resizing.
            Mode = Modes.rememberMode;
            ifLoaded = true;
            this.Resize += new EventHandler(this.MainForm_Resize);
            this.ResizeBegin += new EventHandler(this.MainForm_ResizeBegin);
            this.ResizeEnd += new EventHandler(this.MainForm_ResizeEnd);
            splitContainer1.Panel2.Resize += new EventHandler(Panel2_Resize);
        }

        /// <summary>
        /// 窗体关闭时保存数据
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Savedata();
        }

        /// <summary>
        /// FileMode.Create truncates any existing "data" file, and the whole emhdata object is
        /// rewritten. Exceptions from opening or serializing are not caught here and reach the
        /// caller.
        /// </summary>
        private void Savedata()
        {
            FileStream fs = null;
            fs = new FileStream("data", FileMode.Create);
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(fs, emhdata);
            fs.Close();//保存
        }



        private void splitContainer1_Panel2_MouseMove(object sender, MouseEventArgs e)
        {
            // Moving over the keyboard panel outside the keyboard control clears any staff preview
            // left by the last hovered key.
            if (ifHintKS)
            {
                staffScreen1.HideHintNote();
            }
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
        }

        private void splitContainer1_MouseUp(object sender, MouseEventArgs e)
        {
            staffScreen1.Focus();
        }

        #region 菜单代理

        /// <summary>
        /// button5's action depends on the mode. In remember mode it clears the staff; in other
        /// modes it assigns Mode to itself, which re-enters the mode and resets its counters, timer
        /// and title.
        /// </summary>
        private void mode_Click(object sender, EventArgs e)
        {
            switch (mode)
            {
                case Modes.rememberMode:
                    staffScreen1.RefreshScreen();
                    break;
                case Modes.knowPracticeMode:
                    Mode = mode;
                    break;

                case Modes.handPracticeMode:
                    Mode = mode;
                    break;

                case Modes.challengeMode:
                    Mode = mode;
                    break;


                default:
                    break;
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            MiddlePanel_DoubleClick(null, null);
        }

        #region 菜单代理

        private void into_rem(object sender, EventArgs e)
        {
            this.Mode = Modes.rememberMode;
        }

        private void into_prc(object sender, EventArgs e)
        {
            this.Mode = Modes.knowPracticeMode;
        }

        /// <summary>
        /// 先修改current_level 再 Mode
        /// </summary>
        private void into_cha(object sender, EventArgs e)
        {
            // A null name means no level has been played yet this session. The level in progress
            // is then found with the same cumulative passtimes loop used when a challenge ends.
            // Otherwise the last played level is reused.
            if (current_level.name == null)
            {
                int passesLeft = emhdata.Totalpasstimes;
                Challenge_Param levelInProgress = challenge_Level[0];
                foreach (Challenge_Param cp in challenge_Level)
                {
                    passesLeft -= cp.passtimes;
                    if (passesLeft < 0)
                    {
                        levelInProgress = cp;
                        break;
                    }
                }
                current_level = levelInProgress;
            }
            Mode = Modes.challengeMode;
        }
        #endregion
        #endregion 菜单代理
    }
}
