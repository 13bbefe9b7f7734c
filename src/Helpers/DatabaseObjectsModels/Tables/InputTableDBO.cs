/*
 * Loads a Paradox inputs table into Inputs, converting each enumerated record to an InputDBO in
 * order.
 */
namespace C4Importer.Helpers.DatabaseObjectsModels.Tables
{
    using System.Collections.Generic;
    using C4Importer.Helpers.DatabaseObjectsModels.Records;
    using C4Importer.Providers.Paradox;

    public class InputTableDBO
    {
        public List<InputDBO> Inputs { get; }

        public InputTableDBO(ParadoxTable inputsParadoxTable)
        {
            // A null table leaves Inputs null; Panel calls FindAll on Inputs, so it relies on a
            // real table here.
            if (inputsParadoxTable == null)
            {
                return;
            }

            Inputs = new List<InputDBO>();

            foreach (var inputRecords in inputsParadoxTable.Enumerate())
            {
                Inputs.Add(new InputDBO(inputRecords));
            }
        }
    }
}
