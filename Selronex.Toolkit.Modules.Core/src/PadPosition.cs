namespace Selronex.Toolkit.Modules.Core
{
    /// <summary>
    /// Where the workbench puts a pad: one of the named places, or a position given as two numbers.
    /// </summary>
    public struct PadPosition
    {
        private const int Placed = 0;

        public PadPosition(int x, int y)
            : this(Placed, x, y)
        {
        }

        private PadPosition(int place, int x, int y)
        {
            this.Place = place;
            this.X = x;
            this.Y = y;
        }

        public static PadPosition Bottom => new PadPosition(1, 0, 0);

        public static PadPosition Right => new PadPosition(2, 0, 0);

        public static PadPosition Document => new PadPosition(3, 0, 0);

        public static PadPosition Float => new PadPosition(4, 0, 0);

        public static PadPosition CentreCentre => new PadPosition(5, 0, 0);

        public static PadPosition XPadDocked => new PadPosition(6, 0, 0);

        public int Place { get; }

        public int X { get; }

        public int Y { get; }

        public bool IsFloating => this.Place == Float.Place;
    }
}
