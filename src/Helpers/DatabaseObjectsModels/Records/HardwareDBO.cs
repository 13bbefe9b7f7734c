/*
 * Builds an immutable hardware object from one Paradox record. It reads only columns 1, 2, 5, 6,
 * 8, 9, 10 and 14, and turns DBNull cells into 0, false or an empty string.
 */
using System;
using C4Importer.Providers.Paradox;

namespace C4Importer.Helpers.DatabaseObjectsModels.Records
{
    public class HardwareDBO
    {
        public short PanelNo { get; }
        public string HardwareName { get; }
        public short Address { get; }
        public short GroupNo { get; }
        public bool IsInput { get; }
        public bool IsOutput { get; }
        public string Comments { get; }

        public HardwareDBO(ParadoxRecord paradoxRecord)
        {
            this.PanelNo = paradoxRecord.DataValues[1] != DBNull.Value ? Convert.ToInt16(paradoxRecord.DataValues[1]) : (short) 0;
            this.HardwareName = paradoxRecord.DataValues[2] != DBNull.Value ? Convert.ToString(paradoxRecord.DataValues[2]) : string.Empty;
            this.Address = paradoxRecord.DataValues[5] != DBNull.Value ? Convert.ToInt16(paradoxRecord.DataValues[5]) : (short) 0;
            this.GroupNo = paradoxRecord.DataValues[6] != DBNull.Value ? Convert.ToInt16(paradoxRecord.DataValues[6]) : (short) 0;

            // IsInput keeps its default of false when column 8 is DBNull, because nothing assigns
            // it before this point.
            if (paradoxRecord.DataValues[8] != DBNull.Value)
            {
                this.IsInput = Convert.ToBoolean(paradoxRecord.DataValues[8]);
            }

            // Column 9 is OR-ed onto the result from column 8, so IsInput is true if either flag
            // is set. For example, false in 8 and true in 9 gives true, while DBNull in both gives
            // false.
            if (paradoxRecord.DataValues[9] != DBNull.Value)
            {
                this.IsInput = this.IsInput || Convert.ToBoolean(paradoxRecord.DataValues[9]);
            }

            this.IsOutput = paradoxRecord.DataValues[10] != DBNull.Value ? Convert.ToBoolean(paradoxRecord.DataValues[10]) : false;
            this.Comments = paradoxRecord.DataValues[14] != DBNull.Value ? Convert.ToString(paradoxRecord.DataValues[14]) : string.Empty;
        }
    }
}
