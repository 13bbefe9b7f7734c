/*
 * Converts one Paradox record into an immutable line-device object from columns 0 to 4, 6 and 17,
 * and skips the other columns.
 */
using System;
using C4Importer.Providers.Paradox;

namespace C4Importer.Helpers.DatabaseObjectsModels.Records
{
    public class LineDBO
    {
        public short PanelNo { get; }
        public short LineNo { get; }
        public short Address { get; }
        public int AddressIndex { get; }
        public short DeviceIndex { get; }
        public short Zone { get; }
        public string DeviceMessage { get; }

        public LineDBO(ParadoxRecord paradoxRecord)
        {
            // The first four columns have no DBNull check, so each must hold a value. Converting
            // DBNull to a number throws InvalidCastException.
            this.PanelNo = Convert.ToInt16(paradoxRecord.DataValues[0]);
            this.LineNo = Convert.ToInt16(paradoxRecord.DataValues[1]);
            this.Address = Convert.ToInt16(paradoxRecord.DataValues[2]);
            this.AddressIndex = Convert.ToInt32(paradoxRecord.DataValues[3]);
            // Only the columns from here on fall back to 0 or an empty string.
            this.DeviceIndex = paradoxRecord.DataValues[4] != DBNull.Value ? Convert.ToInt16(paradoxRecord.DataValues[4]) : (short) 0;
            this.Zone = paradoxRecord.DataValues[6] != DBNull.Value ? Convert.ToInt16(paradoxRecord.DataValues[6]) : (short) 0;
            this.DeviceMessage = paradoxRecord.DataValues[17] != DBNull.Value ? Convert.ToString(paradoxRecord.DataValues[17]) : string.Empty;
        }
    }
}
