/*
 * Byte-backed codes from 0x00 to 0x08 for nine Paradox file kinds, so a single byte casts to this
 * enum directly.
 */
namespace C4Importer.Providers.Paradox
{
    public enum ParadoxFileType : byte
    {
        DbFileIndexed = 0x00,
        PxFile = 0x01,
        DbFileNotIndexed = 0x02,
        XnnFileNonInc = 0x03,
        YnnFile = 0x04,
        XnnFileInc = 0x05,
        XgnFileNonInc = 0x06,
        YgnFile = 0x07,
        XgnFileInc = 0x08,
    }
}
