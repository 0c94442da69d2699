namespace Selronex.Toolkit.Graphing
{
    // ---------------------------------------------------------------------- 
    // enum PlotStyle: how a trace draws its points
    // ---------------------------------------------------------------------- 
    public enum PlotStyle
    {
        Line,
        Points,
        Bars
    }
}
