using System;
using System.Drawing;

namespace Turtle
{
    /// <summary>
    /// Třída pro manipulaci s plátnem a želvou.
    /// </summary>
    public class Canvas : IDisposable
    {
        /// <summary>
        /// Úhel.
        /// </summary>
        private int angle;

        /// <summary>
        /// Informace o bitmapě pro plátno.
        /// </summary>
        private Bitmap bitmap;
        
        /// <summary>
        /// Plátno.
        /// </summary>
        private Image image;

        public static readonly Pen TurtlePen = Pens.Black;


        /// <summary>
        /// Výsledná bitmapa z plátna.
        /// </summary>
        public Image Image
        {
            get { return image; }
        }

        /// <summary>
        /// Aktuální pozice na plátně.
        /// </summary>
        public Point Position { get; set; }

        /// <summary>
        /// Aktuální úhel. Normalizuje se na hodnoty od 0 do 359 stupňů.
        /// </summary>
        public int Angle
        {
            get { return angle; }
            private set
            {
                // The C# remainder keeps the sign of the dividend, so a negative result is shifted
                // up. Example: 0 minus 450 is -450, -450 % 360 is -90, plus 360 gives 270.
                angle = value;
                angle %= 360;

                if (angle < 0)
                {
                    angle += 360;
                }
            }
        }

        /// <summary>
        /// Indikuje, jestli je zapnutý a nebo vypnutý pero.
        /// </summary>
        public bool PenState { get; set; }

        /// <summary>
        /// Počet kroků, které byla želva hýbnuta při vykreslení.
        /// </summary>
        public int StepCount { get; set; }

        /// <summary>
        /// Celkový povolený počet pohybů.
        /// </summary>
        public int MaxStepCount { get; set; }


        /// <summary>
        /// Inicializuje plátno a želvu a zařadí ji do počáteční pozice.
        /// </summary>
        public Canvas()
        {
            // The canvas matches the 700 by 700 picture box, and the turtle starts at its centre.
            this.bitmap = new Bitmap(700, 700);
            // All drawing goes to this copy, not to bitmap, and Image returns it.
            this.image = new Bitmap(bitmap);

            using (Graphics graphics = Graphics.FromImage(this.image))
            {
                graphics.FillRectangle(Brushes.White, new Rectangle(0, 0, 700, 700));
            }

            // Angle 0 points up the screen because Y grows downward.
            this.Position = new Point(350, 350);
            this.Angle = 0;
            this.PenState = false;
        }

        /// <summary>
        /// Dealokuje veškeré body a bitmapy této instance.
        /// </summary>
        public void Dispose()
        {
            this.bitmap.Dispose();
            this.image.Dispose();
        }

        /// <summary>
        /// Vykoná daný příkaz s daným argumentem.
        /// </summary>
        /// <param name="name">Jméno příkazu.</param>
        /// <param name="arg">Argument příkazu.</param>
        public void Execute(string name, int arg)
        {
            switch (name)
            {
                case "left":
                    this.Angle -= arg;
                    return;
                case "right":
                    this.Angle += arg;
                    return;
                case "pen":
                    // Any positive argument lowers the pen; zero or a negative argument raises it.
                    this.PenState = arg > 0;
                    return;
                case "forward":
                    // A limit of zero means no limit. Otherwise, once StepCount reaches the limit,
                    // every later forward is ignored, pen-up moves included. Example: with a limit
                    // of 3, any forward after three drawn moves is skipped.
                    if (this.MaxStepCount != 0 && this.MaxStepCount < this.StepCount + 1)
                        return;

                    if (this.PenState)
                    {
                        // Only drawn moves count toward the limit.
                        this.StepCount++;
                    }

                    using (Graphics graphics = Graphics.FromImage(this.image))
                    {
                        Point position = this.Position;
                        Point newPosition = position;

                        // Only the four right angles move the turtle; at any other angle the
                        // position stays unchanged.
                        switch (this.angle)
                        {
                            case 0:
                                newPosition.Y -= arg;
                                break;
                            // Angles grow clockwise, so "right" turns clockwise and 90 points to
                            // the right.
                            case 90:
                                newPosition.X += arg;
                                break;
                            case 180:
                                newPosition.Y += arg;
                                break;
                            case 270:
                                newPosition.X -= arg;
                                break;
                        }

                        if (this.PenState)
                        {
                            graphics.DrawLine(TurtlePen, position, newPosition);
                        }

                        // The position advances whether or not the pen is down, so a pen-up move
                        // relocates without drawing.
                        this.Position = newPosition;
                    }
                    return;
                // Unknown command names are ignored.
                default:
                    break;
            }
        }
    }
}
