/*
 * Maps one Paradox record into an immutable device object by reading columns 0 to 5 by position.
 * Any column that holds DBNull becomes 0 or an empty string instead.
 */
using System;
using C4Importer.Providers.Paradox;

namespace C4Importer.Helpers.DatabaseObjectsModels.Records
{
    public class DeviceDBO
    {
        public short DeviceIndex { get; }
        public string DeviceName { get; }
        public int Reference { get; }
        public int Emulation { get; }
        public string TypeNumber { get; }
        public string Category { get; }

        /// <summary>
        /// The column order must match the table layout. A numeric value outside the short or int
        /// range makes Convert throw OverflowException, so for example 40000 in column 0 fails
        /// rather than being truncated.
        /// </summary>
        public DeviceDBO(ParadoxRecord paradoxRecord)
        {
            this.DeviceIndex = paradoxRecord.DataValues[0] != DBNull.Value ? Convert.ToInt16(paradoxRecord.DataValues[0]) : (short) 0;
            this.DeviceName = paradoxRecord.DataValues[1] != DBNull.Value ? Convert.ToString(paradoxRecord.DataValues[1]) : string.Empty;
            this.Reference = paradoxRecord.DataValues[2] != DBNull.Value ? Convert.ToInt32(paradoxRecord.DataValues[2]) : 0;
            this.Emulation = paradoxRecord.DataValues[3] != DBNull.Value ? Convert.ToInt32(paradoxRecord.DataValues[3]) : 0;
            this.TypeNumber = paradoxRecord.DataValues[4] != DBNull.Value ? Convert.ToString(paradoxRecord.DataValues[4]) : string.Empty;
            this.Category = paradoxRecord.DataValues[5] != DBNull.Value ? Convert.ToString(paradoxRecord.DataValues[5]) : string.Empty;
        }
    }
}
