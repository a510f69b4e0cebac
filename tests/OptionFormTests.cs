using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CysaRia;
using TORDATOR;
using Xunit;

namespace Tests
{
    public class OptionFormTests : MainWindowTest
    {
        /// <summary>
        /// Opens the options with the main window's 选项 button and, once the dialog has faded in
        /// and its controls are enabled, runs act on it inside its modal loop.
        /// </summary>
        private void Options(Action<OptionForm> act)
        {
            // The predicate skips the dialog until ctrlPanel is enabled. An earlier act would find
            // its controls disabled.
            Dialogs.Use(() => Ui.Click(Ui.Get<CysaRia.Button>(form, "button4")), d => act((OptionForm)d),
                d => d is OptionForm && Ui.Get<Panel>(d, "ctrlPanel").Enabled);
        }

        private static T F<T>(object form, string field)
        {
            return Ui.Get<T>(form, field);
        }

        private static void Ok(OptionForm d)
        {
            // The dialog's own button4 is OK. It is not the main window's button4.
            Ui.Click(F<Control>(d, "button4"));
        }

        private Timer MainTimer { get { return F<Timer>(form, "timer1"); } }
        private StaffScreen Staff { get { return F<StaffScreen>(form, "staffScreen1"); } }

        private string[] NoteOns()
        {
            return midi.ToString().Split('\n').Where(l => l.Contains("144")).Select(l => l.Substring(l.IndexOf("144")).Trim()).ToArray();
        }

        [Fact]
        public void TabsShowTheirPanelsAndOkAppliesRememberAndPracticeSettings()
        {
            Options(d =>
            {
                Panel ctrl = F<Panel>(d, "ctrlPanel");
                foreach (string tab in new[] { "prc", "cha", "rem" })
                {
                    Ui.Click(F<Control>(d, tab + "Button"));
                    // Child index 0 is the front of the z-order, so each tab brings its panel to
                    // the front.
                    Assert.Equal(0, ctrl.Controls.GetChildIndex(F<Control>(d, tab + "Panel")));
                }
                Assert.Equal(Modes.rememberMode, d.Mode);
                // checkBox2 off turns ifHint off. numericUpDown1 becomes the staff's Speed, and
                // numericUpDown6 the beats a minute.
                F<CheckBox>(d, "checkBox2").Checked = false;
                F<NumericUpDown>(d, "numericUpDown1").Value = 150;
                Ui.Click(F<Control>(d, "prcButton"));
                Assert.Equal(Modes.knowPracticeMode, d.Mode);
                F<NumericUpDown>(d, "numericUpDown6").Value = 120;
                // A click on a grey note takes it out of the practice range.
                ListView notes = F<ListView>(d, "listView1");
                Rectangle c1 = notes.Items["c1"].Bounds;
                // Three pixels inside the item's bounds, so the click hits c1.
                Ui.Call(notes, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, c1.X + 3, c1.Y + 3, 0));
                Assert.NotEqual(Color.Gray, notes.Items["c1"].BackColor);
                Ok(d);
            });
            Assert.True(File.Exists("setting"));
            Assert.Equal(Modes.knowPracticeMode, form.Mode);
            Assert.Equal(120, form.options.beatPerMinute);
            // 60000 / 120 gives 500 ms per beat.
            Assert.Equal(60000 / 120, MainTimer.Interval);
            Assert.DoesNotContain(StaffPitch.c1, form.options.knowScope);
            Assert.Contains(StaffPitch.d1, form.options.knowScope);
            Assert.False(form.options.ifHint);
            Ui.Click(F<CysaRia.Button>(form, "button1"));
            Assert.False(form.IfHintKS);
            Assert.Equal(150, Staff.Speed);
        }

        [Fact]
        public void GlobalPanelSetsTheKeySignatureAndMidiOutput()
        {
            Options(d =>
            {
                Ui.Click(F<Control>(d, "button7"));
                Assert.Equal(0, F<Panel>(d, "ctrlPanel").Controls.GetChildIndex(F<Control>(d, "globalPanel")));
                // The key is chosen by its name in the list.
                F<ComboBox>(d, "comboBox1").SelectedItem = "_G";
                F<RadioButton>(d, "midout").Checked = true;
                Ok(d);
            });
            Assert.Equal(Clef._G, form.options.clef);
            Assert.True(form.options.ifMidi);
            Assert.Equal(Clef._G, Staff.Clef);
            Ui.Press(form, Keys.A);
            // Under _G, A still gives c1's 60, once.
            Assert.Equal(new[] { "144 0 60 110" }, NoteOns());
        }

