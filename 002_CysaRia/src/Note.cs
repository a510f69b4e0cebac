using System.Drawing;
using System.Drawing.Drawing2D;

namespace CysaRia
{
    /// <summary>
    /// 一个音符: 占据 MidLocation.X 到 MidLocation.X + Size.Width 的一条竖带(StaffScreen 按这条带重绘),
    /// 符头竖直居中于 MidLocation.Y, 变音记号画在符头前面.
    /// </summary>
    public class Note
    {
        private StaffPitch staffPitch;
        private Accidental accidental;
        private Point midLocation;
        private Color color;
        private Size size;

        public Note(Accidental accidental, Point midLocation, Color color, Size size)
        {
            this.accidental = accidental;
            this.midLocation = midLocation;
            this.color = color;
            this.size = size;
        }

        public StaffPitch StaffPitch
        {
            get { return staffPitch; }
            set { staffPitch = value; }
        }

        public Accidental Accidental
        {
            get { return accidental; }
            set { accidental = value; }
        }

        public Point MidLocation
        {
            get { return midLocation; }
            set { midLocation = value; }
        }

        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        public Size Size
        {
            get { return size; }
            set { size = value; }
        }

        /// <summary>
        /// 画到位图上: 符头高为两个音级(Size.Height 的四分之一), 宽为 Size.Width 的一半, 符干向上.
        /// </summary>
        public void Draw(Bitmap bitmap)
        {
            float headW = size.Width / 2f, headH = size.Height / 4f;
            float headX = midLocation.X + size.Width - headW - 2, y = midLocation.Y;
            using (Graphics g = Graphics.FromImage(bitmap))
            using (SolidBrush brush = new SolidBrush(color))
            using (Pen pen = new Pen(color, 1.5f))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.FillEllipse(brush, headX, y - headH / 2, headW, headH);
                g.DrawLine(pen, headX + headW - 1, y, headX + headW - 1, y - size.Height * 3 / 4f);

                // 记号画在符头左边的区域里
                float w = size.Width - headW - 4, x = midLocation.X + 1, h = headH;
                switch (accidental)
                {
                    case Accidental.Sharp:
                        g.DrawLine(pen, x + w / 3, y - h, x + w / 3, y + h);
                        g.DrawLine(pen, x + w * 2 / 3, y - h, x + w * 2 / 3, y + h);
                        g.DrawLine(pen, x, y - h / 3, x + w, y - h * 2 / 3);
                        g.DrawLine(pen, x, y + h * 2 / 3, x + w, y + h / 3);
                        break;
                    case Accidental.Flat:
                        g.DrawLine(pen, x + w / 4, y - h * 1.5f, x + w / 4, y + h / 2);
                        g.DrawBezier(pen, x + w / 4, y + h / 2, x + w, y, x + w, y - h / 2, x + w / 4, y - h / 6);
                        break;
                    case Accidental.Natural:
                        g.DrawLine(pen, x + w / 4, y - h * 1.2f, x + w / 4, y + h / 2);
                        g.DrawLine(pen, x + w * 3 / 4, y - h / 2, x + w * 3 / 4, y + h * 1.2f);
                        g.DrawLine(pen, x + w / 4, y - h / 3, x + w * 3 / 4, y - h / 2);
                        g.DrawLine(pen, x + w / 4, y + h / 2, x + w * 3 / 4, y + h / 3);
                        break;
                }
            }
        }
    }
}
