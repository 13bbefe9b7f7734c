namespace C4Importer.Enumerations
{
    /// <summary>
    /// Identifies each of six user controls by its own distinct enumeration value.
    /// </summary>
    public enum UserControlsEnum
    {
        StartControl,
        SettingsControl,
        PlannerControl,
        TreeViewControl,
        EndControl,
        AboutControl,
    }
}
