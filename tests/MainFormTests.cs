/*
 * Tests drive a MainForm subclass through its protected event raisers, render it into a bitmap and
 * sample single pixels. The tests check that the head is centred on the client area, that pupils
 * shift toward the cursor, and that each mouse button closes one eye while held. Eye points are
 * given in the 160×160 head box and mapped to client coordinates by InClient. Each fact creates
 * and disposes its own form, so no pressed button or cursor position carries into another fact.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Lab02.Tests
{
    public class MainFormTests
    {
        // Raises the form's own events, so the handlers run as InitializeComponent wires them.
        class TestForm : MainForm
        {
            public void MoveMouse(int x, int y)
            {
                // No button, zero clicks and zero delta, so only the position reaches the handler.
                OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
            }

            public void Press(MouseButtons button)
            {
                // Coordinates stay at zero; press and release carry only which button changed.
                OnMouseDown(new MouseEventArgs(button, 1, 0, 0, 0));
            }

            public void Release(MouseButtons button)
            {
                OnMouseUp(new MouseEventArgs(button, 1, 0, 0, 0));
            }

            public void ResizeTo(int width, int height)
            {
                ClientSize = new Size(width, height);
                // OnResize is called directly so the handler runs once the new client size is in
                // place.
                OnResize(System.EventArgs.Empty);
            }

            public Bitmap Draw()
            {
                return Draw(new Rectangle(Point.Empty, ClientSize));
            }

            public Bitmap Draw(Rectangle clip)
            {
                // The bitmap always spans the whole client area, even for a smaller clip, so
                // bitmap pixels and client coordinates coincide.
                Bitmap bitmap = new Bitmap(ClientSize.Width, ClientSize.Height);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    // Clearing to BackColor stands in for background erasing, since
                    // OnPaintBackground is not raised.
                    g.Clear(BackColor);
                    // The clip reaches the handler only as ClipRectangle and the Graphics is not
                    // clipped, so drawing outside it still lands in the bitmap.
                    OnPaint(new PaintEventArgs(g, clip));
                }
                return bitmap;
            }
        }

        static readonly Color Head = Color.FromArgb(243, 236, 46);

        // The eyes' centres in the 160×160 head box, which is centred in the client area.
        static readonly Point LeftEye = new Point(53, 55);
        static readonly Point RightEye = new Point(107, 54);

        static Point Centre(Form form)
        {
            return new Point(form.ClientSize.Width / 2, form.ClientSize.Height / 2);
        }

        static Point InClient(Form form, Point inHead)
        {
            // For a 600×400 client the box's top-left is (220,120), so LeftEye maps to (273,175).
            return new Point(Centre(form).X - 80 + inHead.X, Centre(form).Y - 80 + inHead.Y);
        }

        static bool Is(Bitmap bitmap, int x, int y, Color color)
        {
            // Comparing ARGB values matters because Color equality also compares names, so
            // Color.White would not equal an identical pixel read back.
            return bitmap.GetPixel(x, y).ToArgb() == color.ToArgb();
        }

        static void AssertHeadAround(Bitmap bitmap, Point centre)
        {
            int cx = centre.X;
            int cy = centre.Y;
            Assert.True(Is(bitmap, cx, cy, Head), "centre");
            // Points 60 pixels out stay inside the 160-wide box.
            Assert.True(Is(bitmap, cx - 60, cy, Head), "left");
            Assert.True(Is(bitmap, cx + 60, cy, Head), "right");
            Assert.True(Is(bitmap, cx, cy - 60, Head), "top");
        }

        static void AssertPupil(Form form, Bitmap bitmap, Point eye, int dx, int dy)
        {
            Point centre = InClient(form, eye);
            // With the cursor at (0,0), dx and dy are -1, so the pixel 4 up-left must be white and
            // the one 4 down-right must not.
            Assert.True(Is(bitmap, centre.X + 4 * dx, centre.Y + 4 * dy, Color.White));
            Assert.False(Is(bitmap, centre.X - 4 * dx, centre.Y - 4 * dy, Color.White));
        }

        static bool Lid(Form form, Bitmap bitmap, Point eye)
        {
            Point centre = InClient(form, eye);
            // A closed lid is detected by dark gray 8 pixels above the eye centre.
            return Is(bitmap, centre.X, centre.Y - 8, Color.DarkGray);
        }

        // While the button is held only its eye is closed; released, that eye is open again.
        static void AssertClosesOnly(TestForm form, MouseButtons button, Point eye, Point otherEye)
        {
            form.Press(button);
            Bitmap bitmap = form.Draw();
            Assert.True(Lid(form, bitmap, eye));
            Assert.False(Lid(form, bitmap, otherEye));
            form.Release(button);
            Assert.False(Lid(form, form.Draw(), eye));
        }

        [Fact]
        public void StartDrawsTheHeadAroundTheClientCentre()
        {
            using (TestForm form = new TestForm())
            {
                AssertHeadAround(form.Draw(), Centre(form));
            }
        }

        [Fact]
        public void PupilsFollowTheCursor()
        {
            using (TestForm form = new TestForm())
            {
                // Client corners put the cursor up-left, then down-right, of both eyes.
                form.MoveMouse(0, 0);
                Bitmap bitmap = form.Draw();
                AssertPupil(form, bitmap, LeftEye, -1, -1);
                AssertPupil(form, bitmap, RightEye, -1, -1);

                form.MoveMouse(form.ClientSize.Width - 1, form.ClientSize.Height - 1);
                bitmap = form.Draw();
                AssertPupil(form, bitmap, LeftEye, 1, 1);
                AssertPupil(form, bitmap, RightEye, 1, 1);
            }
        }

        [Fact]
        public void EachButtonClosesItsEyeWhileHeld()
        {
            using (TestForm form = new TestForm())
            {
                AssertClosesOnly(form, MouseButtons.Left, LeftEye, RightEye);
                AssertClosesOnly(form, MouseButtons.Right, RightEye, LeftEye);

                // The middle button closes neither eye.
                form.Press(MouseButtons.Middle);
                Bitmap bitmap = form.Draw();
                Assert.False(Lid(form, bitmap, LeftEye));
                Assert.False(Lid(form, bitmap, RightEye));
            }
        }

        [Fact]
        public void ResizeKeepsTheHeadCentred()
        {
            using (TestForm form = new TestForm())
            {
                // The expected centre (300,200) is written out rather than taken from Centre.
                form.ResizeTo(600, 400);
                AssertHeadAround(form.Draw(), new Point(300, 200));
            }
        }

        [Fact]
        public void PartialRepaintStillCentresOnTheClient()
        {
            using (TestForm form = new TestForm())
            {
                // The clip covers only the quarter from the origin to the client centre, yet the
                // head must still be centred on the full client area.
                AssertHeadAround(form.Draw(new Rectangle(Point.Empty, new Size(Centre(form)))), Centre(form));
            }
        }
    }
}
