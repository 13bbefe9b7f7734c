using System;
using System.IO;

namespace C4Importer.Providers.Paradox
{
    class ParadoxBlobFile : IDisposable
    {
        readonly Stream stream;
        readonly BinaryReader reader;

        /// <summary>
        /// FileShare.ReadWrite lets the file be opened even while another process has it open for
        /// writing.
        /// </summary>
        public ParadoxBlobFile(string fileName) : this(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        {

        }

        public ParadoxBlobFile(Stream stream)
        {
            this.stream = stream;
            reader = new BinaryReader(stream);
        }

        /// <summary>
        /// This disposes the stream, including one handed to the second constructor by the caller.
        /// </summary>
        public virtual void Dispose()
        {
            stream.Dispose();
        }

        /// <summary>
        /// blobInfo must hold at least 10 bytes. The location is read at offset 0, the length at 4
        /// and a short at 8. Only a blob in a block of its own is read: its 9-byte header holds the
        /// block type, the number of 4 KB chunks, the blob length and the modification number.
        /// </summary>
        public byte[] ReadBlob(byte[] blobInfo)
        {
            uint blobLocation = BitConverter.ToUInt32(blobInfo, 0);
            uint relativeFilePosition = blobLocation & 0x000000FF;
            uint physicalLocation = blobLocation & 0xFFFFFF00;

            int blobLength = BitConverter.ToInt32(blobInfo, 4);
            int blobHeaderSize = 1 + 2 + 4 + 2;
            short modCount = BitConverter.ToInt16(blobInfo, 8);

            // A zero or negative length returns null without touching the stream.
            if (blobLength > 0)
            {
                // The low byte is cleared from the location, e.g. 0x00012345 seeks to 0x00012300.
                stream.Position = physicalLocation;
                byte[] header = new byte[6];
                reader.Read(header, 0, 3);

                reader.Read(header, 0, blobHeaderSize - 3);
                int lengthOfHeader = BitConverter.ToInt32(header, 0);

                // The block's contents are returned only when the length stored in the block
                // matches the length in blobInfo. Otherwise the result is null.
                if (lengthOfHeader == blobLength)
                {
                    var contents = new byte[blobLength];

                    reader.Read(contents, 0, blobLength);

                    return contents;
                }
            }

            return null;
        }
    }
}
