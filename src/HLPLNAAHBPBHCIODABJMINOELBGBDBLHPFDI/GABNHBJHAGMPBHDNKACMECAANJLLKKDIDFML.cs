using System;
using VistaDB;
using static HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.PJPCOPKAPNOECNAEDMHMDFOHDHIDDFHEDGOJ;
using static LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// A byte array kept in pages of its own: the row holds only its length and the position of
    /// its first page. An index node keeps here the keys that do not fit in its page.
    /// </summary>
    internal class GABNHBJHAGMPBHDNKACMECAANJLLKKDIDFML : BEFNIGGPKLDEEFMIGPKLAMOFEMCNFOCEGDJD
    {
        /// <summary>
        /// The stored form: the length (int) and the first page's position (ulong).
        /// </summary>
        private static readonly int ValueSize = 12;

        private ulong position = HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ;
        private int pageCount;
        private bool modified;

        internal GABNHBJHAGMPBHDNKACMECAANJLLKKDIDFML() : base(null, VistaDBType.VarBinary, ValueSize)
        {
            LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        internal GABNHBJHAGMPBHDNKACMECAANJLLKKDIDFML(GABNHBJHAGMPBHDNKACMECAANJLLKKDIDFML source) : base(source)
        {
            LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            position = source.position;
            pageCount = source.pageCount;
            modified = source.modified;
        }

        internal override object DummyNull => new byte[0];

        public override object MaxValue => null;

        public override Type SystemType => typeof(byte[]);

        /// <summary>
        /// A new value is written to new pages on the next save; the pages of the old one are
        /// released first.
        /// </summary>
        public override object Value
        {
            get { return base.Value; }
            set
            {
                base.Value = value;
                modified = true;
            }
        }

        protected override BEFNIGGPKLDEEFMIGPKLAMOFEMCNFOCEGDJD LEMJHDIDPMJKGBBPPHCBCAACBNMDHMBNGIDM(bool deep)
        {
            return new GABNHBJHAGMPBHDNKACMECAANJLLKKDIDFML(this);
        }

        internal override int BPBAFHNKHGPMDDPDHPIKIHBONOFLMCEKLHNA(BEFNIGGPKLDEEFMIGPKLAMOFEMCNFOCEGDJD previous)
        {
            return IsNull ? 0 : ValueSize;
        }

        internal override int AGODIJGDNMGOGLLBDCILFGBDFBCBMDNNLMOL(byte[] buffer, int offset, BEFNIGGPKLDEEFMIGPKLAMOFEMCNFOCEGDJD previous)
        {
            offset = VistaDB.Engine.Internal.ResponseInfo.WriteLittleEndian((ulong)((byte[])Value).Length, buffer, offset, 4);
            return VistaDB.Engine.Internal.ResponseInfo.WriteLittleEndian(position, buffer, offset, 8);
        }

        /// <summary>
        /// Reads the length and the page position; the bytes come from the pages in
        /// IMHIDCAC..., until then the value is zeroes of the stored length.
        /// </summary>
        internal override int PCJEEAIBCLODOCAOAIAFGKFHHKONGIDHFBJO(byte[] buffer, int offset, BEFNIGGPKLDEEFMIGPKLAMOFEMCNFOCEGDJD previous)
        {
            GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = new byte[BitConverter.ToInt32(buffer, offset)];
            position = BitConverter.ToUInt64(buffer, offset + 4);
            modified = false;
            return offset + ValueSize;
        }

        protected override long ICOBGKCLFALDOAKIFFJEIFKGKENIMMLMPAPJ(BEFNIGGPKLDEEFMIGPKLAMOFEMCNFOCEGDJD other)
        {
            byte[] left = (byte[])Value;
            byte[] right = (byte[])other.Value;
            for (int i = 0; i < left.Length && i < right.Length; i++)
            {
                if (left[i] != right[i])
                    return left[i] > right[i] ? 1 : -1;
            }
            return left.Length.CompareTo(right.Length);
        }

        /// <summary>
        /// Bytes the stored form takes in the row for a value of the length; the same for any
        /// length, as the value itself is in its pages.
        /// </summary>
        internal int NDCEBLEKOGLGFPEPJILPDJGNDFNHNBGINAHD(int length, int pageSize)
        {
            return ValueSize;
        }

        /// <summary>
        /// Releases the value's pages; the value itself stays.
        /// </summary>
        internal void BKIDKLLHIMIDEBJCMAAOPCLMCFDJBEIOFMFB(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA storage)
        {
            if (position != HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ && pageCount > 0)
                storage.PGJOLNMJNHBDFHPHIHABPCPKBKBAGEDEBGOP(position, pageCount);

            position = HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ;
            pageCount = 0;
            modified = true;
        }

        /// <summary>
        /// Writes a changed value to new pages of the storage, releasing the old ones.
        /// </summary>
        internal void IOFMGDOFOOGFMIALLDLFOMPEJOOHFABJKHOH(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA storage, bool allowInRow)
        {
            if (!modified)
                return;

            BKIDKLLHIMIDEBJCMAAOPCLMCFDJBEIOFMFB(storage);
            modified = false;

            byte[] data = (byte[])Value;
            if (data == null || data.Length == 0)
                return;

            int pageSize = storage.OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK();
            pageCount = (data.Length + pageSize - 1) / pageSize;
            position = storage.GFAGCMOJPCDIMHNHFFCFNDFLLMJIAMJAEEBE(pageCount);

            int count = data.Length;
            int offset = 0;
            while (count > 0)
                offset = storage.IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO().WriteBlock(storage, position + (ulong)offset, data, offset, ref count);
        }

        /// <summary>
        /// Reads the value from its pages at once.
        /// </summary>
        internal void IMHIDCACDMGDEKFAAEJFLCBBNNLHCCFCMPAC(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA storage, bool lazy, PJPCOPKAPNOECNAEDMHMDFOHDHIDDFHEDGOJ row, bool raw)
        {
            byte[] data = (byte[])Value;
            if (modified || data == null || data.Length == 0 || position == HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ)
                return;

            int pageSize = storage.OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK();
            pageCount = (data.Length + pageSize - 1) / pageSize;

            int count = data.Length;
            int offset = 0;
            while (count > 0)
                offset = storage.IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO().ReadBlock(storage, position + (ulong)offset, data, offset, ref count);
        }
    }
}
