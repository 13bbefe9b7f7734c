/*
 * Reads one Paradox record into an immutable panel object from columns 0 to 3 and 5 to 7, and
 * skips column 4.
 */
using System;
using C4Importer.Providers.Paradox;

namespace C4Importer.Helpers.DatabaseObjectsModels.Records
{
    public class PanelDBO
    {
        public short PanelNo { get; }
        public string PanelFamily { get; }
        public short PanelType { get; }
        public string PanelTypeName { get; }
        public string PanelName { get; }
        public string PanelNameUnicode { get; }
        public string SerialNumber { get; }

        public PanelDBO(ParadoxRecord paradoxRecord)
        {
            // PanelNo and PanelType go through Convert.ToInt16 with no DBNull check, so a null in
            // either throws InvalidCastException. Only PanelName gets an explicit empty-string
            // fallback.
            this.PanelNo = Convert.ToInt16(paradoxRecord.DataValues[0]);
            this.PanelFamily = Convert.ToString(paradoxRecord.DataValues[1]);
            this.PanelType = Convert.ToInt16(paradoxRecord.DataValues[2]);
            this.PanelTypeName = Convert.ToString(paradoxRecord.DataValues[3]);
            this.PanelName = paradoxRecord.DataValues[5] != DBNull.Value ? Convert.ToString(paradoxRecord.DataValues[5]) : string.Empty;
            this.PanelNameUnicode = Convert.ToString(paradoxRecord.DataValues[6]);
            this.SerialNumber = Convert.ToString(paradoxRecord.DataValues[7]);
        }
    }
}
