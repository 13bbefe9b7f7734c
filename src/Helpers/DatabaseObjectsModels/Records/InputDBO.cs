/*
 * Copies one Paradox record into an immutable input mapping by reading columns 0 to 8 in order.
 * Every DBNull cell becomes 0.
 */
using System;
using C4Importer.Providers.Paradox;

namespace C4Importer.Helpers.DatabaseObjectsModels.Records
{
    public class InputDBO
    {
        public int MapIdx { get; }
        public short PanelNo { get; }
        public int OutputNumber { get; }
        public short InputNumber { get; }
        public short SourcePanel { get; }
        public short InputGroup { get; }
        public short InputAddress { get; }
        public short Trigger { get; }
        public short OutputAction { get; }

        /// <summary>
        /// Cells are converted by position, so the record must hold at least nine values. MapIdx
        /// and OutputNumber are read as int and the rest as short, so a value such as 70000 in a
        /// short column throws OverflowException instead of wrapping.
        /// </summary>
        public InputDBO(ParadoxRecord paradoxRecord)
        {
            this.MapIdx = paradoxRecord.DataValues[0] != DBNull.Value ? Convert.ToInt32(paradoxRecord.DataValues[0]) : 0;
            this.PanelNo = paradoxRecord.DataValues[1] != DBNull.Value ? Convert.ToInt16(paradoxRecord.DataValues[1]) : (short) 0;
            // OutputNumber is read as int, the same type that an output record uses for its
            // OutputNumber.
            this.OutputNumber = paradoxRecord.DataValues[2] != DBNull.Value ? Convert.ToInt32(paradoxRecord.DataValues[2]) : 0;
            this.InputNumber = paradoxRecord.DataValues[3] != DBNull.Value ? Convert.ToInt16(paradoxRecord.DataValues[3]) : (short) 0;
            this.SourcePanel = paradoxRecord.DataValues[4] != DBNull.Value ? Convert.ToInt16(paradoxRecord.DataValues[4]) : (short) 0;
            this.InputGroup = paradoxRecord.DataValues[5] != DBNull.Value ? Convert.ToInt16(paradoxRecord.DataValues[5]) : (short) 0;
            this.InputAddress = paradoxRecord.DataValues[6] != DBNull.Value ? Convert.ToInt16(paradoxRecord.DataValues[6]) : (short) 0;
            this.Trigger = paradoxRecord.DataValues[7] != DBNull.Value ? Convert.ToInt16(paradoxRecord.DataValues[7]) : (short) 0;
            this.OutputAction = paradoxRecord.DataValues[8] != DBNull.Value ? Convert.ToInt16(paradoxRecord.DataValues[8]) : (short) 0;
        }
    }
}
