/// <summary>
/// Export output formats. Values start at 1, so a default zero value names neither format.
/// </summary>
internal enum ExportFormat
{
    Binary = 1,
    Text = 2
}
