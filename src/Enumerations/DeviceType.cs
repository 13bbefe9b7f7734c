namespace C4Importer.Enumerations
{
    /// <summary>
    /// Device drivers looked up by name in the mapping file, through nameof.
    /// </summary>
    public enum DeviceType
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
