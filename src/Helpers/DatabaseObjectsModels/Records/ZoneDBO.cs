/*
 * Converts one Paradox record into an immutable zone entry from columns 0 to 3. DBNull cells
 * become 0 or an empty string.
 */
using System;
using C4Importer.Providers.Paradox;

namespace C4Importer.Helpers.DatabaseObjectsModels.Records
{
    public class ZoneDBO
    {
        public int ZoneIdx { get; }
        public short PanelNo { get; }
        public short ZoneNo { get; }
        public string ZoneMessage { get; }

        /// <summary>
        /// ZoneIdx is read as int, while PanelNo and ZoneNo are read as short. A zone number of
        /// 40000, for example, throws OverflowException.
        /// </summary>
        public ZoneDBO(ParadoxRecord paradoxRecord)
        {
            this.ZoneIdx = paradoxRecord.DataValues[0] != DBNull.Value ? Convert.ToInt32(paradoxRecord.DataValues[0]) : 0;
            this.PanelNo = paradoxRecord.DataValues[1] != DBNull.Value ? Convert.ToInt16(paradoxRecord.DataValues[1]) : (short) 0;
            this.ZoneNo = paradoxRecord.DataValues[2] != DBNull.Value ? Convert.ToInt16(paradoxRecord.DataValues[2]) : (short) 0;
            this.ZoneMessage = paradoxRecord.DataValues[3] != DBNull.Value ? Convert.ToString(paradoxRecord.DataValues[3]) : string.Empty;
        }
    }
}
