using System.Drawing.Drawing2D;

namespace Selronex.Toolkit.Graphing
{
    // ---------------------------------------------------------------------- 
    // enum LineStyle: the dash pattern of a trace's pen
    // ---------------------------------------------------------------------- 
    public enum LineStyle
    {
        Solid = (int)DashStyle.Solid,
        Dash = (int)DashStyle.Dash,
        Dot = (int)DashStyle.Dot,
        DashDot = (int)DashStyle.DashDot
    }
}
