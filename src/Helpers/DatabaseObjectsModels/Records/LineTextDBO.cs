/*
 * Turns one Paradox record into an immutable line-text entry from columns 0 to 2. Any DBNull cell
 * becomes 0 or an empty string.
 */
using System;
using C4Importer.Providers.Paradox;

namespace C4Importer.Helpers.DatabaseObjectsModels.Records
{
    public class LineTextDBO
    {
        public int LineIndex { get; }
        public short LineNo { get; }
        public string LineName { get; }

        public LineTextDBO(ParadoxRecord paradoxRecord)
        {
            // LineIndex is read as int and LineNo as short, so the two overflow at different
            // limits.
            this.LineIndex = paradoxRecord.DataValues[0] != DBNull.Value ? Convert.ToInt32(paradoxRecord.DataValues[0]) : 0;
            this.LineNo = paradoxRecord.DataValues[1] != DBNull.Value ? Convert.ToInt16(paradoxRecord.DataValues[1]) : (short) 0;
            this.LineName = paradoxRecord.DataValues[2] != DBNull.Value ? Convert.ToString(paradoxRecord.DataValues[2]) : string.Empty;
        }
    }
}
