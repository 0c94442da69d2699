/*
 * Renders a MultiGraphPlotter into a 400 by 300 bitmap and checks the output by finding the pixels
 * of each trace's colour. It also checks two rules of DataTrace: drawing needs points, and a
 * repeated X overwrites the earlier point.
 */
namespace Selronex.Toolkit.Tests
{
    using System.Drawing;
    using System.Linq;
    using Selronex.Toolkit.Graphing;
    using Xunit;

    public class GraphingTests
    {
        private static Bitmap Draw(MultiGraphPlotter plotter)
        {
            Bitmap bitmap = new Bitmap(400, 300);
            using (Graphics g = Graphics.FromImage(bitmap))
                plotter.Draw(g, new RectangleF(0, 0, 400, 300));
            return bitmap;
        }

        private static Point[] PixelsOf(Bitmap bitmap, Color color)
        {
            // Scans every pixel and keeps those whose ARGB value equals the colour exactly.
            return Enumerable.Range(0, bitmap.Width)
                .SelectMany(x => Enumerable.Range(0, bitmap.Height).Select(y => new Point(x, y)))
                .Where(p => bitmap.GetPixel(p.X, p.Y).ToArgb() == color.ToArgb())
                .ToArray();
        }

        [Fact]
        public void MultiGraphPlotterDrawsEachTraceInItsColour()
        {
            MultiGraphPlotter plotter = new MultiGraphPlotter { Title = "Pump", CombineYAxes = true };
            DataTrace rising = plotter.Traces.Add("Inlet");
            DataTrace bars = plotter.Traces.Add("Flow");
            bars.TraceStyle = PlotStyle.Bars;
            for (int i = 0; i <= 10; i++)
            {
                rising.Add(new DataPoint(i, i * 10));
                bars.Add(new DataPoint(i, 5));
            }

            using (Bitmap bitmap = Draw(plotter))
            {
                Point[] line = PixelsOf(bitmap, rising.Color);
                Assert.True(line.Length > 200);
                Assert.NotEmpty(PixelsOf(bitmap, bars.Color));

                // The line rises: it starts low on the left and its top lies to the right.
                Point start = line.OrderBy(p => p.X).First();
                // start is the leftmost pixel of the line and end is the highest one, with the
                // smallest Y. For the rising trace, end must be more than 150 pixels higher than
                // start and more than 200 pixels to its right.
                Point end = line.OrderBy(p => p.Y).First();
                Assert.True(start.Y > end.Y + 150 && end.X > start.X + 200);
            }
        }

        [Fact]
        public void DrawingTracesWithoutPointsThrows()
        {
            MultiGraphPlotter plotter = new MultiGraphPlotter();
            plotter.Traces.Add("Inlet");

            // Dispose runs only if Draw returns, so the exception has to come from Draw for the
            // trace that has no points.
            Assert.Throws<EmptyDataSetException>(() => Draw(plotter).Dispose());
        }

        [Fact]
        public void APointAtAnXAlreadyHeldReplacesItsY()
        {
            DataTrace trace = new MultiGraphPlotter().Traces.Add("Inlet");
            trace.Add(new DataPoint(1, 10));
            // The second point at X = 1 overwrites the first, which leaves one point with Y 20.
            trace.Add(new DataPoint(1, 20));

            Assert.Equal(1, trace.Count);
            Assert.Equal(20, trace[0].Y);
        }
    }
}
