/*
 * Draws a face centred in the client area whose pupils follow the mouse and whose eyes close while
 * a mouse button is held. The mouse handlers store the cursor position and button state in fields
 * shared with onPaint, then call Invalidate. Each repaint rebuilds the whole picture from those
 * fields and the current client size. The caption, head, eyes, pupils, lids and mouth are drawn in
 * that order, so later shapes cover earlier ones.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Lab02
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Maps the cursor to an offset in ±half of maxShift, zero when it is at the centre of the
        /// client area; e.g. width 394, X 394, max 10 gives +5.
        /// </summary>
        private SizeF CalculatePupilShift(SizeF maxShift, Size clientSize)
        {
            float clientWidth = clientSize.Width;
            float clientHeight = clientSize.Height;
            // Reading the sizes into floats before dividing keeps this from being integer division.
            float xShift = (float)((mouseX / clientWidth - .5) * maxShift.Width);
            float yShift = (float)((mouseY / clientHeight - .5) * maxShift.Height);
            return new SizeF(xShift, yShift);
        }

        private void onPaint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Միացնել հարթ գծագծման ռեժիմը
            g.SmoothingMode = SmoothingMode.AntiAlias;

            int cw = ClientSize.Width;
            int ch = ClientSize.Height;

            // Moves the origin so the head box (0,0)-(mW,mH) is centred, using integer division.
            // For example, a 394×251 client with mW = mH = 160 translates by (117, 45).
            g.TranslateTransform(cw / 2 - mW / 2, ch / 2 - mH / 2);

            // Նկարել վերնագիրը
            const string caption = "Պարզագույն գրաֆիկական պատկերներ";
            Font f = new Font("Arial", 12f, FontStyle.Italic);
            SizeF textSize = g.MeasureString(caption, f);
            // Centres the caption horizontally over the head and places it 30 px above the top of
            // the head box.
            g.DrawString(caption, f, Brushes.Brown, mW / 2 - textSize.Width / 2, -30f);
            f.Dispose();

            // Նկարել գլուխը
            Brush headFillBrush = new SolidBrush(Color.FromArgb(243, 236, 46));
            Pen headStroke = new Pen(Color.FromArgb(237, 224, 14), 3);
            g.FillEllipse(headFillBrush, new Rectangle(0, 0, mW, mH));
            g.DrawEllipse(headStroke, new Rectangle(0, 0, mW, mH));
            headFillBrush.Dispose();
            headStroke.Dispose();

            const int eyeSize = 42;
            const int pupilSize = 12;
            SizeF eyeBallShift;

            Brush eyeFillBrush = new SolidBrush(ColorTranslator.FromHtml("#91EEFF"));
            Pen eyeStroke = new Pen(ColorTranslator.FromHtml("#c1bf99"), 2);


            // Նկարել 1-ին աչքը
            //----------------------------------------------------//
            int x0 = mW / 2 - eyeSize + 15;
            // The first eye's centre is (53, 55) in head coordinates, and a 30×30 circle is drawn
            // around it.
            int y0 = mH / 4 + 15;
            g.FillEllipse(eyeFillBrush, x0 - 15, y0 - 15, 30, 30);
            g.DrawEllipse(eyeStroke, x0 - 15, y0 - 15, 30, 30);

            // Բիբի դիրքի հարթումը
            SizeF maximumShift1 = new SizeF(10, 10);
            // With a maximum of (10, 10), the pupil moves at most ±5 px on each axis.
            eyeBallShift = CalculatePupilShift(maximumShift1, ClientSize);

            // The int cast truncates toward zero, so a shift of 4.7 becomes 4 and a shift of -4.7
            // becomes -4.
            Rectangle pupilRect = new Rectangle(x0 - pupilSize / 2 + (int)eyeBallShift.Width, y0 - pupilSize / 2 + (int)eyeBallShift.Height,
                                                pupilSize, pupilSize);
            g.FillEllipse(Brushes.White, pupilRect);
            g.DrawEllipse(Pens.Black, pupilRect);

            if (bLeftEyeClosed)
            {
                // GDI+ measures angles clockwise from the +X axis, so a pie from 170° sweeping
                // 200° passes through 270° and covers the top of the eye. It is drawn after the
                // pupil so the lid hides it.
                g.FillPie(Brushes.DarkGray, x0 - 15, y0 - 15, 30, 30, 170, 200);
            }
            //----------------------------------------------------//


            // Նկարել երկրորդ աչքը
            //----------------------------------------------------//
            x0 = mW / 2 + 12 + 15;
            // The second eye's centre is (107, 54), and it is a taller 30×36 ellipse.
            y0 = mH / 4 - 4 + 18;
            g.FillEllipse(eyeFillBrush, x0 - 15, y0 - 18, 30, 36);
            g.DrawEllipse(eyeStroke, x0 - 15, y0 - 18, 30, 36);

            // Բիբի դիրքի հարթությունը
            SizeF maximumShift2 = new SizeF(10, 14);
            // The larger vertical limit gives ±7 px vertically, to match the taller eye.
            eyeBallShift = CalculatePupilShift(maximumShift2, ClientSize);

            pupilRect = new Rectangle(x0 - pupilSize / 2 + (int)eyeBallShift.Width, y0 - pupilSize / 2 + (int)eyeBallShift.Height,
                                      pupilSize, pupilSize);
            g.FillEllipse(Brushes.White, pupilRect);
            g.DrawEllipse(Pens.Black, pupilRect);

            if (bRightEyeClosed)
            {
                g.FillPie(Brushes.DarkGray, x0 - 15, y0 - 18, 30, 36, 170, 200);
            }
            //----------------------------------------------------//

            eyeFillBrush.Dispose();
            // Only the brushes and pens created in this method are disposed; the stock Brushes and
            // Pens members are left alone.
            eyeStroke.Dispose();

            // Նկարել ժպիտը
            g.FillPie(Brushes.BurlyWood, new Rectangle(mW / 4, mH / 2 + 10 , mW / 2, 40), 0, 180);
            // The teeth are placed horizontally with mH, so they line up under the mouth only
            // while mW equals mH.
            g.FillRectangle(Brushes.White, new Rectangle(mH / 2 - 10, mH / 2 + 30, 8, 12));

            g.FillPolygon(Brushes.FloralWhite, new Point[] {
                new Point(mH / 2 + 10, mH / 2 + 30),
                new Point(mH / 2 + 13, mH / 2 + 42),
                new Point(mH / 2 + 20, mH / 2 + 38),
                new Point(mH / 2 + 18, mH / 2 + 30),
                new Point(mH / 2 + 10, mH / 2 + 30)
            });

            // The mouth outline is drawn last so it sits over the teeth.
            g.DrawPie(Pens.Brown, new Rectangle(mW / 4, mH / 2 + 10, mW / 2, 40), 0, 180);
            
        }

        private void onResize(object sender, EventArgs e)
        {
            // The layout depends on ClientSize, so every resize needs a full repaint.
            Invalidate();
        }

        private void onMouseMove(object sender, MouseEventArgs e)
        {
            mouseX = e.X;
            mouseY = e.Y;
            // Every mouse move triggers a repaint; DoubleBuffered, set in InitializeComponent,
            // keeps this from flickering.
            Invalidate();
        }

        private void onMouseDown(object sender, MouseEventArgs e)
        {
            // Each button sets only its own flag, and any other button is ignored.
            if (e.Button == MouseButtons.Left)
            {
                bLeftEyeClosed = true;
                Invalidate();
            }

            if (e.Button == MouseButtons.Right)
            {
                bRightEyeClosed = true;
                Invalidate();
            }
        }

        private void onMouseUp(object sender, MouseEventArgs e)
        {
            // A release clears only the matching flag, so when both buttons are held, releasing
            // one leaves the other eye closed.
            if (e.Button == MouseButtons.Left)
            {
                bLeftEyeClosed = false;
                Invalidate();
            }

            if (e.Button == MouseButtons.Right)
            {
                bRightEyeClosed = false;
                Invalidate();
            }
        }
    }
}
