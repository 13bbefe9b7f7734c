/*
 * Builds an immutable name entry from columns 1 to 4 of one Paradox record and ignores column 0.
 * DBNull cells become 0 or an empty string.
 */
using System;
using C4Importer.Providers.Paradox;

namespace C4Importer.Helpers.DatabaseObjectsModels.Records
{
    public class SysNameDBO
    {
        public string PanelFamily { get; }
        public short AddrGroup { get; }
        public short Address { get; }
        public string Name { get; }

        /// <summary>
        /// Column positions are fixed, so a record with fewer than five values throws when it is
        /// indexed.
        /// </summary>
        public SysNameDBO(ParadoxRecord paradoxRecord)
        {
            this.PanelFamily = paradoxRecord.DataValues[1] != DBNull.Value ? Convert.ToString(paradoxRecord.DataValues[1]) : string.Empty;
            this.AddrGroup = paradoxRecord.DataValues[2] != DBNull.Value ? Convert.ToInt16(paradoxRecord.DataValues[2]) : (short) 0;
            this.Address = paradoxRecord.DataValues[3] != DBNull.Value ? Convert.ToInt16(paradoxRecord.DataValues[3]) : (short) 0;
            this.Name = paradoxRecord.DataValues[4] != DBNull.Value ? Convert.ToString(paradoxRecord.DataValues[4]) : string.Empty;
        }
    }
}
