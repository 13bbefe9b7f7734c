/*
 * Holds no data or behaviour; its only member is an empty parameterless constructor.
 */
namespace C4Importer.Helpers
{
    using C4Importer.Helpers.DatabaseObjectsModels.Tables;
    using C4Importer.Providers.Paradox;

    public class ParadoxDatabaseHelper
    {
        public ParadoxDatabaseHelper()
        {
        }

    }
}
