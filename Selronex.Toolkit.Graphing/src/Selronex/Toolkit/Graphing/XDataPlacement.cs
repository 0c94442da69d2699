namespace Selronex.Toolkit.Graphing
{
    // ---------------------------------------------------------------------- 
    // enum XDataPlacement: where a bar stands against its point's X value
    // (the bar reaches to the next or previous point)
    // ---------------------------------------------------------------------- 
    public enum XDataPlacement
    {
        Left,
        Centre,
        Right
    }
}
