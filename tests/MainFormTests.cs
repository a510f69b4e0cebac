using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CysaRia;
using TORDATOR;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each test gets a new MainForm in an empty working directory.
    /// </summary>
    public class MainFormTests : MainWindowTest
    {
        private StaffScreen Staff { get { return Ui.Get<StaffScreen>(form, "staffScreen1"); } }
        private KeyBoard Keyboard { get { return Ui.Get<KeyBoard>(form, "keyBoard1"); } }
        private PictureBox NotePicture { get { return Ui.Get<PictureBox>(Staff, "notePictureBox"); } }
        private List<Note> PendingNotes { get { return Ui.Get<List<Note>>(Staff, "notes"); } }
        private string Title { get { return form.FormTitle; } }

        private Key KeyOf(PianoKey pianoKey)
        {
            return Keyboard.Controls.OfType<Key>().Single(k => k.PianoKey == pianoKey);
        }

        private void ClickKey(PianoKey pianoKey)
        {
            // Down then up, as a real click. (2, 2) lies inside every key.
            Ui.Call(KeyOf(pianoKey), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
            Ui.Call(KeyOf(pianoKey), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
        }

        private static int Drawn(Image image)
        {
            Bitmap bm = (Bitmap)image;
            int n = 0;
            for (int x = 0; x < bm.Width; x++)
                for (int y = 0; y < bm.Height; y++)
                {
                    Color c = bm.GetPixel(x, y);
                    // Pixels are compared by ToArgb, because Color equality also compares whether
                    // a colour is named.
                    if (c.A != 0 && c.ToArgb() != Color.White.ToArgb())
                        n++;
                }
            return n;
        }

        /// <summary>
        /// The key that answers the oldest note on the staff (no key signature).
        /// </summary>
        private PianoKey Answer()
        {
            Note note = PendingNotes[0];
            // Pitch and key share their names. A sharp is the next key up and a flat the next
            // down. This holds only without a key signature.
            PianoKey key = (PianoKey)Enum.Parse(typeof(PianoKey), note.StaffPitch.ToString());
            return note.Accidental == Accidental.Sharp ? key + 1 : note.Accidental == Accidental.Flat ? key - 1 : key;
        }

        private void Tick()
        {
            // Calls the timer's OnTick directly rather than waiting for the interval.
            Ui.Call(Ui.Get<Timer>(form, "timer1"), "OnTick", EventArgs.Empty);
        }

        [Fact]
        public void StartsInRememberModeWithDefaultsAndAnEmptyRecord()
        {
            Assert.Equal(Modes.rememberMode, form.Mode);
            Assert.Equal("优效识谱(记忆)", Title);
            Assert.Equal(61, Keyboard.Controls.OfType<Key>().Count());
            Assert.Equal(46, form.options.keysList.Count);
            Assert.Equal(0, form.emhdata.Totalpasstimes);
            Assert.Equal(new[] { "清空屏幕", "练习", "挑战", "选项" },
                new[] { "button5", "button2", "button3", "button4" }.Select(b => Ui.Get<CysaRia.Button>(form, b).Caption));
        }

        [Fact]
        public void RememberModeWritesAndSoundsKeysMouseAndStaff()
        {
            form.options.ifMidi = true;
            ClickKey(PianoKey.c1);
            // Each note-on line reads 144 0 KEY 110, and c1 gives 60.
            Assert.Contains("144 0 60 110", midi.ToString());
            int drawn = Drawn(NotePicture.Image);
            Assert.True(drawn > 0);

            // A mapped computer key (A is c1), raised by Shift and lowered by Ctrl.
            Ui.Press(form, Keys.A);
            Ui.Press(form, Keys.A | Keys.Shift);
            Ui.Press(form, Keys.S | Keys.Control);
            // The click and A give 60. Shift+A gives 61, one above A. Ctrl+S also gives 61, one
            // below S's key.
            Assert.Equal(new[] { "144 0 60 110", "144 0 60 110", "144 0 61 110", "144 0 61 110" },
                midi.ToString().Split('\n').Where(l => l.Contains("144")).Select(l => l.Substring(l.IndexOf("144")).Trim()));
            Assert.True(Drawn(NotePicture.Image) > drawn);

            // Hovering a key shows its note on the staff; hovering the staff lights a key, and a
            // click there places and sounds the note under the mouse.
            int hint = Drawn(NotePicture.BackgroundImage);
            Ui.Call(KeyOf(PianoKey.g1), "OnMouseEnter", EventArgs.Empty);
            Assert.NotEqual(hint, Drawn(NotePicture.BackgroundImage));
            // (300, 150) lies over the staff.
            Ui.Call(NotePicture, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 300, 150, 0));
            Assert.Contains(Keyboard.Controls.OfType<Key>(), k => Ui.Get<bool>(k, "enter"));
            // Cleared so that only the click's note-on is checked.
            midi.GetStringBuilder().Clear();
            Ui.Call(NotePicture, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 300, 150, 0));
            Assert.Contains("144 0", midi.ToString());

            Ui.Click(Ui.Get<CysaRia.Button>(form, "button5"));
            Assert.Equal(0, Drawn(NotePicture.Image));
        }

        [Fact]
        public void PracticeCountsRightAndWrongAndRestarts()
        {
            form.options.ifMidi = true;
            Ui.Click(Ui.Get<CysaRia.Button>(form, "button2"));
            Assert.Equal(Modes.knowPracticeMode, form.Mode);
            // 1000 ms per beat is the default of 60 beats a minute: 60000 / 60.
            Assert.Equal(1000, Ui.Get<Timer>(form, "timer1").Interval);
            Tick();
            Assert.Contains(PendingNotes[0].StaffPitch, form.options.knowScope);
            ClickKey(Answer());
            Tick();
            // One key above the answer, so always wrong.
            ClickKey(Answer() + 1);
            Assert.Equal("优效识谱(练习)   正确: 1  错误: 1", Title);
            Ui.Click(Ui.Get<CysaRia.Button>(form, "button5"));
            Assert.Equal("优效识谱(练习)   正确: 0  错误: 0", Title);
        }

        [Fact]
        public void ChallengeGradesSavesAndUnlocks()
        {
            form.options.ifMidi = true;
            // Two passes before this level, so passing it makes three.
            form.emhdata.Totalpasstimes = 2;
            Ui.Click(Ui.Get<CysaRia.Button>(form, "button3"));
            Assert.Equal(Modes.challengeMode, form.Mode);
            Assert.Equal("入门级", form.current_level.name);
            Assert.Equal(FormBorderStyle.Fixed3D, form.FormStyle);
            // Armed before the loop, because the result dialog opens modally during a tick and
            // blocks it.
            Dialogs.Answer(DialogResult.OK);
            for (int i = 0; i < 50; i++)
            {
                Tick();
                // One wrong answer, at note 10. c4 has no key above it, so b3 is used instead.
                if (i == 10)
                    ClickKey(Answer() == PianoKey.c4 ? PianoKey.b3 : Answer() + 1);
                ClickKey(Answer());
            }
            // The grade: 50 notes × 60, less 50 for the wrong answer and 10 a second.
            int grade = form.emhdata.challenge_last_grades[0];
            // 2950 is 50 × 60 − 50. The lower bound allows up to 60 seconds of play.
            Assert.InRange(grade, 2950 - 10 * 60, 2950);
            Assert.Equal(grade, form.emhdata.challenge_best_grades[0]);
            Assert.Equal(3, form.emhdata.Totalpasstimes);
            // The record is written to "data" in the working directory.
            Assert.True(File.Exists("data"));
            // OK restarts the level.
            Assert.Equal("优效识谱(挑战) 入门级", Title);
        }

        [Fact]
        public void WavPlaysItsFileAndAFailureSwitchesToMidi()
        {
            // The program reads sound/NAME.wav beside the program that started it: here the test host.
            string sound = Path.Combine(Application.StartupPath, "sound");
            string wav = Path.Combine(sound, "d1.wav");
            Directory.CreateDirectory(sound);
            // The wav is copied from the folder of the program's assembly.
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "sound", "d1.wav"), wav, true);
            try
            {
                ClickKey(PianoKey.d1);
                // Wav output is the default, and playing a file keeps ifMidi off.
                Assert.False(form.options.ifMidi);
                File.Delete(wav);
                // With the file gone, a message is shown. It is answered here and output switches
                // to MIDI.
                Dialogs.Answer(DialogResult.OK);
                ClickKey(PianoKey.d1);
            }
            finally
            {
                Directory.Delete(sound, true);
            }
            Assert.True(form.options.ifMidi);
            // The press that failed sounds nothing. Only the next one goes out as MIDI.
            Assert.DoesNotContain("144", midi.ToString());
            ClickKey(PianoKey.d1);
            Assert.Contains("144 0 62 110", midi.ToString());
        }

        [Fact]
        public void WindowResizesOutsideAChallengeAndSavesOnClose()
        {
            int width = Keyboard.Width;
            // Outside a challenge the window can be resized, and the keyboard grows with it.
            form.Size = new Size(form.Width + 120, form.Height + 60);
            // Lets the resize and layout messages run before checking.
            Application.DoEvents();
            Assert.True(Keyboard.Width > width);
            Assert.Equal(FormBorderStyle.None, form.FormStyle);
            form.emhdata.Totalpasstimes = 4;
            form.Close();
            Assert.True(File.Exists("data"));
        }

        [Fact]
        public void SettingsAndRecordAreReadAtTheNextStart()
        {
            form.options.beatPerMinute = 90;
            // Settings go to "setting" only when saved. The record is saved by Close.
            form.options.SaveSetting();
            form.emhdata.challenge_best_grades[2] = 1234;
            form.Close();
            MainForm next = new MainForm();
            Assert.Equal(90, next.options.beatPerMinute);
            Assert.Equal(1234, next.emhdata.challenge_best_grades[2]);
            next.Dispose();
        }
    }
}
