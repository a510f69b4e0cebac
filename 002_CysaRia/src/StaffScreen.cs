/*
 * Draws a music staff in a WinForms control and runs note exercises on it. notePictureBox holds
 * two bitmaps. BackgroundImage carries the tiled staff, the key signature and the hover hint note,
 * and Image carries the placed notes; Image is the only layer that scrolls. Hover and clicks map a
 * Y position to a staff step through Hights and turn the control's accidental into what the key
 * signature needs. They then call ShowHintNote or BuildTestNote and raise the matching event. In
 * knowPracticeMode and challengeMode, placed notes queue in notes, timer2 scrolls them left, and
 * TestNote checks each answer against the oldest one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CysaRia.Properties;
using System.Reflection;
using System.Drawing.Imaging;
using System.IO;

namespace CysaRia
{
    public partial class StaffScreen : UserControl
    {
        #region Fields
        /// <summary>
        /// Fractions of the control height that bound the lowest and highest step. At height 250
        /// they give topLine 19 and bottomLine 223, because the products 19.5 and 223.25 are
        /// truncated.
        /// </summary>
        private const double topLineScale = 0.078, bottomLineScale = 0.893;
        /// <summary>
        /// Its BackgroundImage is backImage (staff, signature, hint) and its Image holds the placed
        /// notes. timer2 and the non-slide shift in BuildTestNote move only Image.
        /// </summary>
        private PictureBox notePictureBox;
        /// <summary>
        /// bottomLine is the Y of step 1 and topLine bounds the top step. rightLine is the X where
        /// new notes and the hint are drawn, and noteSum is the number of steps.
        /// </summary>
        private short topLine, bottomLine, rightLine, noteSum;
        /// <summary>
        /// Pixel distance between neighbouring steps. It is kept as a double so rounding does not
        /// pile up over the 35 gaps.
        /// </summary>
        private double interval;
        /// <summary>
        /// While enabled, timer1 keeps invalidating the strip right of rightLine, so a hint drawn
        /// onto the background bitmap reaches the screen.
        /// </summary>
        private Timer timer1;
        private PictureBox SSLeftPic;
        private PictureBox SSRightPic;
        /// <summary>
        /// Drawn on the background layer at rightLine. Its Size also sets the size of every built
        /// note and the shifts and limits used in BuildTestNote and timer2_Tick.
        /// </summary>
        private Note hintNote;
        private Color hintNoteColor, buildNoteColor;
        /// <summary>
        /// Scrolls the note layer. Its Interval is speed, so a larger Speed scrolls more slowly.
        /// </summary>
        private Timer timer2;
        /// <summary>
        /// Y pixel of each step, indexed by the step's enum value. IniFields fills entries 1 to
        /// noteSum and never sets entry 0.
        /// </summary>
        private int[] Hights;
        private StaffPitch lastPitch;//Keep pitch when mouse runs over area right  
        /// <summary>
        /// X of the latest placed note, moved left with each scroll tick. timer2 stops once it
        /// passes one hint width beyond the left edge.
        /// </summary>
        private int lastNoteX;
        /// <summary>
        /// backImage is the background layer. backImage2 and backImage3 are clean copies of its
        /// hint strip and its clef area, drawn back over them to erase an old hint or signature.
        /// </summary>
        private Bitmap backImage, backImage2, backImage3;
        /// <summary>
        /// Both scale with interval, five and twelve gaps wide. With interval about 5.83 they are
        /// 29 and 69 pixels.
        /// </summary>
        private int hintNoteAreaWidth, clefAreaWidth;
        /// <summary>
        /// Draws onto backImage, not onto the note layer. paintBackImage replaces it on every
        /// rebuild.
        /// </summary>
        private Graphics graphicsOnNotepicbox;
        /// <summary>
        /// Mirrors the last value given to Worked.
        /// </summary>
        private bool worked;
        /// <summary>
        /// Timer states saved when Worked is set false: index 0 for timer1, index 1 for timer2.
        /// </summary>
        private bool[] SFStatus;
        private Modes sFMode;
        private int speed;
        /// <summary>
        /// The accidental chosen with right clicks, before changeNoteAccidentalForClef applies the
        /// key signature to it.
        /// </summary>
        private Accidental accidental;
        /// <summary>
        /// Pixels the note layer moves on each timer2 tick.
        /// </summary>
        private byte pixelSize;
        private bool ifHint;
        /// <summary>
        /// Notes waiting for an answer, oldest first. TestNote checks notes[0] and removes it once
        /// it is settled.
        /// </summary>
        private List<Note> notes;
        /// <summary>
        /// When true, notes scroll continuously with timer2. When false, each new note shifts the
        /// note layer by two hint widths instead.
        /// </summary>
        private bool slideMode;
        /// <summary>
        /// wrongTimes counts wrong tries on the front note.
        /// </summary>
        private byte mistakeTimes, wrongTimes;
        #endregion

        /// <summary>
        /// Ini must run before IfHint, which subscribes to notePictureBox, and timer2.Interval,
        /// which needs the timer. notes and Hights must exist before IniFields, which fills Hights
        /// and clears notes through SFMode; Ini's layout can already resize the control (font
        /// scaling) and so run IniFields, so they come before Ini. ifHint starts false, so setting it true attaches MouseMove
        /// once.
        /// </summary>
        public StaffScreen()
        {
            // AllPaintingInWmPaint paints everything during WM_PAINT and skips the separate
            // background erase. It works together with DoubleBuffered, which Ini sets.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            noteSum = 36;
            SFStatus = new bool[2];
            notes = new List<Note>();
            // One slot per step plus slot 0, so a step's enum value can index it directly.
            Hights = new int[noteSum + 1];
            Ini();

            worked = true;
            speed = 100;
            timer2.Interval = speed;
            pixelSize = 1;
            mistakeTimes = 2;
            wrongTimes = 0;

            IfHint = true;
            // Set on the field, bypassing the SFMode setter. IniFields below applies it through
            // the setter.
            sFMode = Modes.rememberMode;
            slideMode = false;
            accidental = Accidental.Null;
            // Alpha 100 of 255 makes the hint see-through over the staff.
            hintNoteColor = Color.FromArgb(100, 20, 20, 20);
            buildNoteColor = Color.Black;


            // IniFields computes the geometry that paintBackImage needs. drawClef is not called
            // here.
            IniFields();
            paintBackImage();
        }

        #region Events
        /// <summary>
        /// Raised with the step and the clef-adjusted accidental whenever the hint moves or its
        /// accidental changes. It is raised with Null, Null when the pointer leaves.
        /// </summary>
        public event DelegateShowHintNote EventShowHintNote;

        /// <summary>
        /// Raised after a click builds a note. It carries the step and the accidental from
        /// changeNoteAccidentalForClef, not the step and sign that BuildTestNote finally stores
        /// after its own key-signature rewrite.
        /// </summary>
        public event DelegateBuildTestNote EventBuildTestNote;
        #endregion

        #region Properties
        [Browsable(true), Category("StaffScreenProperties")]
        public bool SlideMode
        {
            get
            {
                return slideMode;
            }
            set
            {
                // Turning slide off stops both timers. Turning it on starts nothing; the next
                // BuildTestNote or TestNote starts timer2.
                slideMode = value;
                if(!slideMode)
                { timer1.Enabled = false; timer2.Enabled = false; }
            }
        }

        [Browsable(true), Category("StaffScreenProperties")]
        public int Speed
        {
            get
            {
                return speed;
            }
            set
            {
                // Values are clamped to 50..500 ms and written to timer2.Interval at once, so 20
                // becomes 50 and 800 becomes 500. With PixelSize 1, a Speed of 100 moves notes
                // about 10 pixels a second.
                int maxSpeed = 500, minSpeed = 50;
                if (value > maxSpeed)
                {
                    speed = maxSpeed; timer2.Interval = maxSpeed;
                }
                else if (value < minSpeed)
                {
                    speed = minSpeed; timer2.Interval = minSpeed;
                }
                else
                {
                    speed = value; timer2.Interval = speed;
                }
            }
        }

        [Browsable(true), Category("StaffScreenProperties")]
        public byte PixelSize
        {
            get
            {
                return pixelSize;
            }
            set
            {
                // Clamped to 1..10. A byte cannot go below 0, so the lower clamp only catches 0.
                byte maxPixelSize = 10, minPixelSize = 1;
                if (value > maxPixelSize)
                    pixelSize = maxPixelSize;
                else if (value < minPixelSize)
                    pixelSize = minPixelSize;
                else
                    pixelSize = value;
            }
        }

        [Browsable(true), Category("StaffScreenProperties")]
        public byte MistakeTimes
        {
            get
            {
                return mistakeTimes;
            }
            set
            {
                mistakeTimes = value;
            }
        }

        [Browsable(true), Category("StaffScreenProperties")]
        public bool IfHint
        {
            get
            {
                return ifHint;
            }
            set
            {
                // Comparing with the current value keeps the MouseMove handler from being
                // subscribed twice.
                if (ifHint != value)
                {
                    if (value)
                        notePictureBox.MouseMove += new MouseEventHandler(notePictureBox_MouseMove);
                    else
                    {
                        HideHintNote();
                        notePictureBox.MouseMove -= new MouseEventHandler(notePictureBox_MouseMove);
                        // The hovered step is forgotten, so it does not block a click on that step.
                        lastPitch = StaffPitch.Null;
                    }
                    ifHint = value;
                }
            }
        }

        [Browsable(true)]
        [Category("StaffScreenProperties")]
        public Modes SFMode
        {
            get
            {
                return sFMode;
            }
            set
            {
                // Every mode except handPracticeMode stops both timers. knowPracticeMode and
                // challengeMode also drop pending notes.
                switch (value)
                {
                    case Modes.rememberMode:
                        timer1.Enabled = false;
                        timer2.Enabled = false;
                        break;
                    case Modes.knowPracticeMode:
                        timer1.Enabled = false;
                        timer2.Enabled = false;
                        notes.Clear();
                        break;
                    case Modes.handPracticeMode:
                        break;
                    case Modes.challengeMode:
                        timer1.Enabled = false;
                        timer2.Enabled = false;
                        notes.Clear();
                        break;
                    default:
                        break;
                }
                sFMode = value;
            }
        }

        [Browsable(true), Category("StaffScreenProperties")]
        public Clef Clef
        {
            get
            {
                return ClefClass.Clef;
            }
            set
            {
                // The setter redraws the signature at once. drawClef needs the graphics and
                // backImage3 that paintBackImage creates.
                ClefClass.Clef = value;
                drawClef();
            }
        }

        [Browsable(true), Category("StaffScreenProperties")]
        public Color HintNoteColor
        {
            get
            {
                return hintNoteColor;
            }
            set
            {
                hintNoteColor = value;
                // Also applied to the existing hint note; IniFields rebuilds the hint note from
                // hintNoteColor on every resize.
                hintNote.Color = hintNoteColor;
            }
        }

        [Browsable(true), Category("StaffScreenProperties")]
        public Color BuildNoteColor
        {
            get
            {
                return buildNoteColor;
            }
            set
            {
                // Only notes built afterwards take the new colour; notes already drawn keep
                // theirs.
                buildNoteColor = value;
            }
        }

        [Browsable(true), Category("StaffScreenProperties")]
        public bool Worked
        {
            get
            { return worked; }
            set
            {
                // Setting true restores the timer states saved by the last false. If false was
                // never set, both saved states are false and both timers stop.
                if (value)
                {
                    timer1.Enabled = SFStatus[0]; timer2.Enabled = SFStatus[1];
                    worked = true;
                }
                else
                {
                    // Setting false twice in a row saves the already stopped timers, so the next
                    // true leaves both off.
                    SFStatus[0] = timer1.Enabled; SFStatus[1] = timer2.Enabled;
                    timer1.Enabled = false; timer2.Enabled = false;
                    worked = false;
                }
            }
        }
        #endregion

        #region Functions
        /// <summary>
        /// Places a note at rightLine for the given step and accidental, and returns false when
        /// there is no room for it. The sign is first rewritten to fit the key signature. With
        /// sharps, a listed step passed Sharp is drawn with no sign. A listed step passed Null is
        /// drawn natural, or, if it is a ClefSLine or ClefFLine step whose lower neighbour is
        /// listed, it moves down one step and is drawn plain. With flats, Sharp on a step whose
        /// upper neighbour is listed becomes that neighbour with no sign.
        /// </summary>
        public bool BuildTestNote(StaffPitch staffPitch, Accidental accidental)
        {
            if (ClefClass.Clef != Clef.Null)
            {
                #region Add Accidental Automatic

                // Every octave of the four step names that the rewrite below may move to a
                // neighbouring step or mark natural.
                List<StaffPitch> ClefSLine = new List<StaffPitch> { StaffPitch._C, StaffPitch.c, StaffPitch.c1, StaffPitch.c2, StaffPitch.c3, StaffPitch.c4 };
                List<StaffPitch> ClefFLine = new List<StaffPitch> { StaffPitch._F, StaffPitch.f, StaffPitch.f1, StaffPitch.f2, StaffPitch.f3 };
                List<StaffPitch> ClefBLine = new List<StaffPitch> { StaffPitch._B, StaffPitch.b, StaffPitch.b1, StaffPitch.b2, StaffPitch.b3 };
                List<StaffPitch> ClefELine = new List<StaffPitch> { StaffPitch._E, StaffPitch.e, StaffPitch.e1, StaffPitch.e2, StaffPitch.e3 };
                if (ClefClass.sorF && ClefClass.staffPitchList.Contains(staffPitch))
                {
                    if (accidental == Accidental.Sharp)
                        accidental = Accidental.Null;
                    else if (accidental == Accidental.Null)
                    {
                        #region
                        if (ClefSLine.Contains(staffPitch) || ClefFLine.Contains(staffPitch))
                        {
                            // The step one below in enum order, which Hights places one gap lower.
                            // For _C the following branch looks up _B by name.
                            StaffPitch sp = (StaffPitch)((int)staffPitch - 1);
                            if (ClefClass.staffPitchList.Contains(sp))
                                staffPitch = (StaffPitch)((int)staffPitch - 1);
                            else
                                if (staffPitch == StaffPitch._C && ClefClass.staffPitchList.Contains(StaffPitch._B))
                                accidental = Accidental.Null;
                            else
                                accidental = Accidental.Natural;
                        }
                        else
                            accidental = Accidental.Natural;
                        #endregion
                    }
                }
                else
                {
                    // A sharp signature leaves unlisted steps unchanged; only a flat signature
                    // rewrites them below.
                    if (!ClefClass.sorF)
                    {
                        if (accidental == Accidental.Sharp)
                        {
                            // With a flat signature that lists the step above, a Sharp request is
                            // drawn as that upper step with no sign, and TestNote later reads it
                            // as flat.
                            StaffPitch sp = (StaffPitch)((int)staffPitch + 1);
                            if (ClefClass.staffPitchList.Contains(sp))
                            {
                                staffPitch = (StaffPitch)((int)staffPitch + 1);
                                accidental = Accidental.Null;
                            }
                        }
                        else
                            if (accidental == Accidental.Null)
                        {
                            // A Null step in ClefBLine or ClefELine moves up when the step above
                            // is listed, otherwise it is marked natural. Any other listed step
                            // passed Null is marked natural.
                            if (ClefBLine.Contains(staffPitch) || ClefELine.Contains(staffPitch))
                            {
                                StaffPitch sp = (StaffPitch)((int)staffPitch + 1);
                                if (ClefClass.staffPitchList.Contains(sp))
                                    staffPitch = (StaffPitch)((int)staffPitch + 1);
                                else
                                    accidental = Accidental.Natural;
                            }
                            else
                                if (ClefClass.staffPitchList.Contains(staffPitch))
                                accidental = Accidental.Natural;
                        }
                    }

                }
                #endregion
            }
            // The Y position is taken after the key-signature adjustment above, as in
            // ShowHintNote, so the note is drawn on the line of the step it stores.
            Point point = new Point(rightLine, Hights[(int)staffPitch]);
            // Every note takes hintNote's size, so its scale follows the last IniFields.
            Note note = new Note(accidental, point, buildNoteColor, hintNote.Size);
            note.StaffPitch = staffPitch;

            // rememberMode only draws and never records notes, so TestNote has nothing to check
            // there. handPracticeMode draws nothing yet still returns true.
            switch (SFMode)
            {
                case Modes.rememberMode:
                    note.Draw(notePictureBox.Image as Bitmap);
                    lastNoteX = point.X;

                    // Slide mode leaves the note at rightLine and lets timer2 carry it left.
                    // timer1 is stopped because each timer2 tick replaces Image, which repaints
                    // the whole box.
                    if (slideMode)
                    {
                        timer2.Enabled = true; timer1.Enabled = false;
                    }
                    else
                    {
                        // Without sliding, the note layer is copied two hint widths to the left
                        // into a fresh bitmap and the old one is disposed. With a hint width of 29
                        // that is 58 pixels, and whatever falls past the left edge is lost.
                        Bitmap bm = new Bitmap(notePictureBox.Width, notePictureBox.Height);
                        Graphics g = Graphics.FromImage(bm);
                        g.DrawImage(notePictureBox.Image, new Point(-hintNote.Size.Width * 2, 0));
                        g.Dispose();
                        Image old = notePictureBox.Image;
                        notePictureBox.Image = bm;
                        old.Dispose();
                    }
                    break;
                case Modes.knowPracticeMode:
                    #region
                    // In slide mode, a stopped timer2 with pending notes means scrolling paused at
                    // the left edge, so no note is added until TestNote answers. With no notes
                    // pending, scrolling simply starts.
                    if (!timer2.Enabled && slideMode)
                        if (notes.Count == 0)
                        {
                            timer2.Enabled = true; timer1.Enabled = false;
                        }
                        else
                            return false;
                    // Without sliding, a front note within one hint width of the left edge blocks
                    // new notes. Example: rightLine 700 and hint width 29 shift notes 58 pixels
                    // per build, so after 12 builds the first note sits at 4 and the 13th build is
                    // refused.
                    if (notes.Count != 0 && !slideMode && notes[0].MidLocation.X <= hintNote.Size.Width)
                        return false;

                    note.Draw(notePictureBox.Image as Bitmap);
                    lastNoteX = point.X;
                    notes.Add(note);
                    if (!slideMode)
                    {
                        Bitmap bm = new Bitmap(notePictureBox.Width, notePictureBox.Height);
                        Graphics g = Graphics.FromImage(bm);
                        g.DrawImage(notePictureBox.Image, new Point(-hintNote.Size.Width * 2, 0));
                        g.Dispose();
                        Image old = notePictureBox.Image;
                        notePictureBox.Image = bm;
                        old.Dispose();
                        // The stored positions move with the pixels, so TestNote and timer2_Tick
                        // see where each note is drawn.
                        foreach (Note n in notes)
                            n.MidLocation = new Point(n.MidLocation.X - hintNote.Size.Width * 2, n.MidLocation.Y);
                    }
                    #endregion
                    break;
                case Modes.handPracticeMode:
                    break;
                // Runs the same steps as knowPracticeMode.
                case Modes.challengeMode:
                    #region
                    if (!timer2.Enabled && slideMode)
                        if (notes.Count == 0)
                        {
                            timer2.Enabled = true; timer1.Enabled = false;
                        }
                        else
                            return false;
                    if (notes.Count != 0 && !slideMode && notes[0].MidLocation.X <= hintNote.Size.Width)
                        return false;

                    note.Draw(notePictureBox.Image as Bitmap);
                    lastNoteX = point.X;
                    notes.Add(note);
                    if (!slideMode)
                    {
                        Bitmap bm = new Bitmap(notePictureBox.Width, notePictureBox.Height);
                        Graphics g = Graphics.FromImage(bm);
                        g.DrawImage(notePictureBox.Image, new Point(-hintNote.Size.Width * 2, 0));
                        g.Dispose();
                        Image old = notePictureBox.Image;
                        notePictureBox.Image = bm;
                        old.Dispose();
                        foreach (Note n in notes)
                            n.MidLocation = new Point(n.MidLocation.X - hintNote.Size.Width * 2, n.MidLocation.Y);
                    }
                    #endregion
                    break;
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// Maps a step to a PianoKey by its enum name, so both enums must share step names. Sharp
        /// moves one PianoKey value up and Flat one down; Natural and Null leave it unchanged. A
        /// name with no PianoKey match makes Enum.Parse throw.
        /// </summary>
        private PianoKey StaffToPiano(StaffPitch staffPitch, Accidental accidental)
        {
            PianoKey pianoKey = (PianoKey)Enum.Parse(typeof(PianoKey), Enum.GetName(staffPitch.GetType(), staffPitch));
            switch (accidental)
            {
                case Accidental.Sharp:
                    pianoKey = pianoKey + 1;
                    break;
                case Accidental.Flat:
                    pianoKey = pianoKey - 1;
                    break;
            }
            return pianoKey;
        }

        /// <summary>
        /// Checks a played step and accidental against the oldest queued note, colours that note
        /// green, orange or red, and returns true only on a match. The stored sign is first read
        /// through the key signature: on a listed step, a note with no sign counts as the
        /// signature's sharp or flat, and a natural counts as plain. Both sides then go through
        /// StaffToPiano, so two spellings that land on the same PianoKey value match. Returns false
        /// at once when nothing is queued.
        /// </summary>
        public bool TestNote(StaffPitch staffPitch, Accidental accidental)
        {
            if (notes.Count == 0)
                return false;

            StaffPitch staffPitchN = notes[0].StaffPitch;
            Accidental accidentalA = notes[0].Accidental;
            if (ClefClass.Clef != Clef.Null)
            {
                if (ClefClass.staffPitchList.Contains(staffPitchN))
                    if (ClefClass.sorF)
                    {
                        if (accidentalA == Accidental.Null)
                            accidentalA = Accidental.Sharp;
                        else if (accidentalA == Accidental.Natural)
                            accidentalA = Accidental.Null;
                    }
                    else
                    {
                        if (accidentalA == Accidental.Null)
                            accidentalA = Accidental.Flat;
                        else if (accidentalA == Accidental.Natural)
                            accidentalA = Accidental.Null;
                    }
            }
            if (StaffToPiano(staffPitch, accidental) == StaffToPiano(staffPitchN, accidentalA))
            {
                notes[0].Color = Color.Green;
                notes[0].Draw(notePictureBox.Image as Bitmap);
                // A slide paused by a note at the left edge resumes once that note is answered.
                if (!timer2.Enabled && slideMode)
                    timer2.Enabled = true;

                // While timer2 runs, each tick repaints the whole box; otherwise only the note's
                // column is invalidated.
                if (!timer2.Enabled)
                    notePictureBox.Invalidate(new Rectangle(notes[0].MidLocation.X, 0, notes[0].Size.Width, notePictureBox.Height));

                notes.RemoveAt(0);
                wrongTimes = 0;

                return true;
            }
            else
            {
                // wrongTimes counts wrong tries on the front note and is reset whenever a note is
                // removed. With MistakeTimes 2, the first wrong try turns the note orange and the
                // second turns it red and removes it. With MistakeTimes 1 the first wrong try is
                // already red. With 0 the compare is against -1, which a byte never equals, so the
                // note stays until played right.
                if (wrongTimes == mistakeTimes - 1)
                {
                    notes[0].Color = Color.Red;
                    notes[0].Draw(notePictureBox.Image as Bitmap);

                    if (!timer2.Enabled && slideMode)
                        timer2.Enabled = true;

                    if (!timer2.Enabled)
                        notePictureBox.Invalidate(new Rectangle(notes[0].MidLocation.X, 0, notes[0].Size.Width, notePictureBox.Height));

                    notes.RemoveAt(0);
                    wrongTimes = 0;
                }
                else
                {
                    // An orange note stays at the front, and a paused slide stays paused.
                    notes[0].Color = Color.Orange;
                    notes[0].Draw(notePictureBox.Image as Bitmap);
                    if (!timer2.Enabled)
                        notePictureBox.Invalidate(new Rectangle(notes[0].MidLocation.X, 0, notes[0].Size.Width, notePictureBox.Height));
                    wrongTimes++;
                }

                return false;
            }
        }

        /// <summary>
        /// Erases the hint by drawing the clean strip copy backImage2 over the background from
        /// rightLine, then repaints that strip.
        /// </summary>
        public void HideHintNote()
        {
            graphicsOnNotepicbox.DrawImage(backImage2, new Point(rightLine, 0));
            notePictureBox.Invalidate(new Rectangle(rightLine, 0, hintNoteAreaWidth, notePictureBox.Height));
        }

        /// <summary>
        /// Moves the hint to the given step after the same key-signature rewrite as BuildTestNote,
        /// so hovering previews the note a click would build. The strip is cleared before drawing.
        /// timer1 then repaints it, unless timer2 is already repainting the box.
        /// </summary>
        public void ShowHintNote(StaffPitch staffPitch, Accidental accidental)
        {
            #region Adjust Accidental
            if (ClefClass.Clef != Clef.Null)
            {
                List<StaffPitch> ClefSLine = new List<StaffPitch> { StaffPitch._C, StaffPitch.c, StaffPitch.c1, StaffPitch.c2, StaffPitch.c3, StaffPitch.c4 };
                List<StaffPitch> ClefFLine = new List<StaffPitch> { StaffPitch._F, StaffPitch.f, StaffPitch.f1, StaffPitch.f2, StaffPitch.f3 };
                List<StaffPitch> ClefBLine = new List<StaffPitch> { StaffPitch._B, StaffPitch.b, StaffPitch.b1, StaffPitch.b2, StaffPitch.b3 };
                List<StaffPitch> ClefELine = new List<StaffPitch> { StaffPitch._E, StaffPitch.e, StaffPitch.e1, StaffPitch.e2, StaffPitch.e3 };
                if (ClefClass.sorF && ClefClass.staffPitchList.Contains(staffPitch))
                {
                    if (accidental == Accidental.Sharp)
                        accidental = Accidental.Null;
                    else if (accidental == Accidental.Null)
                    {
                        #region
                        if (ClefSLine.Contains(staffPitch) || ClefFLine.Contains(staffPitch))
                        {
                            StaffPitch sp = (StaffPitch)((int)staffPitch - 1);
                            if (ClefClass.staffPitchList.Contains(sp))
                                staffPitch = (StaffPitch)((int)staffPitch - 1);
                            else
                                if (staffPitch == StaffPitch._C && ClefClass.staffPitchList.Contains(StaffPitch._B))
                                accidental = Accidental.Null;
                            else
                                accidental = Accidental.Natural;
                        }
                        else
                            accidental = Accidental.Natural;
                        #endregion
                    }
                }
                else
                {
                    if (!ClefClass.sorF)
                    {
                        if (accidental == Accidental.Sharp)
                        {
                            StaffPitch sp = (StaffPitch)((int)staffPitch + 1);
                            if (ClefClass.staffPitchList.Contains(sp))
                            {
                                staffPitch = (StaffPitch)((int)staffPitch + 1);
                                accidental = Accidental.Null;
                            }
                        }
                        else
                            if (accidental == Accidental.Null)
                        {
                            if (ClefBLine.Contains(staffPitch) || ClefELine.Contains(staffPitch))
                            {
                                StaffPitch sp = (StaffPitch)((int)staffPitch + 1);
                                if (ClefClass.staffPitchList.Contains(sp))
                                    staffPitch = (StaffPitch)((int)staffPitch + 1);
                                else
                                    accidental = Accidental.Natural;
                            }
                            else
                                if (ClefClass.staffPitchList.Contains(staffPitch))
                                accidental = Accidental.Natural;
                        }
                    }

                }
            }
            #endregion
            Point point = new Point(rightLine, Hights[(int)staffPitch]);
            graphicsOnNotepicbox.DrawImage(backImage2, new Point(rightLine, 0));
            hintNote.MidLocation = point;
            hintNote.Accidental = accidental;
            // The hint goes on the background layer, under the placed notes, so scrolling never
            // moves it.
            hintNote.Draw(notePictureBox.BackgroundImage as Bitmap);
            if (!timer2.Enabled)
                timer1.Enabled = true;
        }

        /// <summary>
        /// Replaces the note layer with a blank bitmap, which clears every drawn note; the notes
        /// list is left as it is.
        /// </summary>
        public void RefreshScreen()
        {
            Bitmap bm = new Bitmap(notePictureBox.Width, notePictureBox.Height);
            notePictureBox.Image = bm;
            notePictureBox.Refresh();
        }

        /// <summary>
        /// Turns the control's chosen accidental into the value that BuildTestNote and ShowHintNote
        /// expect. The argument only decides whether the step is listed in the signature. On a
        /// listed step, Null and the signature's sign swap; other values pass unchanged. Trace with
        /// a sharp signature that lists the step and accidental Null: this returns Sharp,
        /// BuildTestNote draws no sign, and TestNote reads that Null back as Sharp.
        /// </summary>
        public Accidental changeNoteAccidentalForClef(StaffPitch staffPitch)
        {
            Accidental accidental = this.accidental;

            if (ClefClass.Clef != Clef.Null)
                if (ClefClass.staffPitchList.Contains(staffPitch))
                    if (ClefClass.sorF)
                    {
                        if (accidental == Accidental.Null)
                            accidental = Accidental.Sharp;
                        else if (accidental == Accidental.Sharp)
                            accidental = Accidental.Null;
                    }
                    else
                    {
                        if (accidental == Accidental.Null)
                            accidental = Accidental.Flat;
                        else if (accidental == Accidental.Flat)
                            accidental = Accidental.Null;
                    }
            return accidental;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Builds the child controls and timers in code. notePictureBox is added first, so docking
        /// lays it out after the two side strips and it fills the space between them.
        /// </summary>
        private void Ini()
        {
            notePictureBox = new PictureBox();
            SSLeftPic = new PictureBox();
            SSRightPic = new PictureBox();
            timer1 = new Timer();
            timer2 = new Timer();

            this.SuspendLayout();

            //notePictureBox
            this.notePictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.notePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.notePictureBox.Location = new System.Drawing.Point(13, 0);
            this.notePictureBox.Size = new System.Drawing.Size(774, 250);
            this.notePictureBox.TabStop = false;
            this.notePictureBox.MouseLeave += new System.EventHandler(this.notePictureBox_MouseLeave);
            this.notePictureBox.MouseDoubleClick += new MouseEventHandler(notePictureBox_MouseDoubleClick);
            this.notePictureBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notePictureBox_MouseClick);

            timer1.Tick += new System.EventHandler(this.timer1_Tick);

            // SSLeftPic
            this.SSLeftPic.Dock = System.Windows.Forms.DockStyle.Left;
            this.SSLeftPic.Image = global::CysaRia.Properties.Resources.SSLeftPic;
            this.SSLeftPic.Location = new System.Drawing.Point(0, 0);
            this.SSLeftPic.Size = new System.Drawing.Size(13, this.Height);
            this.SSLeftPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.SSLeftPic.TabStop = false;

            //SSRightPic
            this.SSRightPic.Dock = System.Windows.Forms.DockStyle.Right;
            this.SSRightPic.Image = global::CysaRia.Properties.Resources.SSRightPic;
            this.SSRightPic.Location = new System.Drawing.Point(787, 0);
            this.SSRightPic.Size = new System.Drawing.Size(13, this.Height);
            this.SSRightPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.SSRightPic.TabStop = false;

            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.notePictureBox);
            this.Controls.Add(this.SSRightPic);
            this.Controls.Add(this.SSLeftPic);
            this.DoubleBuffered = true;

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Derives all geometry from the current height and picture width. For height 250: topLine
        /// 19, bottomLine 223, interval 204/35 ≈ 5.83, Hights[1] 223 and Hights[2] 218. The hint
        /// area is 29 pixels wide and rightLine is the picture width minus 29. The side strips
        /// become height/20 and height/18 wide, 12 and 13 pixels here.
        /// </summary>
        private void IniFields()
        {
            SSLeftPic.Width = this.Height / 20;
            SSRightPic.Width = this.Height / 18;
            topLine = (short)(this.Height * topLineScale); bottomLine = (short)(this.Height * bottomLineScale);
            interval = (double)(bottomLine - topLine) / (double)(noteSum - 1);
            rightLine = (short)(notePictureBox.Width - (int)(interval * 5));
            for (int i = 1; i < Hights.Length; i++)
                Hights[i] = bottomLine - (int)((i - 1) * interval);

            hintNoteAreaWidth = (int)(interval * 5);
            // The hint is rebuilt at the new scale, 29 by 46 pixels in the example, with the
            // current accidental and hintNoteColor.
            hintNote = new Note(accidental, new Point(0, 0), hintNoteColor, new Size(hintNoteAreaWidth, (int)(interval * 8)));
            clefAreaWidth = (int)(interval * 12);
            // Keeps the control at least as wide as the clef area plus the hint area, 98 pixels in
            // the example. Growing Width here raises OnResize again before this call returns.
            if (this.Width < clefAreaWidth + hintNoteAreaWidth)
                this.Width = clefAreaWidth + hintNoteAreaWidth;
            // Re-applies the current mode, so a resize stops both timers and, in knowPracticeMode
            // and challengeMode, drops notes placed at the old scale.
            SFMode = sFMode;
        }

        /// <summary>
        /// Redraws the key signature in the clef area of the background. The area is first reset
        /// from backImage3. Sharp and flat glyphs are then cut from the embedded sprite sheet: the
        /// sharp from its left 22 pixels, the flat from the next 20. Each sign is drawn twice, at
        /// two steps 14 apart, and each following sign moves right by 0.9 of a glyph width, so the
        /// signs overlap slightly.
        /// </summary>
        private void drawClef()
        {
            // Glyphs are a seventh of the clef area wide and five gaps tall, so seven signs fit.
            // With an area of 69 and interval 5.83 that is 9 by 29, and the seventh sign ends near
            // 58.
            Size size = new Size(clefAreaWidth / 7, (int)(interval * 5));
            graphicsOnNotepicbox.DrawImage(backImage3, new Point(0, 0));
            Bitmap imgAccidental;
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("CysaRia.Pics.Accidental.png"))
            using (Image source = System.Drawing.Image.FromStream(stream))
                imgAccidental = new Bitmap(source);
            Bitmap fullSharp = imgAccidental.Clone(new Rectangle(0, 0, 22, 67), PixelFormat.Format64bppPArgb);
            Bitmap fullFlat = imgAccidental.Clone(new Rectangle(22, 0, 20, 67), PixelFormat.Format64bppPArgb);

            // Clef values 1 to 7 draw that many sharps, one more pair per value.
            if (ClefClass.Clef != 0 && (int)ClefClass.Clef <= 7)
            {
                if ((int)ClefClass.Clef >= 1)
                {
                    graphicsOnNotepicbox.DrawImage(fullSharp, 0, Hights[25] - size.Height / 2, size.Width, size.Height);
                    graphicsOnNotepicbox.DrawImage(fullSharp, 0, Hights[11] - size.Height / 2, size.Width, size.Height);
                }
                if ((int)ClefClass.Clef >= 2)
                {
                    graphicsOnNotepicbox.DrawImage(fullSharp, (float)(size.Width * 0.9), Hights[22] - size.Height / 2, size.Width, size.Height);
                    graphicsOnNotepicbox.DrawImage(fullSharp, (float)(size.Width * 0.9), Hights[8] - size.Height / 2, size.Width, size.Height);
                }
                if ((int)ClefClass.Clef >= 3)
                {
                    graphicsOnNotepicbox.DrawImage(fullSharp, (float)(size.Width * 0.9) * (2), Hights[26] - size.Height / 2, size.Width, size.Height);
                    graphicsOnNotepicbox.DrawImage(fullSharp, (float)(size.Width * 0.9) * (2), Hights[12] - size.Height / 2, size.Width, size.Height);
                }
                if ((int)ClefClass.Clef >= 4)
                {
                    graphicsOnNotepicbox.DrawImage(fullSharp, (float)(size.Width * 0.9) * (3), Hights[23] - size.Height / 2, size.Width, size.Height);
                    graphicsOnNotepicbox.DrawImage(fullSharp, (float)(size.Width * 0.9) * (3), Hights[9] - size.Height / 2, size.Width, size.Height);
                }
                if ((int)ClefClass.Clef >= 5)
                {
                    graphicsOnNotepicbox.DrawImage(fullSharp, (float)(size.Width * 0.9) * (4), Hights[20] - size.Height / 2, size.Width, size.Height);
                    graphicsOnNotepicbox.DrawImage(fullSharp, (float)(size.Width * 0.9) * (4), Hights[6] - size.Height / 2, size.Width, size.Height);
                }
                if ((int)ClefClass.Clef >= 6)
                {
                    graphicsOnNotepicbox.DrawImage(fullSharp, (float)(size.Width * 0.9) * (5), Hights[24] - size.Height / 2, size.Width, size.Height);
                    graphicsOnNotepicbox.DrawImage(fullSharp, (float)(size.Width * 0.9) * (5), Hights[10] - size.Height / 2, size.Width, size.Height);
                }
                if ((int)ClefClass.Clef >= 7)
                {
                    graphicsOnNotepicbox.DrawImage(fullSharp, (float)(size.Width * 0.9) * (6), Hights[21] - size.Height / 2, size.Width, size.Height);
                    graphicsOnNotepicbox.DrawImage(fullSharp, (float)(size.Width * 0.9) * (6), Hights[7] - size.Height / 2, size.Width, size.Height);
                }
            }
            else
            {
                // Values from 8 draw flats: one pair for 8 and one more per value, up to seven at
                // 14.
                if (Clef.Null != ClefClass.Clef)
                {
                    if ((int)ClefClass.Clef >= 8)
                    {
                        // A flat is placed with 0.68 of its height above the step's Y instead of
                        // the half used for sharps.
                        graphicsOnNotepicbox.DrawImage(fullFlat, 0, Hights[21] - (float)(size.Height * 0.68), size.Width, size.Height);
                        graphicsOnNotepicbox.DrawImage(fullFlat, 0, Hights[7] - (float)(size.Height * 0.68), size.Width, size.Height);
                    }
                    if ((int)ClefClass.Clef >= 9)
                    {
                        graphicsOnNotepicbox.DrawImage(fullFlat, (float)(size.Width * 0.9), Hights[24] - (float)(size.Height * 0.68), size.Width, size.Height);
                        graphicsOnNotepicbox.DrawImage(fullFlat, (float)(size.Width * 0.9), Hights[10] - (float)(size.Height * 0.68), size.Width, size.Height);
                    }
                    if ((int)ClefClass.Clef >= 10)
                    {
                        graphicsOnNotepicbox.DrawImage(fullFlat, (float)(size.Width * 0.9) * (2), Hights[20] - (float)(size.Height * 0.68), size.Width, size.Height);
                        graphicsOnNotepicbox.DrawImage(fullFlat, (float)(size.Width * 0.9) * (2), Hights[6] - (float)(size.Height * 0.68), size.Width, size.Height);
                    }
                    if ((int)ClefClass.Clef >= 11)
                    {
                        graphicsOnNotepicbox.DrawImage(fullFlat, (float)(size.Width * 0.9) * (3), Hights[23] - (float)(size.Height * 0.68), size.Width, size.Height);
                        graphicsOnNotepicbox.DrawImage(fullFlat, (float)(size.Width * 0.9) * (3), Hights[9] - (float)(size.Height * 0.68), size.Width, size.Height);
                    }
                    if ((int)ClefClass.Clef >= 12)
                    {
                        graphicsOnNotepicbox.DrawImage(fullFlat, (float)(size.Width * 0.9) * (4), Hights[19] - (float)(size.Height * 0.68), size.Width, size.Height);
                        graphicsOnNotepicbox.DrawImage(fullFlat, (float)(size.Width * 0.9) * (4), Hights[5] - (float)(size.Height * 0.68), size.Width, size.Height);
                    }
                    if ((int)ClefClass.Clef >= 13)
                    {
                        graphicsOnNotepicbox.DrawImage(fullFlat, (float)(size.Width * 0.9) * (5), Hights[22] - (float)(size.Height * 0.68), size.Width, size.Height);
                        graphicsOnNotepicbox.DrawImage(fullFlat, (float)(size.Width * 0.9) * (5), Hights[8] - (float)(size.Height * 0.68), size.Width, size.Height);
                    }
                    if ((int)ClefClass.Clef >= 14)
                    {
                        graphicsOnNotepicbox.DrawImage(fullFlat, (float)(size.Width * 0.9) * (6), Hights[18] - (float)(size.Height * 0.68), size.Width, size.Height);
                        graphicsOnNotepicbox.DrawImage(fullFlat, (float)(size.Width * 0.9) * (6), Hights[4] - (float)(size.Height * 0.68), size.Width, size.Height);
                    }
                }
            }
            imgAccidental.Dispose();
            fullSharp.Dispose();
            fullFlat.Dispose();

            notePictureBox.Refresh();
        }

        /// <summary>
        /// Invalidates only the strip right of rightLine, so the background hint reaches the screen
        /// without repainting the notes area.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)// For Show Hint Note
        {
            notePictureBox.Invalidate(new Rectangle(rightLine, 0, notePictureBox.Width - rightLine, notePictureBox.Height));
        }

        /// <summary>
        /// Scrolls the note layer by copying it pixelSize pixels to the left into a new bitmap and
        /// disposing the old one. With PixelSize 3, the layer moves 3 pixels every Speed
        /// milliseconds.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            Bitmap bm = new Bitmap(notePictureBox.Width, notePictureBox.Height);
            Graphics g = Graphics.FromImage(bm);
            g.DrawImage(notePictureBox.Image, new Point(-pixelSize, 0));
            g.Dispose();
            Image old = notePictureBox.Image;
            notePictureBox.Image = bm;
            old.Dispose();
            lastNoteX -= pixelSize;
            // Scrolling stops once the latest note has moved more than a hint width past the left
            // edge.
            if (lastNoteX < -hintNote.Size.Width)
                timer2.Enabled = false;
            // In knowPracticeMode and challengeMode the note list moves with the pixels. Scrolling
            // pauses when any note reaches half a hint width from the left edge, until TestNote
            // answers it.
            if (this.SFMode == Modes.knowPracticeMode || this.SFMode == Modes.challengeMode)
                foreach (Note n in notes)
                {
                    n.MidLocation = new Point(n.MidLocation.X - this.PixelSize, n.MidLocation.Y);
                    if (n.MidLocation.X <= hintNote.Size.Width / 2)
                        timer2.Enabled = false;
                }
        }

        /// <summary>
        /// A fast second click arrives as MouseDoubleClick, so it is forwarded to count as one more
        /// click.
        /// </summary>
        private void notePictureBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.notePictureBox_MouseClick(sender, e);
        }

        private void notePictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks place notes only in rememberMode; the other modes ignore them.
            if (this.SFMode != Modes.rememberMode)
                return;

            // With hints on, a right click cycles the accidental Null, Sharp, Flat and back, then
            // redraws the hint at the hovered step. Natural is not in the cycle and stays as it
            // is.
            if (e.Button == MouseButtons.Right && ifHint)
            {
                switch (accidental)
                {
                    case Accidental.Null:
                        accidental = Accidental.Sharp;
                        break;
                    case Accidental.Sharp:
                        accidental = Accidental.Flat;
                        break;
                    case Accidental.Flat:
                        accidental = Accidental.Null;
                        break;
                }
                Accidental a = changeNoteAccidentalForClef(lastPitch);
                this.ShowHintNote(lastPitch, a);
                if (EventShowHintNote != null)
                    EventShowHintNote(lastPitch, a);
            }
            else if (ifHint)
            {
                // Any other button with hints on builds at the hovered step, so the click uses the
                // step the hint shows rather than the click's own Y.
                Accidental a = changeNoteAccidentalForClef(lastPitch);
                this.BuildTestNote(lastPitch, a);
                if (EventBuildTestNote != null)
                {
                    EventBuildTestNote(lastPitch, a);
                }
            }
            else
            {
                // Without hints, the step is the click's height above bottomLine in gaps,
                // truncated. With interval 5.83, a click 10 pixels above bottomLine gives 10/5.83
                // + 1 ≈ 2.7, which is step 2. Unlike MouseMove, there is no half-gap offset.
                double m = (double)(bottomLine - e.Y) / interval + 1;
                byte pitch = (byte)m;
                if ((byte)lastPitch != pitch && pitch <= noteSum && 1 <= pitch)
                {
                    Accidental a = changeNoteAccidentalForClef((StaffPitch)pitch);
                    this.BuildTestNote((StaffPitch)pitch, a);
                    if (EventBuildTestNote != null)
                    {
                        EventBuildTestNote((StaffPitch)pitch, a);
                    }
                }

            }
        }

        private void notePictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            // The half-gap offset rounds to the nearest step. With bottomLine 223 and interval
            // 5.83, Y 223 gives 1.5 and step 1, and Y 220 gives about 2.01 and step 2.
            double m = (double)(bottomLine - (e.Y - interval / 2)) / interval + 1;
            byte pitch = (byte)m;
            StaffPitch staffPitch = (StaffPitch)pitch;
            // The hint is redrawn and the event raised only when the step changes, not on every
            // pixel of movement.
            if (lastPitch != staffPitch && pitch <= noteSum && 1 <= pitch)
            {
                Accidental a = changeNoteAccidentalForClef(staffPitch);
                this.ShowHintNote(staffPitch, a);
                if (EventShowHintNote != null)
                    EventShowHintNote(staffPitch, a);
                lastPitch = staffPitch;
            }
        }

        /// <summary>
        /// The control is hidden while geometry, background and signature are rebuilt. The order
        /// matters: IniFields sets rightLine and clefAreaWidth for paintBackImage, which creates
        /// the graphics and backImage3 that drawClef uses. paintBackImage also replaces Image with
        /// a blank bitmap, so drawn notes are lost.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            this.Visible = false;
            base.OnResize(e);
            this.IniFields();
            this.paintBackImage();
            this.drawClef();
            this.Visible = true;
        }

        /// <summary>
        /// Rebuilds the background layer and a blank note layer at the picture box size. An
        /// embedded staff picture is scaled to a tile height/15 wide and full height, then repeated
        /// across with a TextureBrush; at height 250 the tile is 16 by 250. Heights up to 250 take
        /// the second image set, and larger heights take the first.
        /// </summary>
        private void paintBackImage()
        {
            int w = notePictureBox.Width; int h = notePictureBox.Height;
            // What the last call made is released before it is replaced.
            if (graphicsOnNotepicbox != null)
            {
                graphicsOnNotepicbox.Dispose();
                backImage.Dispose(); backImage2.Dispose(); backImage3.Dispose();
                notePictureBox.Image.Dispose(); SSRightPic.Image.Dispose(); SSLeftPic.Image.Dispose();
            }
            backImage = new Bitmap(w, h);
            notePictureBox.Image = new Bitmap(w, h);
            notePictureBox.BackgroundImage = backImage;
            graphicsOnNotepicbox = Graphics.FromImage(backImage);
            Bitmap staffPicture = null;
            if (h <= 250)
            {
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("CysaRia.Pics.SSMidPic2.png"))
                using (Image source = Image.FromStream(stream))
                    staffPicture = new Bitmap(source);
                SSRightPic.Image = Properties.Resources.SSRightPic2;
                SSLeftPic.Image = Properties.Resources.SSLeftPic2;
            }
            else
            {
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("CysaRia.Pics.SSMidPic.png"))
                using (Image source = Image.FromStream(stream))
                    staffPicture = new Bitmap(source);
                SSRightPic.Image = Properties.Resources.SSRightPic;
                SSLeftPic.Image = Properties.Resources.SSLeftPic;
            }
            Bitmap scaled = new Bitmap(staffPicture, h / 15, h);
            TextureBrush brush = new TextureBrush(scaled);
            graphicsOnNotepicbox.FillRectangle(brush, 0, 0, w, h);
            brush.Dispose(); scaled.Dispose(); staffPicture.Dispose();
            // The strip copies are taken right after tiling, so they hold bare staff with no hint
            // or signature. HideHintNote, ShowHintNote and drawClef draw them back to erase.
            backImage2 = backImage.Clone(new Rectangle(rightLine, 0, notePictureBox.Width - rightLine, notePictureBox.Height), PixelFormat.Format64bppPArgb);
            backImage3 = backImage.Clone(new Rectangle(0, 0, clefAreaWidth, notePictureBox.Height), PixelFormat.Format64bppPArgb);

            notePictureBox.Refresh();
        }

        /// <summary>
        /// With hints on, leaving the box hides the hint, stops its repaint timer and tells
        /// listeners, with Null, Null, that no step is hovered.
        /// </summary>
        private void notePictureBox_MouseLeave(object sender, EventArgs e)
        {
            if (ifHint)
            {
                HideHintNote();
                timer1.Enabled = false;
                if (EventShowHintNote != null)
                    EventShowHintNote(StaffPitch.Null, Accidental.Null);
            }
        }

        #endregion


        #region Delegate
        /// <summary>
        /// Signature shared by both events: a step and its accidental.
        /// </summary>
        public delegate void DelegateShowHintNote(StaffPitch staffPitch, Accidental accidental);
        public delegate void DelegateBuildTestNote(StaffPitch staffPitch, Accidental accidental);

        #endregion
    }
}
