namespace C4Importer.Enumerations
{
    /// <summary>
    /// Device categories looked up by name in the mapping file, through nameof.
    /// </summary>
    public enum Category
    {
        BusController,
        Line,
        Input,
        Relay,
        Generic,
        SystemInput,
        ControlNode,
        SystemRelay,
        Sounder,
    }
}
