/*
 * Checks the Canvas turtle rules by calling Execute directly, each test on a fresh canvas. The
 * turtle starts at (350, 350), facing angle 0, with the pen up. Angle 0 points up the image, so
 * forward lowers y, and angle 90 points toward larger x.
 */
using System.Drawing;
using Xunit;

namespace Turtle.Tests
{
    /// <summary>
    /// Testy pravidel plátna a želvy.
    /// </summary>
    public class CanvasTests
    {
        [Fact]
        public void TurnsNormaliseAngleAndOnlyRightAnglesMove()
        {
            using (Canvas canvas = new Canvas())
            {
                // Left subtracts, so 0 - 450 = -450 is brought into range as 270, which points
                // toward smaller x.
                canvas.Execute("left", 450);
                Assert.Equal(270, canvas.Angle);
                canvas.Execute("forward", 10);
                Assert.Equal(new Point(340, 350), canvas.Position);

                canvas.Execute("right", 180);
                Assert.Equal(90, canvas.Angle);
                // Right 45 leaves the angle at 135, and the forward after it keeps the turtle at
                // (340, 350).
                canvas.Execute("right", 45);
                canvas.Execute("forward", 10);
                Assert.Equal(new Point(340, 350), canvas.Position);
            }
        }

        [Fact]
        public void PenUpForwardMovesWithoutDrawingOrCounting()
        {
            using (Canvas canvas = new Canvas())
            {
                // With a limit of one step, the drawn move after pen 1 still happens. This shows
                // that the pen-up move before it was not counted.
                canvas.MaxStepCount = 1;
                canvas.Execute("forward", 10);
                Assert.Equal(new Point(350, 340), canvas.Position);
                Assert.Equal(Color.White.ToArgb(), ((Bitmap)canvas.Image).GetPixel(350, 345).ToArgb());

                canvas.Execute("pen", 1);
                canvas.Execute("forward", 10);
                Assert.Equal(new Point(350, 330), canvas.Position);
                Assert.Equal(Color.Black.ToArgb(), ((Bitmap)canvas.Image).GetPixel(350, 335).ToArgb());
            }
        }

        [Fact]
        public void UnknownCommandChangesNothing()
        {
            using (Canvas canvas = new Canvas())
            {
                canvas.Execute("pen", 1);
                canvas.Execute("jump", 10);
                Assert.Equal(new Point(350, 350), canvas.Position);
                Assert.Equal(0, canvas.Angle);
                Assert.True(canvas.PenState);
                // Setting the pen does not add to StepCount either.
                Assert.Equal(0, canvas.StepCount);
            }
        }
    }
}
