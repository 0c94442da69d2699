/// <summary>
/// Holds a set of measured values.
/// </summary>
internal sealed class MeasurementSet
{
    private double gasNitrogenFlow;
    private double gasArgonFlow;
    private double gasHeliumFlow;
    private double gasHydrogenFlow;
    private int index;

    /// <summary>
    /// Gets or sets the X value.
    /// </summary>
    public double X { get; set; }

    /// <summary>
    /// Gets or sets the Y value.
    /// </summary>
    public double Y { get; set; }

    /// <summary>
    /// Gets or sets the Z value.
    /// </summary>
    public double Z { get; set; }
}
