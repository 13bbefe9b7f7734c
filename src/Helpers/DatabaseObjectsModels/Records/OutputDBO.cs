/*
 * Reads one Paradox record into an immutable output mapping from columns 0 to 5.
 */
using System;
using C4Importer.Providers.Paradox;

namespace C4Importer.Helpers.DatabaseObjectsModels.Records
{
    public class OutputDBO
    {
        public int OutputNumber { get; }
        public short PanelNo { get; }
        public short TargetPanel { get; }
        public short OutputGroup { get; }
        public short OutputAddress { get; }
        public short OutputSounder { get; }

        public OutputDBO(ParadoxRecord paradoxRecord)
        {
            // Only PanelNo has a DBNull fallback, so the other five cells must hold values.
            // Converting DBNull to a number throws InvalidCastException.
            this.OutputNumber = Convert.ToInt32(paradoxRecord.DataValues[0]);
            this.PanelNo = paradoxRecord.DataValues[1] != DBNull.Value ? Convert.ToInt16(paradoxRecord.DataValues[1]) : (short) 0;
            // TargetPanel, OutputGroup, OutputAddress and OutputSounder are all short, so a value
            // above 32767 throws OverflowException.
            this.TargetPanel = Convert.ToInt16(paradoxRecord.DataValues[2]);
            this.OutputGroup = Convert.ToInt16(paradoxRecord.DataValues[3]);
            this.OutputAddress = Convert.ToInt16(paradoxRecord.DataValues[4]);
            this.OutputSounder = Convert.ToInt16(paradoxRecord.DataValues[5]);
        }
    }
}
