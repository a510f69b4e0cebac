using System;
using System.Drawing;
using System.Windows.Forms;
using CysaRia;

namespace TORDATOR
{
    public partial class OptionForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.remButton = new CysaRia.Button();
            this.prcButton = new CysaRia.Button();
            this.chaButton = new CysaRia.Button();
            this.button7 = new CysaRia.Button();
            this.button4 = new CysaRia.Button();
            this.remPanel = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label46 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label50 = new System.Windows.Forms.Label();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.label43 = new System.Windows.Forms.Label();
            this.button10 = new CysaRia.Button();
            this.prcPanel = new System.Windows.Forms.Panel();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDown6 = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.button9 = new CysaRia.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.chaPanel = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.chalevel0 = new System.Windows.Forms.RadioButton();
            this.chalevel1 = new System.Windows.Forms.RadioButton();
            this.chalevel2 = new System.Windows.Forms.RadioButton();
            this.chalevel3 = new System.Windows.Forms.RadioButton();
            this.chalevel4 = new System.Windows.Forms.RadioButton();
            this.chalevel5 = new System.Windows.Forms.RadioButton();
            this.chalevelhint = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.button8 = new CysaRia.Button();
            this.globalPanel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.midout = new System.Windows.Forms.RadioButton();
            this.wavout = new System.Windows.Forms.RadioButton();
            this.label39 = new System.Windows.Forms.Label();
            this.button3 = new CysaRia.Button();
            this.button12 = new CysaRia.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.DataPianoKey = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Delete = new System.Windows.Forms.DataGridViewButtonColumn();
            //琴键视图的61个琴键, pianoKeyLabelN 对应 (PianoKey)N
            this.pianoKeyLabel1 = newPianoKeyLabel(1);
            this.pianoKeyLabel2 = newPianoKeyLabel(2);
            this.pianoKeyLabel3 = newPianoKeyLabel(3);
            this.pianoKeyLabel4 = newPianoKeyLabel(4);
            this.pianoKeyLabel5 = newPianoKeyLabel(5);
            this.pianoKeyLabel6 = newPianoKeyLabel(6);
            this.pianoKeyLabel7 = newPianoKeyLabel(7);
            this.pianoKeyLabel8 = newPianoKeyLabel(8);
            this.pianoKeyLabel9 = newPianoKeyLabel(9);
            this.pianoKeyLabel10 = newPianoKeyLabel(10);
            this.pianoKeyLabel11 = newPianoKeyLabel(11);
            this.pianoKeyLabel12 = newPianoKeyLabel(12);
            this.pianoKeyLabel13 = newPianoKeyLabel(13);
            this.pianoKeyLabel14 = newPianoKeyLabel(14);
            this.pianoKeyLabel15 = newPianoKeyLabel(15);
            this.pianoKeyLabel16 = newPianoKeyLabel(16);
            this.pianoKeyLabel17 = newPianoKeyLabel(17);
            this.pianoKeyLabel18 = newPianoKeyLabel(18);
            this.pianoKeyLabel19 = newPianoKeyLabel(19);
            this.pianoKeyLabel20 = newPianoKeyLabel(20);
            this.pianoKeyLabel21 = newPianoKeyLabel(21);
            this.pianoKeyLabel22 = newPianoKeyLabel(22);
            this.pianoKeyLabel23 = newPianoKeyLabel(23);
            this.pianoKeyLabel24 = newPianoKeyLabel(24);
            this.pianoKeyLabel25 = newPianoKeyLabel(25);
            this.pianoKeyLabel26 = newPianoKeyLabel(26);
            this.pianoKeyLabel27 = newPianoKeyLabel(27);
            this.pianoKeyLabel28 = newPianoKeyLabel(28);
            this.pianoKeyLabel29 = newPianoKeyLabel(29);
            this.pianoKeyLabel30 = newPianoKeyLabel(30);
            this.pianoKeyLabel31 = newPianoKeyLabel(31);
            this.pianoKeyLabel32 = newPianoKeyLabel(32);
            this.pianoKeyLabel33 = newPianoKeyLabel(33);
            this.pianoKeyLabel34 = newPianoKeyLabel(34);
            this.pianoKeyLabel35 = newPianoKeyLabel(35);
            this.pianoKeyLabel36 = newPianoKeyLabel(36);
            this.pianoKeyLabel37 = newPianoKeyLabel(37);
            this.pianoKeyLabel38 = newPianoKeyLabel(38);
            this.pianoKeyLabel39 = newPianoKeyLabel(39);
            this.pianoKeyLabel40 = newPianoKeyLabel(40);
            this.pianoKeyLabel41 = newPianoKeyLabel(41);
            this.pianoKeyLabel42 = newPianoKeyLabel(42);
            this.pianoKeyLabel43 = newPianoKeyLabel(43);
            this.pianoKeyLabel44 = newPianoKeyLabel(44);
            this.pianoKeyLabel45 = newPianoKeyLabel(45);
            this.pianoKeyLabel46 = newPianoKeyLabel(46);
            this.pianoKeyLabel47 = newPianoKeyLabel(47);
            this.pianoKeyLabel48 = newPianoKeyLabel(48);
            this.pianoKeyLabel49 = newPianoKeyLabel(49);
            this.pianoKeyLabel50 = newPianoKeyLabel(50);
            this.pianoKeyLabel51 = newPianoKeyLabel(51);
            this.pianoKeyLabel52 = newPianoKeyLabel(52);
            this.pianoKeyLabel53 = newPianoKeyLabel(53);
            this.pianoKeyLabel54 = newPianoKeyLabel(54);
            this.pianoKeyLabel55 = newPianoKeyLabel(55);
            this.pianoKeyLabel56 = newPianoKeyLabel(56);
            this.pianoKeyLabel57 = newPianoKeyLabel(57);
            this.pianoKeyLabel58 = newPianoKeyLabel(58);
            this.pianoKeyLabel59 = newPianoKeyLabel(59);
            this.pianoKeyLabel60 = newPianoKeyLabel(60);
            this.pianoKeyLabel61 = newPianoKeyLabel(61);
            //键盘视图的46个电脑按键, 次序同 Options.keysList
            this.keyBoardLabel1 = newKeyBoardLabel(1, Keys.D1, "1", 0, 0);
            this.keyBoardLabel2 = newKeyBoardLabel(2, Keys.D2, "2", 0, 1);
            this.keyBoardLabel3 = newKeyBoardLabel(3, Keys.D3, "3", 0, 2);
            this.keyBoardLabel4 = newKeyBoardLabel(4, Keys.D4, "4", 0, 3);
            this.keyBoardLabel5 = newKeyBoardLabel(5, Keys.D5, "5", 0, 4);
            this.keyBoardLabel6 = newKeyBoardLabel(6, Keys.D6, "6", 0, 5);
            this.keyBoardLabel7 = newKeyBoardLabel(7, Keys.D7, "7", 0, 6);
            this.keyBoardLabel8 = newKeyBoardLabel(8, Keys.D8, "8", 0, 7);
            this.keyBoardLabel9 = newKeyBoardLabel(9, Keys.D9, "9", 0, 8);
            this.keyBoardLabel10 = newKeyBoardLabel(10, Keys.D0, "0", 0, 9);
            this.keyBoardLabel11 = newKeyBoardLabel(11, Keys.OemMinus, "-", 0, 10);
            this.keyBoardLabel12 = newKeyBoardLabel(12, Keys.Oemplus, "=", 0, 11);
            this.keyBoardLabel13 = newKeyBoardLabel(13, Keys.Q, "Q", 1, 0);
            this.keyBoardLabel14 = newKeyBoardLabel(14, Keys.W, "W", 1, 1);
            this.keyBoardLabel15 = newKeyBoardLabel(15, Keys.E, "E", 1, 2);
            this.keyBoardLabel16 = newKeyBoardLabel(16, Keys.R, "R", 1, 3);
            this.keyBoardLabel17 = newKeyBoardLabel(17, Keys.T, "T", 1, 4);
            this.keyBoardLabel18 = newKeyBoardLabel(18, Keys.Y, "Y", 1, 5);
            this.keyBoardLabel19 = newKeyBoardLabel(19, Keys.U, "U", 1, 6);
            this.keyBoardLabel20 = newKeyBoardLabel(20, Keys.I, "I", 1, 7);
            this.keyBoardLabel21 = newKeyBoardLabel(21, Keys.O, "O", 1, 8);
            this.keyBoardLabel22 = newKeyBoardLabel(22, Keys.P, "P", 1, 9);
            this.keyBoardLabel23 = newKeyBoardLabel(23, Keys.OemOpenBrackets, "[", 1, 10);
            this.keyBoardLabel24 = newKeyBoardLabel(24, Keys.Oem6, "]", 1, 11);
            this.keyBoardLabel25 = newKeyBoardLabel(25, Keys.Oem5, "\\", 1, 12);
            this.keyBoardLabel26 = newKeyBoardLabel(26, Keys.A, "A", 2, 0);
            this.keyBoardLabel27 = newKeyBoardLabel(27, Keys.S, "S", 2, 1);
            this.keyBoardLabel28 = newKeyBoardLabel(28, Keys.D, "D", 2, 2);
            this.keyBoardLabel30 = newKeyBoardLabel(30, Keys.F, "F", 2, 3);
            this.keyBoardLabel31 = newKeyBoardLabel(31, Keys.G, "G", 2, 4);
            this.keyBoardLabel32 = newKeyBoardLabel(32, Keys.H, "H", 2, 5);
            this.keyBoardLabel33 = newKeyBoardLabel(33, Keys.J, "J", 2, 6);
            this.keyBoardLabel34 = newKeyBoardLabel(34, Keys.K, "K", 2, 7);
            this.keyBoardLabel35 = newKeyBoardLabel(35, Keys.L, "L", 2, 8);
            this.keyBoardLabel36 = newKeyBoardLabel(36, Keys.Oem1, ";", 2, 9);
            this.keyBoardLabel37 = newKeyBoardLabel(37, Keys.Oem7, "'", 2, 10);
            this.keyBoardLabel38 = newKeyBoardLabel(38, Keys.Z, "Z", 3, 0);
            this.keyBoardLabel39 = newKeyBoardLabel(39, Keys.X, "X", 3, 1);
            this.keyBoardLabel40 = newKeyBoardLabel(40, Keys.C, "C", 3, 2);
            this.keyBoardLabel43 = newKeyBoardLabel(43, Keys.V, "V", 3, 3);
            this.keyBoardLabel44 = newKeyBoardLabel(44, Keys.B, "B", 3, 4);
            this.keyBoardLabel45 = newKeyBoardLabel(45, Keys.N, "N", 3, 5);
            this.keyBoardLabel46 = newKeyBoardLabel(46, Keys.M, "M", 3, 6);
            this.keyBoardLabel47 = newKeyBoardLabel(47, Keys.Oemcomma, ",", 3, 7);
            this.keyBoardLabel48 = newKeyBoardLabel(48, Keys.OemPeriod, ".", 3, 8);
            this.keyBoardLabel49 = newKeyBoardLabel(49, Keys.Oem2, "/", 3, 9);
            this.ctrlPanel.SuspendLayout();
            this.remPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            this.prcPanel.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.chaPanel.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.globalPanel.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ctrlPanel
            // 
            this.ctrlPanel.Controls.Add(this.remButton);
            this.ctrlPanel.Controls.Add(this.prcButton);
            this.ctrlPanel.Controls.Add(this.chaButton);
            this.ctrlPanel.Controls.Add(this.button7);
            this.ctrlPanel.Controls.Add(this.button4);
            this.ctrlPanel.Controls.Add(this.remPanel);
            this.ctrlPanel.Controls.Add(this.prcPanel);
            this.ctrlPanel.Controls.Add(this.chaPanel);
            this.ctrlPanel.Controls.Add(this.globalPanel);
            // 
            // remButton
            // 
            this.remButton.BackColor = System.Drawing.Color.Transparent;
            this.remButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.remButton.Caption = "记忆模式";
            this.remButton.DownImage = global::TORDATOR.Properties.Resources.ButtonDown;
            this.remButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.remButton.Location = new System.Drawing.Point(6, 6);
            this.remButton.MoveImage = global::TORDATOR.Properties.Resources.ButtonMove;
            this.remButton.Name = "remButton";
            this.remButton.NormalImage = global::TORDATOR.Properties.Resources.ButtonNormal;
            this.remButton.Size = new System.Drawing.Size(75, 24);
            this.remButton.TabIndex = 0;
            this.remButton.Click += new System.EventHandler(this.remButton_Click);
            // 
            // prcButton
            // 
            this.prcButton.BackColor = System.Drawing.Color.Transparent;
            this.prcButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.prcButton.Caption = "练习模式";
            this.prcButton.DownImage = global::TORDATOR.Properties.Resources.ButtonDown;
            this.prcButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.prcButton.Location = new System.Drawing.Point(87, 6);
            this.prcButton.MoveImage = global::TORDATOR.Properties.Resources.ButtonMove;
            this.prcButton.Name = "prcButton";
            this.prcButton.NormalImage = global::TORDATOR.Properties.Resources.ButtonNormal;
            this.prcButton.Size = new System.Drawing.Size(75, 24);
            this.prcButton.TabIndex = 1;
            this.prcButton.Click += new System.EventHandler(this.prcButton_Click);
            // 
            // chaButton
            // 
            this.chaButton.BackColor = System.Drawing.Color.Transparent;
            this.chaButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chaButton.Caption = "挑战模式";
            this.chaButton.DownImage = global::TORDATOR.Properties.Resources.ButtonDown;
            this.chaButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chaButton.Location = new System.Drawing.Point(168, 6);
            this.chaButton.MoveImage = global::TORDATOR.Properties.Resources.ButtonMove;
            this.chaButton.Name = "chaButton";
            this.chaButton.NormalImage = global::TORDATOR.Properties.Resources.ButtonNormal;
            this.chaButton.Size = new System.Drawing.Size(75, 24);
            this.chaButton.TabIndex = 2;
            this.chaButton.Click += new System.EventHandler(this.chaButton_Click);
            // 
            // button7
            // 
            this.button7.BackColor = System.Drawing.Color.Transparent;
            this.button7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button7.Caption = "显示全局设置";
            this.button7.DownImage = global::TORDATOR.Properties.Resources.ButtonDown;
            this.button7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button7.Location = new System.Drawing.Point(567, 6);
            this.button7.MoveImage = global::TORDATOR.Properties.Resources.ButtonMove;
            this.button7.Name = "button7";
            this.button7.NormalImage = global::TORDATOR.Properties.Resources.ButtonNormal;
            this.button7.Size = new System.Drawing.Size(100, 24);
            this.button7.TabIndex = 3;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.Transparent;
            this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button4.Caption = "确定";
            this.button4.DownImage = global::TORDATOR.Properties.Resources.ButtonDown;
            this.button4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button4.Location = new System.Drawing.Point(683, 6);
            this.button4.MoveImage = global::TORDATOR.Properties.Resources.ButtonMove;
            this.button4.Name = "button4";
            this.button4.NormalImage = global::TORDATOR.Properties.Resources.ButtonNormal;
            this.button4.Size = new System.Drawing.Size(75, 24);
            this.button4.TabIndex = 4;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // remPanel
            // 
            this.remPanel.Controls.Add(this.checkBox1);
            this.remPanel.Controls.Add(this.panel2);
            this.remPanel.Controls.Add(this.checkBox2);
            this.remPanel.Controls.Add(this.label43);
            this.remPanel.Controls.Add(this.button10);
            this.remPanel.Location = new System.Drawing.Point(0, 36);
            this.remPanel.Name = "remPanel";
            this.remPanel.Size = new System.Drawing.Size(764, 433);
            this.remPanel.TabIndex = 5;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(20, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "滑动模式";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label46);
            this.panel2.Controls.Add(this.numericUpDown1);
            this.panel2.Controls.Add(this.label50);
            this.panel2.Controls.Add(this.numericUpDown2);
            this.panel2.Location = new System.Drawing.Point(40, 48);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(300, 70);
            this.panel2.TabIndex = 1;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(0, 8);
            this.label46.Name = "label46";
            this.label46.Text = "速度";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(110, 5);
            this.numericUpDown1.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numericUpDown1.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown1.TabIndex = 0;
            this.numericUpDown1.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(0, 41);
            this.label50.Name = "label50";
            this.label50.Text = "像素";
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.Location = new System.Drawing.Point(110, 38);
            this.numericUpDown2.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown2.TabIndex = 1;
            this.numericUpDown2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(20, 128);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.TabIndex = 2;
            this.checkBox2.Text = "提示";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(20, 170);
            this.label43.Name = "label43";
            this.label43.Text = "界面颜色";
            // 
            // button10
            // 
            this.button10.BackColor = System.Drawing.Color.Transparent;
            this.button10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button10.Caption = "颜色";
            this.button10.DownImage = global::TORDATOR.Properties.Resources.ButtonDown;
            this.button10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button10.Location = new System.Drawing.Point(150, 165);
            this.button10.MoveImage = global::TORDATOR.Properties.Resources.ButtonMove;
            this.button10.Name = "button10";
            this.button10.NormalImage = global::TORDATOR.Properties.Resources.ButtonNormal;
            this.button10.Size = new System.Drawing.Size(75, 24);
            this.button10.TabIndex = 3;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // prcPanel
            // 
            this.prcPanel.Controls.Add(this.checkBox4);
            this.prcPanel.Controls.Add(this.panel4);
            this.prcPanel.Controls.Add(this.checkBox3);
            this.prcPanel.Controls.Add(this.label6);
            this.prcPanel.Controls.Add(this.numericUpDown5);
            this.prcPanel.Controls.Add(this.label7);
            this.prcPanel.Controls.Add(this.numericUpDown6);
            this.prcPanel.Controls.Add(this.label8);
            this.prcPanel.Controls.Add(this.checkBox5);
            this.prcPanel.Controls.Add(this.checkBox6);
            this.prcPanel.Controls.Add(this.label3);
            this.prcPanel.Controls.Add(this.button9);
            this.prcPanel.Controls.Add(this.groupBox1);
            this.prcPanel.Location = new System.Drawing.Point(0, 36);
            this.prcPanel.Name = "prcPanel";
            this.prcPanel.Size = new System.Drawing.Size(764, 433);
            this.prcPanel.TabIndex = 6;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(20, 20);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.TabIndex = 0;
            this.checkBox4.Text = "滑动模式";
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.numericUpDown4);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.numericUpDown3);
            this.panel4.Location = new System.Drawing.Point(40, 48);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(300, 70);
            this.panel4.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(0, 8);
            this.label5.Name = "label5";
            this.label5.Text = "速度";
            // 
            // numericUpDown4
            // 
            this.numericUpDown4.Location = new System.Drawing.Point(110, 5);
            this.numericUpDown4.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numericUpDown4.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDown4.Name = "numericUpDown4";
            this.numericUpDown4.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown4.TabIndex = 0;
            this.numericUpDown4.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(0, 41);
            this.label4.Name = "label4";
            this.label4.Text = "像素";
            // 
            // numericUpDown3
            // 
            this.numericUpDown3.Location = new System.Drawing.Point(110, 38);
            this.numericUpDown3.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown3.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown3.TabIndex = 1;
            this.numericUpDown3.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(20, 128);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.TabIndex = 2;
            this.checkBox3.Text = "提示";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 166);
            this.label6.Name = "label6";
            this.label6.Text = "允许错误次数";
            // 
            // numericUpDown5
            // 
            this.numericUpDown5.Location = new System.Drawing.Point(150, 163);
            this.numericUpDown5.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown5.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown5.Name = "numericUpDown5";
            this.numericUpDown5.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown5.TabIndex = 3;
            this.numericUpDown5.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 201);
            this.label7.Name = "label7";
            this.label7.Text = "每分钟拍数";
            // 
            // numericUpDown6
            // 
            this.numericUpDown6.Location = new System.Drawing.Point(150, 198);
            this.numericUpDown6.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numericUpDown6.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown6.Name = "numericUpDown6";
            this.numericUpDown6.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown6.TabIndex = 4;
            this.numericUpDown6.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 236);
            this.label8.Name = "label8";
            this.label8.Text = "变音记号";
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(150, 234);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.TabIndex = 5;
            this.checkBox5.Text = "升号";
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(230, 234);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.TabIndex = 6;
            this.checkBox6.Text = "降号";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 275);
            this.label3.Name = "label3";
            this.label3.Text = "界面颜色";
            // 
            // button9
            // 
            this.button9.BackColor = System.Drawing.Color.Transparent;
            this.button9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button9.Caption = "颜色";
            this.button9.DownImage = global::TORDATOR.Properties.Resources.ButtonDown;
            this.button9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button9.Location = new System.Drawing.Point(150, 270);
            this.button9.MoveImage = global::TORDATOR.Properties.Resources.ButtonMove;
            this.button9.Name = "button9";
            this.button9.NormalImage = global::TORDATOR.Properties.Resources.ButtonNormal;
            this.button9.Size = new System.Drawing.Size(75, 24);
            this.button9.TabIndex = 7;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listView1);
            this.groupBox1.Location = new System.Drawing.Point(380, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(370, 410);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "练习音域";
            // 
            // listView1
            // 
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Name = "listView1";
            this.listView1.TabIndex = 0;
            this.listView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseClick);
            // 
            // chaPanel
            // 
            this.chaPanel.Controls.Add(this.panel6);
            this.chaPanel.Controls.Add(this.label53);
            this.chaPanel.Controls.Add(this.button8);
            this.chaPanel.Location = new System.Drawing.Point(0, 36);
            this.chaPanel.Name = "chaPanel";
            this.chaPanel.Size = new System.Drawing.Size(764, 433);
            this.chaPanel.TabIndex = 7;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Controls.Add(this.chalevelhint);
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(764, 385);
            this.panel6.TabIndex = 0;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.chalevel0);
            this.panel7.Controls.Add(this.chalevel1);
            this.panel7.Controls.Add(this.chalevel2);
            this.panel7.Controls.Add(this.chalevel3);
            this.panel7.Controls.Add(this.chalevel4);
            this.panel7.Controls.Add(this.chalevel5);
            this.panel7.Location = new System.Drawing.Point(22, 10);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(720, 260);
            this.panel7.TabIndex = 0;
            // 
            // chalevel0
            // 
            this.chalevel0.Name = "chalevel0";
            this.chalevel0.Size = new System.Drawing.Size(100, 24);
            this.chalevel0.TabIndex = 0;
            // 
            // chalevel1
            // 
            this.chalevel1.Name = "chalevel1";
            this.chalevel1.Size = new System.Drawing.Size(100, 24);
            this.chalevel1.TabIndex = 1;
            // 
            // chalevel2
            // 
            this.chalevel2.Name = "chalevel2";
            this.chalevel2.Size = new System.Drawing.Size(100, 24);
            this.chalevel2.TabIndex = 2;
            // 
            // chalevel3
            // 
            this.chalevel3.Name = "chalevel3";
            this.chalevel3.Size = new System.Drawing.Size(100, 24);
            this.chalevel3.TabIndex = 3;
            // 
            // chalevel4
            // 
            this.chalevel4.Name = "chalevel4";
            this.chalevel4.Size = new System.Drawing.Size(100, 24);
            this.chalevel4.TabIndex = 4;
            // 
            // chalevel5
            // 
            this.chalevel5.Name = "chalevel5";
            this.chalevel5.Size = new System.Drawing.Size(100, 24);
            this.chalevel5.TabIndex = 5;
            // 
            // chalevelhint
            // 
            this.chalevelhint.Location = new System.Drawing.Point(22, 278);
            this.chalevelhint.Name = "chalevelhint";
            this.chalevelhint.Size = new System.Drawing.Size(720, 100);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(22, 397);
            this.label53.Name = "label53";
            this.label53.Text = "界面颜色";
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.Transparent;
            this.button8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button8.Caption = "颜色";
            this.button8.DownImage = global::TORDATOR.Properties.Resources.ButtonDown;
            this.button8.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button8.Location = new System.Drawing.Point(150, 392);
            this.button8.MoveImage = global::TORDATOR.Properties.Resources.ButtonMove;
            this.button8.Name = "button8";
            this.button8.NormalImage = global::TORDATOR.Properties.Resources.ButtonNormal;
            this.button8.Size = new System.Drawing.Size(75, 24);
            this.button8.TabIndex = 1;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // globalPanel
            // 
            this.globalPanel.Controls.Add(this.label2);
            this.globalPanel.Controls.Add(this.comboBox1);
            this.globalPanel.Controls.Add(this.midout);
            this.globalPanel.Controls.Add(this.wavout);
            this.globalPanel.Controls.Add(this.label39);
            this.globalPanel.Controls.Add(this.button3);
            this.globalPanel.Controls.Add(this.button12);
            this.globalPanel.Controls.Add(this.panel5);
            this.globalPanel.Location = new System.Drawing.Point(0, 36);
            this.globalPanel.Name = "globalPanel";
            this.globalPanel.Size = new System.Drawing.Size(764, 433);
            this.globalPanel.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 15);
            this.label2.Name = "label2";
            this.label2.Text = "调号";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new System.Drawing.Point(70, 11);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(100, 20);
            this.comboBox1.TabIndex = 0;
            // 
            // midout
            // 
            this.midout.AutoSize = true;
            this.midout.Location = new System.Drawing.Point(210, 13);
            this.midout.Name = "midout";
            this.midout.TabIndex = 1;
            this.midout.Text = "MIDI输出";
            // 
            // wavout
            // 
            this.wavout.AutoSize = true;
            this.wavout.Location = new System.Drawing.Point(310, 13);
            this.wavout.Name = "wavout";
            this.wavout.TabIndex = 2;
            this.wavout.Text = "WAV输出";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(440, 15);
            this.label39.Name = "label39";
            this.label39.Text = "窗口颜色";
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Transparent;
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button3.Caption = "颜色";
            this.button3.DownImage = global::TORDATOR.Properties.Resources.ButtonDown;
            this.button3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button3.Location = new System.Drawing.Point(530, 10);
            this.button3.MoveImage = global::TORDATOR.Properties.Resources.ButtonMove;
            this.button3.Name = "button3";
            this.button3.NormalImage = global::TORDATOR.Properties.Resources.ButtonNormal;
            this.button3.Size = new System.Drawing.Size(75, 24);
            this.button3.TabIndex = 3;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button12
            // 
            this.button12.BackColor = System.Drawing.Color.Transparent;
            this.button12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button12.Caption = "键盘视图";
            this.button12.DownImage = global::TORDATOR.Properties.Resources.ButtonDown;
            this.button12.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button12.Location = new System.Drawing.Point(20, 44);
            this.button12.MoveImage = global::TORDATOR.Properties.Resources.ButtonMove;
            this.button12.Name = "button12";
            this.button12.NormalImage = global::TORDATOR.Properties.Resources.ButtonNormal;
            this.button12.Size = new System.Drawing.Size(75, 24);
            this.button12.TabIndex = 4;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel1);
            this.panel5.Controls.Add(this.panel3);
            this.panel5.Location = new System.Drawing.Point(10, 76);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(744, 350);
            this.panel5.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pianoKeyLabel1, this.pianoKeyLabel2, this.pianoKeyLabel3, this.pianoKeyLabel4, this.pianoKeyLabel5,
            this.pianoKeyLabel6, this.pianoKeyLabel7, this.pianoKeyLabel8, this.pianoKeyLabel9, this.pianoKeyLabel10,
            this.pianoKeyLabel11, this.pianoKeyLabel12, this.pianoKeyLabel13, this.pianoKeyLabel14, this.pianoKeyLabel15,
            this.pianoKeyLabel16, this.pianoKeyLabel17, this.pianoKeyLabel18, this.pianoKeyLabel19, this.pianoKeyLabel20,
            this.pianoKeyLabel21, this.pianoKeyLabel22, this.pianoKeyLabel23, this.pianoKeyLabel24, this.pianoKeyLabel25,
            this.pianoKeyLabel26, this.pianoKeyLabel27, this.pianoKeyLabel28, this.pianoKeyLabel29, this.pianoKeyLabel30,
            this.pianoKeyLabel31, this.pianoKeyLabel32, this.pianoKeyLabel33, this.pianoKeyLabel34, this.pianoKeyLabel35,
            this.pianoKeyLabel36, this.pianoKeyLabel37, this.pianoKeyLabel38, this.pianoKeyLabel39, this.pianoKeyLabel40,
            this.pianoKeyLabel41, this.pianoKeyLabel42, this.pianoKeyLabel43, this.pianoKeyLabel44, this.pianoKeyLabel45,
            this.pianoKeyLabel46, this.pianoKeyLabel47, this.pianoKeyLabel48, this.pianoKeyLabel49, this.pianoKeyLabel50,
            this.pianoKeyLabel51, this.pianoKeyLabel52, this.pianoKeyLabel53, this.pianoKeyLabel54, this.pianoKeyLabel55,
            this.pianoKeyLabel56, this.pianoKeyLabel57, this.pianoKeyLabel58, this.pianoKeyLabel59, this.pianoKeyLabel60,
            this.pianoKeyLabel61});
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(744, 350);
            this.panel1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.keyBoardLabel1, this.keyBoardLabel2, this.keyBoardLabel3, this.keyBoardLabel4, this.keyBoardLabel5,
            this.keyBoardLabel6, this.keyBoardLabel7, this.keyBoardLabel8, this.keyBoardLabel9, this.keyBoardLabel10,
            this.keyBoardLabel11, this.keyBoardLabel12, this.keyBoardLabel13, this.keyBoardLabel14, this.keyBoardLabel15,
            this.keyBoardLabel16, this.keyBoardLabel17, this.keyBoardLabel18, this.keyBoardLabel19, this.keyBoardLabel20,
            this.keyBoardLabel21, this.keyBoardLabel22, this.keyBoardLabel23, this.keyBoardLabel24, this.keyBoardLabel25,
            this.keyBoardLabel26, this.keyBoardLabel27, this.keyBoardLabel28, this.keyBoardLabel30, this.keyBoardLabel31,
            this.keyBoardLabel32, this.keyBoardLabel33, this.keyBoardLabel34, this.keyBoardLabel35, this.keyBoardLabel36,
            this.keyBoardLabel37, this.keyBoardLabel38, this.keyBoardLabel39, this.keyBoardLabel40, this.keyBoardLabel43,
            this.keyBoardLabel44, this.keyBoardLabel45, this.keyBoardLabel46, this.keyBoardLabel47, this.keyBoardLabel48,
            this.keyBoardLabel49});
            this.panel3.Controls.Add(this.dataGridView1);
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(744, 350);
            this.panel3.TabIndex = 1;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DataPianoKey,
            this.Delete});
            this.dataGridView1.Location = new System.Drawing.Point(500, 10);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(234, 330);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // DataPianoKey
            // 
            this.DataPianoKey.HeaderText = "琴键";
            this.DataPianoKey.Name = "DataPianoKey";
            this.DataPianoKey.ReadOnly = true;
            this.DataPianoKey.Width = 130;
            // 
            // Delete
            // 
            this.Delete.HeaderText = "删除";
            this.Delete.Name = "Delete";
            this.Delete.Text = "删除";
            this.Delete.UseColumnTextForButtonValue = true;
            this.Delete.Width = 80;
            // 
            // OptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 520);
            this.Name = "OptionForm";
            this.Text = "选项";
            this.Load += new System.EventHandler(this.OptionForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OptionForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.globalPanel.ResumeLayout(false);
            this.globalPanel.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.chaPanel.ResumeLayout(false);
            this.chaPanel.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.prcPanel.ResumeLayout(false);
            this.prcPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.remPanel.ResumeLayout(false);
            this.remPanel.PerformLayout();
            this.ctrlPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 生成琴键视图的一个琴键: 每两个八度排成一行, 黑键在上, 白键在下.
        /// </summary>
        /// <param name="n">琴键的序号, 即 (PianoKey)n</param>
        private pianoKeyLabel newPianoKeyLabel(int n)
        {
            //一个八度里12个半音在白键中的位置, 黑键取它左边白键的位置
            int[] whiteIndex = new int[] { 0, 0, 1, 1, 2, 3, 3, 4, 4, 5, 5, 6 };
            int octave = (n - 1) / 12;
            int semitone = (n - 1) % 12;
            int row = octave / 2;
            int x = 10 + ((octave % 2) * 7 + whiteIndex[semitone]) * 33;
            int y = 10 + row * 80;
            pianoKeyLabel label = new pianoKeyLabel();
            label.PianoKey = (PianoKey)n;
            if (Enum.GetName(typeof(PianoKey), label.PianoKey).Contains("Sharp"))
            {
                x += 17;
            }
            else
            {
                y += 34;
            }
            label.Location = new System.Drawing.Point(x, y);
            label.Name = "pianoKeyLabel" + n;
            label.TabIndex = n - 1;
            label.TabStop = true;
            label.Paint += new System.Windows.Forms.PaintEventHandler(this.label1_Paint);
            return label;
        }

        /// <summary>
        /// 生成键盘视图的一个电脑按键, 各行像真的键盘一样错开.
        /// </summary>
        private keyBoardLabel newKeyBoardLabel(int n, Keys key, string text, int row, int column)
        {
            int[] rowOffset = new int[] { 0, 17, 25, 42 };
            keyBoardLabel label = new keyBoardLabel();
            label.Key = key;
            label.Text = text;
            label.Location = new System.Drawing.Point(10 + rowOffset[row] + column * 34, 10 + row * 36);
            label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label.Name = "keyBoardLabel" + n;
            label.TabIndex = n - 1;
            return label;
        }

        #endregion
    }
}
