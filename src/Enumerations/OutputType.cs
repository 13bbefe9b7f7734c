namespace C4Importer.Enumerations
{
    /// <summary>
    /// Kind of output, as stored in the sounder column of the OutIoMap table.
    /// </summary>
    public enum OutputType
    {
        OutputDevice = 0,
        Sounder = 1,
        Generic = 2,
    }
}