        [Fact]
        public void KeyMappingIsEditedInBothViewsAndUsedByTheMainWindow()
        {
            Options(d =>
            {
                Ui.Click(F<Control>(d, "button7"));
                F<RadioButton>(d, "midout").Checked = true;
                Panel piano = F<Panel>(d, "panel1");
                Func<PianoKey, pianoKeyLabel> label = k => piano.Controls.OfType<pianoKeyLabel>().Single(l => l.PianoKey == k);
                pianoKeyLabel e2 = label(PianoKey.e2);
                // Each key pressed on the label is added to its text.
                Ui.Call(e2, "OnKeyDown", new KeyEventArgs(Keys.Z));
                Assert.Equal("Z", e2.Text);
                // A is already bound to c1: the dialog asks before binding it again.
                Dialogs.Answer(DialogResult.OK);
                Ui.Call(e2, "OnKeyDown", new KeyEventArgs(Keys.A));
                Assert.Equal("ZA", e2.Text);
                // Back removes the last key added.
                Ui.Call(e2, "OnKeyDown", new KeyEventArgs(Keys.Back));
                Assert.Equal("Z", e2.Text);
                Assert.Equal("A", label(PianoKey.c1).Text);
                e2.Focus();
                // The Right arrow moves focus to the next piano key, f2.
                Ui.Call(e2, "OnKeyDown", new KeyEventArgs(Keys.Right));
                pianoKeyLabel f2 = label(PianoKey.f2);
                Assert.True(f2.Focused);
                // Z is already bound to e2, so the dialog asks again.
                Dialogs.Answer(DialogResult.OK);
                Ui.Call(f2, "OnKeyDown", new KeyEventArgs(Keys.Z));
                Assert.Equal("Z", f2.Text);

                // Keyboard view: Z lists both its piano keys, and the second is deleted.
                Ui.Click(F<Control>(d, "button12"));
                Assert.True(d.KeyViewMode);
                Panel keys = F<Panel>(d, "panel3");
                Ui.Call(keys.Controls.OfType<keyBoardLabel>().Single(l => l.Key == Keys.Z), "OnMouseClick",
                    new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                DataGridView grid = F<DataGridView>(d, "dataGridView1");
                // The grid lists every piano key bound to Z, in order.
                Assert.Equal(new object[] { "e2", "f2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                // A click on the 删除 column's header removes nothing.
                Ui.Call(d, "dataGridView1_CellClick", grid, new DataGridViewCellEventArgs(1, -1));
                // Column 1, row 1 is the delete cell for f2.
                Ui.Call(d, "dataGridView1_CellClick", grid, new DataGridViewCellEventArgs(1, 1));
                Assert.Equal(1, grid.Rows.Count);
                Ui.Click(F<Control>(d, "button12"));
                // Back in the piano view, f2 has lost Z.
                Assert.Equal("", f2.Text);
                Ok(d);
            });
            // Z sounds e2 alone, and A still only c1.
            Ui.Press(form, Keys.Z);
            Ui.Press(form, Keys.A);
            // 76 is e2: c1's 60 plus 16 semitones.
            Assert.Equal(new[] { "144 0 76 110", "144 0 60 110" }, NoteOns());
        }

        [Fact]
        public void ChallengeLevelsUnlockByPassesAndOkStartsTheChosenLevel()
        {
            // Three passes unlock the first two levels only.
            form.emhdata.Totalpasstimes = 3;
            Options(d =>
            {
                RadioButton[] levels = Enumerable.Range(0, 6).Select(i => F<RadioButton>(d, "chalevel" + i)).ToArray();
                Assert.Equal(new[] { true, true, false, false, false, false }, levels.Select(l => l.Enabled));
                Assert.All(levels.Skip(2), l => Assert.Equal("（未解锁）", l.Text));
                Label hint = F<Label>(d, "chalevelhint");
                Ui.Call(levels[1], "OnMouseEnter", EventArgs.Empty);
                Assert.Equal(levels[1].Tag, hint.Text);
                Assert.StartsWith("业余二级  \n最佳得分:0,上次得分:0,还需3次合格才能晋级", hint.Text);
                // Leaving shows the chosen level again; choosing one shows it at once.
                Ui.Call(levels[1], "OnMouseLeave", EventArgs.Empty);
                // The hint shows the Tag of the checked level.
                Assert.Equal(levels[0].Tag, hint.Text);
                levels[1].Checked = true;
                Assert.Equal(levels[1].Tag, hint.Text);
                // Switching to the challenge tab makes OK start a challenge.
                Ui.Click(F<Control>(d, "chaButton"));
                Ok(d);
            });
            Assert.Equal(Modes.challengeMode, form.Mode);
            Assert.Equal("业余二级", form.current_level.name);
            Assert.Equal("优效识谱(挑战) 业余二级", form.FormTitle);
            // 60000 / 50 gives 1200 ms per beat for this level.
            Assert.Equal(60000 / 50, MainTimer.Interval);
        }

        [Fact]
        public void CloseWithoutOkKeepsTheSettingsAndResumesPractice()
        {
            Ui.Click(F<CysaRia.Button>(form, "button2"));
            Options(d =>
            {
                // Opening the options stops the main timer.
                Assert.False(MainTimer.Enabled);
                Assert.Equal(Modes.knowPracticeMode, d.Mode);
                F<NumericUpDown>(d, "numericUpDown6").Value = 120;
                Ui.Click(F<Control>(d, "closeButton"));
            });
            // Without OK, nothing is saved and the changed tempo is dropped.
            Assert.False(File.Exists("setting"));
            Assert.Equal(60, form.options.beatPerMinute);
            Assert.Equal(Modes.knowPracticeMode, form.Mode);
            Assert.True(MainTimer.Enabled);
            // Practice resumes at the old 1000 ms.
            Assert.Equal(1000, MainTimer.Interval);
        }
    }
}
