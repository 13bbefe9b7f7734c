using System;
using System.Text;

namespace C4Importer.Providers.Paradox
{
    /// <summary>
    /// One record of a Paradox table, its fields decoded in field order. An empty field is
    /// DBNull.Value.
    /// </summary>
    public class ParadoxRecord
    {
        public object[] DataValues { get; }

        public ParadoxRecord(ParadoxFile file, byte[] data)
        {
            DataValues = new object[file.FieldCount];
            int offset = 0;
            for (int i = 0; i < file.FieldCount; i++)
            {
                byte[] field = new byte[file.FieldSizes[i]];
                Array.Copy(data, offset, field, 0, field.Length);
                DataValues[i] = Decode(file, file.FieldTypes[i], field);
                offset += field.Length;
            }
        }

        private static object Decode(ParadoxFile file, ParadoxFieldTypes type, byte[] field)
        {
            if (Array.TrueForAll(field, b => b == 0))
            {
                return DBNull.Value;
            }

            switch (type)
            {
                case ParadoxFieldTypes.Alpha:
                    return file.Encoding.GetString(field).TrimEnd('\0');
                case ParadoxFieldTypes.Short:
                    return (short)(ReadBigEndian(field) ^ 0x8000);
                case ParadoxFieldTypes.Long:
                case ParadoxFieldTypes.AutoInc:
                    return ReadLong(field);
                case ParadoxFieldTypes.Number:
                case ParadoxFieldTypes.Currency:
                    return ReadDouble(field);
                case ParadoxFieldTypes.Logical:
                    return (field[0] & 0x7F) != 0;
                case ParadoxFieldTypes.Date:
                    // Days counted from 1 January of year 1, which is day 1.
                    return new DateTime(1, 1, 1).AddDays(ReadLong(field) - 1);
                case ParadoxFieldTypes.Time:
                    // Milliseconds since midnight.
                    return TimeSpan.FromMilliseconds(ReadLong(field));
                case ParadoxFieldTypes.Timestamp:
                    // Milliseconds counted from the same day 1 as dates.
                    return new DateTime(1, 1, 1).AddMilliseconds(ReadDouble(field)).AddDays(-1);
                case ParadoxFieldTypes.MemoBLOb:
                case ParadoxFieldTypes.FmtMemoBLOb:
                case ParadoxFieldTypes.BLOb:
                case ParadoxFieldTypes.OLE:
                case ParadoxFieldTypes.Graphic:
                    byte[] blob = ReadBlob(file, field);
                    if (blob == null)
                    {
                        return DBNull.Value;
                    }
                    if (type == ParadoxFieldTypes.MemoBLOb || type == ParadoxFieldTypes.FmtMemoBLOb)
                    {
                        return file.Encoding.GetString(blob).TrimEnd('\0');
                    }
                    return blob;
                default:
                    return field;
            }
        }

        /// <summary>
        /// A blob field holds the first bytes of the blob and then 10 bytes of blob information:
        /// its place in the .MB file, its length and a modification number. A blob that fits in
        /// those first bytes is not written to the .MB file.
        /// </summary>
        private static byte[] ReadBlob(ParadoxFile file, byte[] field)
        {
            int leaderSize = field.Length - 10;
            byte[] blobInfo = new byte[10];
            Array.Copy(field, leaderSize, blobInfo, 0, 10);
            int length = BitConverter.ToInt32(blobInfo, 4);

            if (length <= 0)
            {
                return null;
            }
            if (length <= leaderSize)
            {
                byte[] leader = new byte[length];
                Array.Copy(field, leader, length);
                return leader;
            }
            return file.ReadBlob(blobInfo);
        }

        private static uint ReadBigEndian(byte[] field)
        {
            uint value = 0;
            foreach (byte b in field)
            {
                value = (value << 8) | b;
            }
            return value;
        }

        /// <summary>
        /// Whole numbers are stored big-endian with the sign bit flipped.
        /// </summary>
        private static int ReadLong(byte[] field)
        {
            return (int)(ReadBigEndian(field) ^ 0x80000000);
        }

        /// <summary>
        /// Numbers are stored big-endian with the sign bit flipped; negative ones have every bit
        /// flipped.
        /// </summary>
        private static double ReadDouble(byte[] field)
        {
            byte[] bytes = (byte[])field.Clone();
            if ((bytes[0] & 0x80) != 0)
            {
                bytes[0] &= 0x7F;
            }
            else
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    bytes[i] = (byte)~bytes[i];
                }
            }
            Array.Reverse(bytes);
            return BitConverter.ToDouble(bytes, 0);
        }
    }
}
