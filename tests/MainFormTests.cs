/*
 * Drives MainForm the way its buttons do, calling its private Run and Save methods through
 * reflection, then checks the canvas position, its pixels and the saved files. Run is given a
 * temporary script file and a step limit, where 0 leaves every forward allowed. Each Run builds a
 * new canvas starting from (350, 350), so a second script on the same form starts over rather than
 * continuing the first.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Turtle.Tests
{
    /// <summary>
    /// Testy úloh hlavního okna (načtení, limit tahů, uložení) a pravidel čtení souboru.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// Zapíše skript do dočasného souboru a spustí ho tak, jak to dělá tlačítko "Načíst".
        /// </summary>
        /// <param name="form">Hlavní okno.</param>
        /// <param name="script">Text skriptu.</param>
        /// <param name="stepCount">Počet povolených tahů.</param>
        private static void Run(MainForm form, string script, int stepCount)
        {
            // The script goes through a real file because Run takes a path. The finally block
            // deletes the file even when the invoked method throws, which Invoke reports as a
            // TargetInvocationException.
            string path = Path.GetTempFileName();
            File.WriteAllText(path, script);
            try
            {
                typeof(MainForm).GetMethod("Run", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { path, stepCount });
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Vrátí barvu bodu na plátně okna.
        /// </summary>
        private static Color Pixel(MainForm form, int x, int y)
        {
            return ((Bitmap)form.Canvas.Image).GetPixel(x, y);
        }

        [Fact]
        public void LoadDrawsLineUpThenRightAndShowsIt()
        {
            using (MainForm form = new MainForm())
            {
                // Up 100 from (350, 350) reaches (350, 250), the right turn faces angle 90, and
                // the second line ends at (450, 250). The points (350, 300) and (400, 250) are
                // midpoints of the two lines, and (400, 300) lies off both.
                Run(form, "pen(1) forward(100) right(90) forward(100)", 0);

                Assert.Equal(Color.Black.ToArgb(), Pixel(form, 350, 300).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), Pixel(form, 400, 250).ToArgb());
                Assert.Equal(Color.White.ToArgb(), Pixel(form, 400, 300).ToArgb());
                Assert.Equal(new Point(450, 250), form.Canvas.Position);

                PictureBox pictureBox = (PictureBox)typeof(MainForm)
                    .GetField("pictureBox1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                // The picture box shows the canvas bitmap instance itself.
                Assert.Same(form.Canvas.Image, pictureBox.Image);

                // Další načtení uvolní předchozí plátno.
                Canvas first = form.Canvas;
                Run(form, "pen(1) forward(10)", 0);
                // A disposed GDI+ image throws ArgumentException when a property is read, which is
                // how the test detects the release.
                Assert.Throws<ArgumentException>(() => first.Image.Width);
            }
        }

        [Fact]
        public void MoveLimitStopsEveryLaterForward()
        {
            const string script = "pen(1) forward(10) forward(10) pen(0) forward(10) pen(1) forward(10)";

            using (MainForm form = new MainForm())
            {
                // With a limit of 2, the two drawn moves reach (350, 330). The pen-up forward and
                // the last drawn forward are both refused, so nothing appears above y 330.
                Run(form, script, 2);
                Assert.Equal(new Point(350, 330), form.Canvas.Position);
                Assert.Equal(Color.Black.ToArgb(), Pixel(form, 350, 335).ToArgb());
                Assert.Equal(Color.White.ToArgb(), Pixel(form, 350, 315).ToArgb());

                // With no limit, 350 to 330 is drawn, the pen-up move from 330 to 320 leaves pixel
                // 325 white, and 320 to 310 is drawn, so pixel 315 is black.
                Run(form, script, 0);
                Assert.Equal(new Point(350, 310), form.Canvas.Position);
                Assert.Equal(Color.White.ToArgb(), Pixel(form, 350, 325).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), Pixel(form, 350, 315).ToArgb());
            }
        }

        [Fact]
        public void SaveWritesTheDrawnPicture()
        {
            string path = Path.GetTempFileName();
            try
            {
                using (MainForm form = new MainForm())
                {
                    Run(form, "pen(1) forward(100)", 0);
                    MethodInfo save = typeof(MainForm).GetMethod("Save", BindingFlags.Instance | BindingFlags.NonPublic);
                    save.Invoke(form, new object[] { path });
                    save.Invoke(form, new object[] { path + ".gif" });
                    save.Invoke(form, new object[] { path + ".bmp" });
                }

                // Formát se řídí příponou souboru.
                using (Image gif = Image.FromFile(path + ".gif"))
                using (Image bmp = Image.FromFile(path + ".bmp"))
                {
                    Assert.Equal(ImageFormat.Gif.Guid, gif.RawFormat.Guid);
                    Assert.Equal(ImageFormat.Bmp.Guid, bmp.RawFormat.Guid);
                }

                using (Bitmap saved = new Bitmap(path))
                {
                    // The saved picture keeps the 700 by 700 canvas size. (350, 300) lies on the
                    // 100-long line up from the centre, and (300, 300) lies beside it.
                    Assert.Equal(new Size(700, 700), saved.Size);
                    Assert.Equal(Color.Black.ToArgb(), saved.GetPixel(350, 300).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), saved.GetPixel(300, 300).ToArgb());
                }
            }
            finally
            {
                // The using blocks above have already closed the images, since Image.FromFile and
                // Bitmap keep their files open until disposed.
                File.Delete(path);
                File.Delete(path + ".gif");
                File.Delete(path + ".bmp");
            }
        }

        [Fact]
        public void ParserReadsOnlyLowercaseWordsAndLeadingMinus()
        {
            using (MainForm form = new MainForm())
            {
                // "Forward" je slovo "orward" a "Xright" slovo "right".
                Run(form, "pen(1) Forward(100) Xright(90) forward(10)", 0);
                // Only right(90) and the final forward(10) act, so the turtle ends 10 to the right
                // of the start.
                Assert.Equal(new Point(360, 350), form.Canvas.Position);

                // "5-3" je 5 a potom -3.
                Run(form, "pen(1) forward(5-3)", 0);
                // Forward uses only the 5, so the turtle ends 5 up, at (350, 345).
                Assert.Equal(new Point(350, 345), form.Canvas.Position);
            }
        }

        [Fact]
        public void CommandTakesFirstNumberUnlessRightBracketComesFirst()
        {
            using (MainForm form = new MainForm())
            {
                // The leading 7 and the stray brackets move nothing. pen() meets its right bracket
                // before any number, so the pen stays down from pen(1). Forward still gets the 10
                // past the word "by" and the doubled bracket, drawing from (350, 350) to (350,
                // 340).
                Run(form, "7 ) ( pen(1) pen() forward by (( 10)", 0);
                Assert.Equal(new Point(350, 340), form.Canvas.Position);
                Assert.Equal(Color.Black.ToArgb(), Pixel(form, 350, 345).ToArgb());
            }
        }
    }
}
