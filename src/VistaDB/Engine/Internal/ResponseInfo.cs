/*
 * Holds single-bit integer constants and little-endian writers that copy an unsigned value into a
 * byte array and return where writing stopped.
 */
namespace VistaDB.Engine.Internal
{
    internal class ResponseInfo
    {
        internal const int ResponseFlag1 = (int)(0x01);
        internal const int ResponseFlag2 = (int)(0x02);
        internal const int ResponseFlag4 = (int)(0x04);
        internal const int ResponseFlag8 = (int)(0x08);

        internal const int SizeFlag4 = (int)(0x04);
        internal const int SizeFlag8 = (int)(0x08);
        internal const int SizeFlag16 = (int)(0x10);

        /// <summary>
        /// Writes the lowest count bytes, least significant first, and returns the offset just past
        /// them; 0x1234 with count 2 at offset 5 puts 0x34 in byte 5 and 0x12 in byte 6, then
        /// returns 7. A count of zero or less writes nothing and returns offset unchanged.
        /// </summary>
        internal static int WriteLittleEndian(ushort value, byte[] buffer, int offset, int count) { for (; count > (int)(0x0); count--) { buffer[offset++] = (byte)value; value >>= (int)(0x8); }; return offset; }
        internal static int WriteLittleEndian(uint value, byte[] buffer, int offset, int count) { for (; count > (int)(0x0); count--) { buffer[offset++] = (byte)value; value >>= (int)(0x8); }; return offset; }
        internal static int WriteLittleEndian(ulong value, byte[] buffer, int offset, int count) { for (; count > (int)(0x0); count--) { buffer[offset++] = (byte)value; value >>= (int)(0x8); }; return offset; }

        public ResponseInfo() { LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC(); }
    }
}
