using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Media;
using CysaRia;



namespace TORDATOR
{
    public partial class OptionForm : TORDATOR.WinUI.OptionFormUI
    {       
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// CysaRia.Button is written in full because both System.Windows.Forms and CysaRia
        /// are imported and each has a Button type; a bare Button would be ambiguous and fail to
        /// compile.
        /// </summary>
        private CysaRia.Button remButton;
        private CysaRia.panel setPanel;
        private CysaRia.Button button4;
        private CysaRia.Button chaButton;
        private CysaRia.Button prcButton;
        private CysaRia.Button button7;
        private ColorDialog colorDialog1;  
        private Panel chaPanel;
        private Panel prcPanel;
        private CysaRia.Button button12;
        private CysaRia.Button button01;
        private Panel panel1;
        private pianoKeyLabel pianoKeyLabel49;
        private pianoKeyLabel pianoKeyLabel50;
        private pianoKeyLabel pianoKeyLabel51;
        private pianoKeyLabel pianoKeyLabel52;
        private pianoKeyLabel pianoKeyLabel53;
        private pianoKeyLabel pianoKeyLabel54;
        private pianoKeyLabel pianoKeyLabel55;
        private pianoKeyLabel pianoKeyLabel56;
        private pianoKeyLabel pianoKeyLabel57;
        private pianoKeyLabel pianoKeyLabel58;
        private pianoKeyLabel pianoKeyLabel59;
        private pianoKeyLabel pianoKeyLabel60;
        private pianoKeyLabel pianoKeyLabel37;
        private pianoKeyLabel pianoKeyLabel38;
        private pianoKeyLabel pianoKeyLabel39;
        private pianoKeyLabel pianoKeyLabel40;
        private pianoKeyLabel pianoKeyLabel41;
        private pianoKeyLabel pianoKeyLabel42;
        private pianoKeyLabel pianoKeyLabel43;
        private pianoKeyLabel pianoKeyLabel44;
        private pianoKeyLabel pianoKeyLabel45;
        private pianoKeyLabel pianoKeyLabel46;
        private pianoKeyLabel pianoKeyLabel47;
        private pianoKeyLabel pianoKeyLabel48;
        private pianoKeyLabel pianoKeyLabel25;
        private pianoKeyLabel pianoKeyLabel26;
        private pianoKeyLabel pianoKeyLabel27;
        private pianoKeyLabel pianoKeyLabel28;
        private pianoKeyLabel pianoKeyLabel29;
        private pianoKeyLabel pianoKeyLabel30;
        private pianoKeyLabel pianoKeyLabel31;
        private pianoKeyLabel pianoKeyLabel32;
        private pianoKeyLabel pianoKeyLabel33;
        private pianoKeyLabel pianoKeyLabel34;
        private pianoKeyLabel pianoKeyLabel35;
        private pianoKeyLabel pianoKeyLabel36;
        private pianoKeyLabel pianoKeyLabel13;
        private pianoKeyLabel pianoKeyLabel14;
        private pianoKeyLabel pianoKeyLabel15;
        private pianoKeyLabel pianoKeyLabel16;
        private pianoKeyLabel pianoKeyLabel17;
        private pianoKeyLabel pianoKeyLabel18;
        private pianoKeyLabel pianoKeyLabel19;
        private pianoKeyLabel pianoKeyLabel20;
        private pianoKeyLabel pianoKeyLabel21;
        private pianoKeyLabel pianoKeyLabel22;
        private pianoKeyLabel pianoKeyLabel23;
        private pianoKeyLabel pianoKeyLabel24;
        private pianoKeyLabel pianoKeyLabel11;
        private pianoKeyLabel pianoKeyLabel12;
        private pianoKeyLabel pianoKeyLabel8;
        private pianoKeyLabel pianoKeyLabel9;
        private pianoKeyLabel pianoKeyLabel10;
        private pianoKeyLabel pianoKeyLabel7;
        private pianoKeyLabel pianoKeyLabel6;
        private pianoKeyLabel pianoKeyLabel5;
        private pianoKeyLabel pianoKeyLabel4;
        private pianoKeyLabel pianoKeyLabel3;
        private pianoKeyLabel pianoKeyLabel2;
        private pianoKeyLabel pianoKeyLabel1;
        private CysaRia.Button button8;
        private Panel panel3;
        private keyBoardLabel keyBoardLabel26;
        private keyBoardLabel keyBoardLabel39;
        private keyBoardLabel keyBoardLabel40;
        private keyBoardLabel keyBoardLabel43;
        private keyBoardLabel keyBoardLabel44;
        private keyBoardLabel keyBoardLabel45;
        private keyBoardLabel keyBoardLabel46;
        private keyBoardLabel keyBoardLabel47;
        private keyBoardLabel keyBoardLabel48;
        private keyBoardLabel keyBoardLabel49;
        private keyBoardLabel keyBoardLabel27;
        private keyBoardLabel keyBoardLabel28;
        private keyBoardLabel keyBoardLabel30;
        private keyBoardLabel keyBoardLabel31;
        private keyBoardLabel keyBoardLabel32;
        private keyBoardLabel keyBoardLabel33;
        private keyBoardLabel keyBoardLabel34;
        private keyBoardLabel keyBoardLabel35;
        private keyBoardLabel keyBoardLabel36;
        private keyBoardLabel keyBoardLabel37;
        private keyBoardLabel keyBoardLabel38;
        private keyBoardLabel keyBoardLabel25;
        private keyBoardLabel keyBoardLabel13;
        private keyBoardLabel keyBoardLabel14;
        private keyBoardLabel keyBoardLabel15;
        private keyBoardLabel keyBoardLabel16;
        private keyBoardLabel keyBoardLabel17;
        private keyBoardLabel keyBoardLabel18;
        private keyBoardLabel keyBoardLabel19;
        private keyBoardLabel keyBoardLabel20;
        private keyBoardLabel keyBoardLabel21;
        private keyBoardLabel keyBoardLabel22;
        private keyBoardLabel keyBoardLabel23;
        private keyBoardLabel keyBoardLabel24;
        private keyBoardLabel keyBoardLabel7;
        private keyBoardLabel keyBoardLabel8;
        private keyBoardLabel keyBoardLabel9;
        private keyBoardLabel keyBoardLabel10;
        private keyBoardLabel keyBoardLabel11;
        private keyBoardLabel keyBoardLabel12;
        private keyBoardLabel keyBoardLabel6;
        private keyBoardLabel keyBoardLabel5;
        private keyBoardLabel keyBoardLabel4;
        private keyBoardLabel keyBoardLabel3;
        private keyBoardLabel keyBoardLabel2;
        private keyBoardLabel keyBoardLabel1;
        /// <summary>
        /// Fields with no access modifier, like this one, are private.
        /// </summary>
        MainForm mf;
        /// <summary>
        /// A byte holds 0–255; it starts at 0.
        /// </summary>
        private byte opacitySpace = 0;
        private CysaRia.Button button11;
        private System.Windows.Forms.DataGridView dataGridView1;        
        Options OP;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label39;
        private CysaRia.Button button9;
        private CysaRia.Button button10;
        Options oldOP;
        private Panel remPanel;
        private DataGridViewComboBoxColumn DataPianoKey;
        private DataGridViewButtonColumn Delete;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.CheckBox checkBox1;
        private Panel panel2;
        private NumericUpDown numericUpDown2;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label46;
        private NumericUpDown numericUpDown1;
        private System.Windows.Forms.CheckBox checkBox2;
        private Panel globalPanel;
        private Panel panel5;
        private pianoKeyLabel pianoKeyLabel61;
        private CysaRia.Button button3;
        private System.Windows.Forms.Label label2;
        private ComboBox comboBox1;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.Label label3;
        private Panel panel4;
        private NumericUpDown numericUpDown3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private NumericUpDown numericUpDown4;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.Label label6;
        private NumericUpDown numericUpDown5;
        private System.Windows.Forms.Label label7;
        private NumericUpDown numericUpDown6;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// No initialiser, so this holds Color.Empty, not black, until assigned.
        /// </summary>
        Color color1;
        /// <summary>
        /// Defaults to Keys.None until a value is assigned.
        /// </summary>
        Keys chooseKey;
        private GroupBox groupBox1;
        private ListView listView1;
        private CysaRia.Button button5;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox5;
        private CysaRia.Button button6;
        /// <summary>
        /// Starts false, as no initialiser is given.
        /// </summary>
        bool keyViewMode;
        Modes mode;
        private Panel panel6;
        private CysaRia.Button button1;
        private CysaRia.Button button13;
        private System.Windows.Forms.RadioButton chalevel0;
        private System.Windows.Forms.RadioButton chalevel5;
        private System.Windows.Forms.RadioButton chalevel4;
        private System.Windows.Forms.RadioButton chalevel3;
        private System.Windows.Forms.RadioButton chalevel2;
        private System.Windows.Forms.RadioButton chalevel1;
        private System.Windows.Forms.RadioButton midout;
        private System.Windows.Forms.RadioButton wavout;
        private System.Windows.Forms.Label chalevelhint;
        /// <summary>
        /// Each entry is a byte, so only values 0–255 can be stored.
        /// </summary>
        List<byte> ctrlPianoValue;
        /// <summary>
        /// Non-generic Hashtables: keys and values come back as object and need casting, and
        /// reading a missing key returns null rather than throwing.
        /// </summary>
        Hashtable PianoKeyLabelTable;
        Hashtable keyLabelTable;
        PianoKey pastPianoKey;
        keyBoardLabel pastKeyBoardLabel;
        Color OptionFormColor;

        private CysaRia.Button button14;
        private Panel panel7;
        bool ifShowGlobalSettingPanel;
        /// <summary>
        /// Starts false and is public, so code holding a reference to the form can read or reset
        /// it.
        /// </summary>
        public bool changedSetting = false;
        /// <summary>
        /// Public with no initialiser, so it holds the default of Challenge_Param until assigned.
        /// </summary>
        public Challenge_Param current_level;

        /// <summary>
        /// Standard dispose pattern: disposing is true only when called through Dispose(), and
        /// false from the finalizer, where other managed objects may already be finalized and must
        /// not be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container can be null, so it is checked before use; only then are its
            // registered components disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs on both paths and last, so the base form releases its child controls and window
            // handle after this class's own cleanup.
            base.Dispose(disposing);
        }
    }

}
