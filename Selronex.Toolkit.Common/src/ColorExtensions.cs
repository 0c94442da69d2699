namespace Selronex.Toolkit.Common
{
    using System.Drawing;

    /// <summary>
    /// Extensions to colours.
    /// </summary>
    public static class ColorExtensions
    {
        /// <summary>Gets black for a light colour and white for a dark one, for text drawn on it.</summary>
        public static Color Contrasting(this Color color)
        {
            // Perceived brightness (ITU-R BT.601 weights), 0 to 255.
            double brightness = (0.299 * color.R) + (0.587 * color.G) + (0.114 * color.B);
            return brightness >= 128 ? Color.Black : Color.White;
        }
    }
}
