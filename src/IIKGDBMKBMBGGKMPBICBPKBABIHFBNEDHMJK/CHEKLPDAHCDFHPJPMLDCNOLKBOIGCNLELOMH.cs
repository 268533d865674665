using System.IO;
using System.IO.Compression;

namespace IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK
{
    /// <summary>
    /// Packs byte buffers with the deflate stream of the .NET library. The source bytes are taken
    /// and the result bytes put through the two delegates the owner gives; a delegate that returns
    /// 0 has reached the end of its buffer.
    /// </summary>
    internal class CHEKLPDAHCDFHPJPMLDCNOLKBOIGCNLELOMH
    {
        /// <summary>
        /// Reads or writes the byte at position of the buffer and moves position on; 1 when done,
        /// 0 at the end of the buffer.
        /// </summary>
        internal delegate int JEEKMNCBNIGLNHGFIPIPDLBPOFBNGLCDLBAB(ref byte value, byte[] buffer, ref int position);

        private static readonly int ChunkSize = 4096;

        private JEEKMNCBNIGLNHGFIPIPDLBPOFBNGLCDLBAB readByte;
        private JEEKMNCBNIGLNHGFIPIPDLBPOFBNGLCDLBAB writeByte;

        internal CHEKLPDAHCDFHPJPMLDCNOLKBOIGCNLELOMH(JEEKMNCBNIGLNHGFIPIPDLBPOFBNGLCDLBAB readByte, JEEKMNCBNIGLNHGFIPIPDLBPOFBNGLCDLBAB writeByte)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            this.readByte = readByte;
            this.writeByte = writeByte;
        }

        /// <summary>
        /// Packs the source from srcOffset to its end into dst at dstOffset and returns the packed
        /// length; state takes the source position reached. Throws when dst has no room left.
        /// </summary>
        internal int AJMMHPFADMIGAKEPHANPAOEKPNGLHKKEBKJP(ref int state, byte[] src, int srcOffset, byte[] dst, int dstOffset)
        {
            MemoryStream packed = new MemoryStream();
            using (DeflateStream deflate = new DeflateStream(packed, CompressionLevel.Optimal, true))
            {
                byte[] chunk = new byte[ChunkSize];
                int position = srcOffset;
                int count;
                do
                {
                    count = 0;
                    while (count < chunk.Length && readByte(ref chunk[count], src, ref position) != 0)
                        count++;
                    deflate.Write(chunk, 0, count);
                }
                while (count == chunk.Length);
                state = position;
            }

            return Put(packed.GetBuffer(), (int)packed.Length, dst, dstOffset);
        }

        /// <summary>
        /// Unpacks unpackedLength bytes from the packed source at srcOffset into dst at dstOffset.
        /// </summary>
        internal void ANEPIEABHOFHCHBAKCAFDIOOHOEAKGJONOKI(int unpackedLength, byte[] src, int srcOffset, byte[] dst, int dstOffset)
        {
            using (DeflateStream inflate = new DeflateStream(new MemoryStream(src, srcOffset, src.Length - srcOffset), CompressionMode.Decompress))
            {
                byte[] chunk = new byte[ChunkSize];
                while (unpackedLength > 0)
                {
                    int count = inflate.Read(chunk, 0, System.Math.Min(chunk.Length, unpackedLength));
                    if (count == 0)
                        throw new EndOfStreamException();

                    dstOffset += Put(chunk, count, dst, dstOffset);
                    unpackedLength -= count;
                }
            }
        }

        private int Put(byte[] source, int count, byte[] dst, int dstOffset)
        {
            int position = dstOffset;
            for (int i = 0; i < count; i++)
            {
                if (writeByte(ref source[i], dst, ref position) == 0)
                    throw new EndOfStreamException();
            }
            return count;
        }
    }
}
