namespace C4Importer.Providers.Paradox
{
    /// <summary>
    /// The primary index (.PX file) of a table, itself a Paradox file.
    /// </summary>
    public class ParadoxPrimaryKey : ParadoxFile
    {
        public ParadoxPrimaryKey(ParadoxTable table, string fileName) : base(fileName)
        {
        }
    }
}
