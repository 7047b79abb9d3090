using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Turtle.Tests
{
    /// <summary>
    /// Testy úloh hlavního okna: načtení a vykreslení souboru.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// Zapíše skript do dočasného souboru a spustí ho tak, jak to dělá tlačítko "Načíst".
        /// </summary>
        /// <param name="form">Hlavní okno.</param>
        /// <param name="script">Text skriptu.</param>
        /// <param name="stepCount">Počet povolených tahů.</param>
        internal static void Run(MainForm form, string script, int stepCount)
        {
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
        internal static Color Pixel(MainForm form, int x, int y)
        {
            return ((Bitmap)form.Canvas.Image).GetPixel(x, y);
        }

        [Fact]
        public void LoadDrawsLineUpThenRightAndShowsIt()
        {
            using (MainForm form = new MainForm())
            {
                Run(form, "pen(1) forward(100) right(90) forward(100)", 0);

                Assert.Equal(Color.Black.ToArgb(), Pixel(form, 350, 300).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), Pixel(form, 400, 250).ToArgb());
                Assert.Equal(Color.White.ToArgb(), Pixel(form, 400, 300).ToArgb());
                Assert.Equal(new Point(450, 250), form.Canvas.Position);

                PictureBox pictureBox = (PictureBox)typeof(MainForm)
                    .GetField("pictureBox1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                Assert.Same(form.Canvas.Image, pictureBox.Image);
            }
        }
    }
}
