namespace Selronex.Toolkit.Common
{
    using System.Drawing;

    /// <summary>
    /// Tints of a colour.
    /// </summary>
    public static class ColorUtils
    {
        /// <summary>The share of a channel kept when the colour is tinted away from it.</summary>
        private const double Kept = 0.75;

        /// <summary>Gets the colour tinted red (green and blue taken down).</summary>
        public static Color MakeRed(Color color)
        {
            return Color.FromArgb(color.A, color.R, Scale(color.G), Scale(color.B));
        }

        /// <summary>Gets the colour tinted yellow (blue taken down).</summary>
        public static Color MakeYellow(Color color)
        {
            return Color.FromArgb(color.A, color.R, color.G, Scale(color.B));
        }

        /// <summary>Gets the colour tinted cyan (red taken down).</summary>
        public static Color MakeCyan(Color color)
        {
            return Color.FromArgb(color.A, Scale(color.R), color.G, color.B);
        }

        private static int Scale(int channel)
        {
            return (int)(channel * Kept);
        }
    }
}
