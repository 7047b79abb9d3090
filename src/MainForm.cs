using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Turtle
{
    public partial class MainForm : Form
    {
        private Canvas canvas;

        public Canvas Canvas
        {
            get { return canvas; }
            private set { canvas = value; }
        }


        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Vybere a načte soubor pro spuštění.
        /// </summary>
        /// <param name="sender">Tlačítko pro výběr souboru.</param>
        /// <param name="e">Volné argumenty události.</param>
        private void button1_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The box's minimum is zero and its maximum is int.MaxValue, so converting its
                    // decimal value always fits an int. Zero means drawn moves are not limited.
                    Run(fileDialog.FileName, Convert.ToInt32(stepCountBox.Value));
                }
            }
        }

        /// <summary>
        /// Vybere a uloží spuštěný fraktál do zvoleného souboru.
        /// </summary>
        /// <param name="sender">Tlačítko pro výběr souboru.</param>
        /// <param name="e">Volné argumenty události.</param>
        private void button2_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog fileDialog = new SaveFileDialog())
            {
                fileDialog.DefaultExt = "png";
                fileDialog.Filter = "Obrázek PNG|*.png|Obrázek GIF|*.gif|Obrázek BMP|*.bmp|Všechny soubory (*.*)|*.*";

                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    Save(fileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// Spustí fraktál ze zvoleného souboru.
        /// </summary>
        /// <param name="path">Cesta k souboru.</param>
        /// <param name="stepCount">Počet povolených tahů v rámci spuštění.</param>
        private void Run(string path, int stepCount)
        {
            // Each run starts from a fresh canvas, so the turtle is back at the centre, facing up,
            // with the pen raised and no moves counted.
            Canvas previous = this.Canvas;
            this.Canvas = new Canvas();
            this.Canvas.MaxStepCount = stepCount;

            using (Parser parser = new Parser(path))
            {
                Token token;
                // At this level only word tokens start a command; stray numbers and brackets are
                // skipped.
                while ((token = parser.FetchToken()) != null)
                {
                    switch (token.Type)
                    {
                        case TokenType.String:
                            string commandName = token.Text;

                            // A command takes the first number after its name, and words or left
                            // brackets in between are passed over. A right bracket before any
                            // number ends the command without executing it. Example: "forward(50)"
                            // runs forward with 50, while "pen()" does nothing.
                            while ((token = parser.FetchToken()) != null)
                            {
                                if (token.Type == TokenType.RightBracket)
                                    break;

                                if (token.Type == TokenType.Number)
                                {
                                    this.Canvas.Execute(commandName, token.Value);

                                    break;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            // The picture is replaced only after the whole file has been read.
            this.pictureBox1.Image = this.Canvas.Image;

            // The previous canvas is no longer shown, so its bitmaps are released.
            if (previous != null)
            {
                previous.Dispose();
            }
        }

        /// <summary>
        /// Uloží spuštěný fraktál.
        /// </summary>
        /// <param name="path">Cesta k souboru.</param>
        private void Save(string path)
        {
            // Before the first load there is no canvas, so saving only shows a message.
            if (this.Canvas == null || this.Canvas.Image == null)
            {
                MessageBox.Show("Musíš vybrat soubor!");
            }
            else
            {
                // The format follows the extension, which the dialog takes from the chosen type;
                // any other extension is saved as PNG.
                string extension = Path.GetExtension(path).ToLowerInvariant();
                ImageFormat format = extension == ".gif" ? ImageFormat.Gif
                    : extension == ".bmp" ? ImageFormat.Bmp : ImageFormat.Png;
                this.Canvas.Image.Save(path, format);
            }
        }
    }
}
