/*
 * Holds the user settings as public fields, with defaults from the field initializers and the
 * constructor, and stores them with BinaryFormatter in a file named by fileName. LoadSetting
 * deserializes a whole Options object, then copies every public field into this instance, so code
 * holding a reference to this object sees the loaded values. SaveSetting writes the current
 * instance over the file. keysList, charList and listList are parallel lists: index i in each
 * describes the same computer key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using CysaRia;

namespace TORDATOR
{
    /// <summary>
    /// 用户设置, 以固定文件名保存在工作目录
    /// </summary>
    [Serializable]
    public class Options
    {
        /// <summary>
        /// A relative name, so it is resolved against the current working directory each time the
        /// file is loaded or saved.
        /// </summary>
        private const string fileName = "setting";

        //键位: 选项对话框键盘视图里的电脑按键, 显示的字符, 以及每个按键对应的琴键
        public List<Keys> keysList = new List<Keys>(new Keys[]
        {
            Keys.D1, Keys.D2, Keys.D3, Keys.D4, Keys.D5, Keys.D6, Keys.D7, Keys.D8, Keys.D9, Keys.D0, Keys.OemMinus, Keys.Oemplus,
            Keys.Q, Keys.W, Keys.E, Keys.R, Keys.T, Keys.Y, Keys.U, Keys.I, Keys.O, Keys.P, Keys.OemOpenBrackets, Keys.Oem6, Keys.Oem5,
            Keys.A, Keys.S, Keys.D, Keys.F, Keys.G, Keys.H, Keys.J, Keys.K, Keys.L, Keys.Oem1, Keys.Oem7,
            Keys.Z, Keys.X, Keys.C, Keys.V, Keys.B, Keys.N, Keys.M, Keys.Oemcomma, Keys.OemPeriod, Keys.Oem2
        });
        /// <summary>
        /// Must match keysList in length and order. Both have 46 entries, and the escaped backslash
        /// counts as one char.
        /// </summary>
        public List<char> charList = new List<char>("1234567890-=QWERTYUIOP[]\\ASDFGHJKL;'ZXCVBNM,./");
        /// <summary>
        /// One inner list per keysList entry, filled in the constructor. A single computer key can
        /// map to several piano keys.
        /// </summary>
        public List<List<PianoKey>> listList = new List<List<PianoKey>>();
        //一个按键对应的琴键达到这个数目后, 再添加时提示
        public int keyHintLevel = 1;

        //全局
        public bool ifMidi = false;
        public Clef clef = Clef.Null;

        //记忆模式
        public bool ifHint = true;
        public bool ifSlideMode = false;
        public decimal speed = 100;
        public byte pixelSize = 1;

        //练习模式
        public bool ifHintPK = true;
        public bool ifSlideModePK = false;
        public decimal speedPK = 100;
        public byte pixelSizePK = 1;
        public byte mistakeTimes = 2;
        public int beatPerMinute = 60;
        public bool sharpAble = false;
        public bool flatAble = false;
        public List<StaffPitch> knowScope = new List<StaffPitch>();

        //颜色: 记忆, 练习, 挑战, 选项对话框
        public Color color1 = Color.LightSteelBlue;
        public Color color2 = Color.DarkSeaGreen;
        public Color color3 = Color.RosyBrown;
        public Color color4 = Color.Silver;

        public Options()
        {
            // Adds one empty list per key before any defaults are set, so every index that
            // charList.IndexOf returns below is valid.
            foreach (Keys k in keysList)
            {
                listList.Add(new List<PianoKey>());
            }
            //默认键位: 中间一排弹 c1 到 c2 的白键, 上面一排弹其间的黑键
            string white = "ASDFGHJK", black = "WETYU";
            PianoKey[] whiteKeys = { PianoKey.c1, PianoKey.d1, PianoKey.e1, PianoKey.f1, PianoKey.g1, PianoKey.a1, PianoKey.b1, PianoKey.c2 };
            PianoKey[] blackKeys = { PianoKey.c1Sharp, PianoKey.d1Sharp, PianoKey.f1Sharp, PianoKey.g1Sharp, PianoKey.a1Sharp };
            // white and whiteKeys pair by index, and so do black and blackKeys. For example, 'A'
            // is at index 25 and gets c1, and 'W' is at index 13 and gets c1Sharp. A letter
            // missing from charList would give -1 and the indexer would throw.
            for (int i = 0; i < white.Length; i++)
                listList[charList.IndexOf(white[i])].Add(whiteKeys[i]);
            for (int i = 0; i < black.Length; i++)
                listList[charList.IndexOf(black[i])].Add(blackKeys[i]);
            //默认练习音域: 高音谱表 c1 到 c3
            for (StaffPitch p = StaffPitch.c1; p <= StaffPitch.c3; p++)
                knowScope.Add(p);
        }

        /// <summary>
        /// 读取设置文件; 没有或读不出时用默认设置
        /// </summary>
        public void LoadSetting()
        {
            // Starts from a default instance, so a missing file leaves every field at its default.
            Options op = new Options();
            if (File.Exists(fileName))
            {
                FileStream fs = new FileStream(fileName, FileMode.Open);
                try
                {
                    // If deserialization fails with any exception, the defaults are used instead.
                    op = (Options)new BinaryFormatter().Deserialize(fs);
                }
                catch (Exception)
                {
                    op = new Options();
                }
                fs.Close();
            }
            // GetFields() returns only public fields, so it skips the private const. Each field is
            // reassigned, so this instance takes over the deserialized lists rather than merging
            // them.
            foreach (FieldInfo field in typeof(Options).GetFields())
            {
                field.SetValue(this, field.GetValue(op));
            }
        }

        public void SaveSetting()
        {
            // FileMode.Create replaces any existing file.
            FileStream fs = new FileStream(fileName, FileMode.Create);
            new BinaryFormatter().Serialize(fs, this);
            fs.Close();
        }
    }

    /// <summary>
    /// SetCtrl 刷新哪些控件: Null 为全部, PianoKeyPanel 只刷新琴键视图
    /// </summary>
    public enum Ctrls
    {
        Null,
        PianoKeyPanel
    }
}
