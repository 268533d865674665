/*
 * Keeps a money value as a decimal column of type Money with a fixed size; instances are made
 * empty, from a decimal, or as copies, and cloning goes through the copy constructor.
 */
using static HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row;
using static LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// Column value for money: a decimal declared as Money (or SmallMoney).
    /// </summary>
    internal class JHHALGENLHAJFKCBKNPKPOMMOPOGPFCBKJGK : DecimalColumn
    {
        private static readonly int ValueSize = 14;

        internal JHHALGENLHAJFKCBKNPKPOMMOPOGPFCBKJGK() : base(VistaDB.VistaDBType.Money, ValueSize)
        {
            LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        internal JHHALGENLHAJFKCBKNPKPOMMOPOGPFCBKJGK(decimal value) : this()
        {
            // Runs after this() has set the type and size, so the value is stored on a column that
            // is already set up.
            GPKKBOCMDFGEFFELKFCIBPNODDHFJODGEMKH = value;
        }

        internal JHHALGENLHAJFKCBKNPKPOMMOPOGPFCBKJGK(JHHALGENLHAJFKCBKNPKPOMMOPOGPFCBKJGK source) : base(source)
        {
            LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        protected override Column LEMJHDIDPMJKGBBPPHCBCAACBNMDHMBNGIDM(bool deep)
        {
            // The deep flag is not used here, so every clone is made the same way.
            return new JHHALGENLHAJFKCBKNPKPOMMOPOGPFCBKJGK(this);
        }
    }
}
