/*
 * Lazily loads the Planner inputs table on first access and keeps it in a static field for the
 * rest of the process.
 */
namespace C4Importer.Helpers
{
    using C4Importer.Helpers.DatabaseObjectsModels.Tables;
    using C4Importer.Providers.Paradox;

    public static class ParadoxDatabaseSingletone
    {
        private static InputTableDBO _inputsTableDBO;

        public static InputTableDBO InputsTableDBO
        {
            get
            {
                // The table is built on the first read only; the cached instance is never cleared,
                // so later changes to the project path are not picked up.
                if (_inputsTableDBO == null)
                {
                    _inputsTableDBO = new InputTableDBO(new ParadoxTable(Settings.Default.PlannerProjectPath, Globals.ParadoxDbInputsTableName));

                    return _inputsTableDBO;
                }
                else
                {
                    return _inputsTableDBO;
                }
            }
        }

    }
}
