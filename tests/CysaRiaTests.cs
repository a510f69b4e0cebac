using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CysaRia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives StaffScreen, ClefClass and KeyBoard without the main window. ClefClass.Clef is
    /// static, so a test that sets a clef puts it back to Null before it ends.
    /// </summary>
    public class CysaRiaTests
    {
        private static StaffScreen NewStaff(Modes mode, Clef clef = Clef.Null)
        {
            StaffScreen staff = new StaffScreen();
            staff.Size = new Size(806, 310);
            staff.SFMode = mode;
            staff.Clef = clef;
            return staff;
        }

        private static Bitmap Notes(StaffScreen staff)
        {
            // The note layer is the PictureBox docked to Fill. First throws if the staff has no
            // such child.
            return (Bitmap)staff.Controls.OfType<PictureBox>().First(p => p.Dock == DockStyle.Fill).Image;
        }

        private static bool Has(Bitmap bm, Color color)
        {
            // Only fully opaque pixels count, and the alpha of color is ignored. A
            // half-transparent mark of the same colour therefore never matches.
            for (int x = 0; x < bm.Width; x++)
                for (int y = 0; y < bm.Height; y++)
                {
                    Color c = bm.GetPixel(x, y);
                    if (c.A == 255 && c.R == color.R && c.G == color.G && c.B == color.B)
                        return true;
                }
            return false;
        }

        private static List<Note> PendingNotes(StaffScreen staff)
        {
            // Reflection on the private list "notes", which holds the notes still waiting for an
            // answer. It empties after a right answer or after the last allowed mistake.
            return (List<Note>)typeof(StaffScreen).GetField("notes", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(staff);
        }

        [Fact]
        public void RememberModeDrawsABuiltNote()
        {
            StaffScreen staff = NewStaff(Modes.rememberMode);
            // The staff starts blank, so the black found afterwards comes from the built note.
            Assert.False(Has(Notes(staff), Color.Black));
            Assert.True(staff.BuildTestNote(StaffPitch.c1, Accidental.Null));
            Assert.True(Has(Notes(staff), Color.Black));

            // With the hint turned off, a click on the step last hovered still places a note.
            PictureBox box = Ui.Get<PictureBox>(staff, "notePictureBox");
            // 19.25 intervals above the bottom line is the step both handlers must report as a1.
            int y = (int)(Ui.Get<short>(staff, "bottomLine") - 19.25 * Ui.Get<double>(staff, "interval"));
            StaffPitch hovered = StaffPitch.Null, built = StaffPitch.Null;
            staff.EventShowHintNote += (p, a) => hovered = p;
            staff.EventBuildTestNote += (p, a) => built = p;
            // The hover has to come first: with the hint off, the click uses the step recorded
            // here.
            Ui.Call(box, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 300, y, 0));
            staff.IfHint = false;
            Ui.Call(box, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 300, y, 0));
            Assert.Equal(StaffPitch.a1, hovered);
            Assert.Equal(StaffPitch.a1, built);
        }

        [Fact]
        public void ChallengeScrollCarriesItsNotesAndReleasesEachFrame()
        {
            StaffScreen staff = NewStaff(Modes.challengeMode);
            staff.SlideMode = true;
            staff.PixelSize = 10;
            staff.BuildTestNote(StaffPitch.e1, Accidental.Null);
            Timer scroll = Ui.Get<Timer>(staff, "timer2");
            Bitmap first = Notes(staff);
            Ui.Call(staff, "timer2_Tick", scroll, EventArgs.Empty);
            // A disposed Bitmap throws ArgumentException on Width, so this proves the tick
            // released the frame it replaced.
            Assert.Throws<ArgumentException>(() => first.Width);

            // The scroll pauses with the note at the left edge, and the answer recolours it there.
            while (scroll.Enabled)
                Ui.Call(staff, "timer2_Tick", scroll, EventArgs.Empty);
            Assert.True(staff.TestNote(StaffPitch.e1, Accidental.Null));
            Bitmap shown = Notes(staff);
            // Green must be in the left 60 pixels, where the paused note stands.
            Assert.True(Has(shown.Clone(new Rectangle(0, 0, 60, shown.Height), shown.PixelFormat), Color.Green));
        }

        [Fact]
        public void PracticeRightTurnsGreen_WrongTurnsOrangeThenRed()
        {
            StaffScreen staff = NewStaff(Modes.knowPracticeMode);
            // With two mistakes allowed, the first wrong answer turns the note orange and keeps
            // it. The second turns it red and drops it.
            staff.MistakeTimes = 2;
            staff.BuildTestNote(StaffPitch.e1, Accidental.Null);
            Assert.True(staff.TestNote(StaffPitch.e1, Accidental.Null));
            Assert.True(Has(Notes(staff), Color.Green));
            Assert.Empty(PendingNotes(staff));

            staff.BuildTestNote(StaffPitch.g1, Accidental.Null);
            Assert.False(staff.TestNote(StaffPitch.a1, Accidental.Null));
            Assert.True(Has(Notes(staff), Color.Orange));
            Assert.Single(PendingNotes(staff));
            Assert.False(staff.TestNote(StaffPitch.a1, Accidental.Null));
            Assert.True(Has(Notes(staff), Color.Red));
            Assert.Empty(PendingNotes(staff));
        }

        [Fact]
        public void KeySignatureWritesTheSharpAndTakesItAsTheAnswer()
        {
            StaffScreen staff = NewStaff(Modes.knowPracticeMode, Clef._F);
            staff.BuildTestNote(StaffPitch.f1, Accidental.Sharp);
            // The _F key signature already carries the sharp, so the note is stored with no
            // accidental of its own. f1 sharp is still the right answer.
            Assert.Equal(Accidental.Null, PendingNotes(staff)[0].Accidental);
            Assert.True(staff.TestNote(StaffPitch.f1, Accidental.Sharp));

            staff = NewStaff(Modes.knowPracticeMode, Clef._Bb);
            staff.BuildTestNote(StaffPitch.a1, Accidental.Sharp);
            // Hights holds the y of each pitch, indexed by the StaffPitch value. Under _Bb, a1
            // sharp is written at b1's height with no accidental.
            int[] hights = (int[])typeof(StaffScreen).GetField("Hights", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(staff);
            Assert.Equal(hights[(int)StaffPitch.b1], PendingNotes(staff)[0].MidLocation.Y);
            Assert.Equal(Accidental.Null, PendingNotes(staff)[0].Accidental);
            Assert.True(staff.TestNote(StaffPitch.a1, Accidental.Sharp));
            // Puts the static clef back so later tests start with no key signature.
            ClefClass.Clef = Clef.Null;
        }

        [Fact]
        public void ClefClassGivesEachKeyItsPitches()
        {
            ClefClass.Clef = Clef._G;
            // _G gives 16 pitches and sets sorF. _Bb gives only the five b's and clears it.
            Assert.Equal(16, ClefClass.staffPitchList.Count);
            Assert.True(ClefClass.sorF);
            ClefClass.Clef = Clef._Bb;
            Assert.Equal(new[] { StaffPitch._B, StaffPitch.b, StaffPitch.b1, StaffPitch.b2, StaffPitch.b3 }, ClefClass.staffPitchList.ToArray());
            Assert.False(ClefClass.sorF);
            ClefClass.Clef = Clef.Null;
        }

        [Fact]
        public void KeyBoardMakes61KeysAndReportsAPress()
        {
            KeyBoard keyBoard = new KeyBoard();
            keyBoard.Size = new Size(806, 119);
            List<Key> keys = keyBoard.Controls.OfType<Key>().ToList();
            // 61 keys are five octaves of 12 plus one. That gives 5 × 5 = 25 black keys.
            Assert.Equal(61, keys.Count);
            Assert.Equal(25, keys.Count(k => k.IfBlack));
            PianoKey pressed = PianoKey.Null;
            keyBoard.EventKeyDown += k => pressed = k;
            Key c1Sharp = keys.Single(k => k.PianoKey == PianoKey.c1Sharp);
            // OnMouseDown is protected, so it is invoked by reflection. (2, 2) lies inside the
            // key.
            typeof(Key).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(c1Sharp, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0) });
            Assert.Equal(PianoKey.c1Sharp, pressed);
        }
    }
}
