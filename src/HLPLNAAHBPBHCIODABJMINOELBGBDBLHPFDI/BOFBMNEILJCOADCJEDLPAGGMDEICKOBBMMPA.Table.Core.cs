namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal abstract partial class BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA
    {
        /// <summary>
        /// Keeps the cursor's place, to be gone back to by the matching restore.
        /// </summary>
        internal abstract void EJKECFEEOIGENNLGCMBLGMKKOEMNKGJJEHPB();

        /// <summary>
        /// Puts the cursor back where it was kept.
        /// </summary>
        internal abstract void CKMAHDKHDPCOKGJIHEKMAHGKLOPMFMJHBCKF();

        /// <summary>
        /// A key of the rowset's layout from the expression: its parts, split at ';', are
        /// evaluated in turn into the key's columns; the columns left over take the lowest value
        /// for a low key and the highest for a high one.
        /// </summary>
        internal abstract Row NDNHGGPDLGHAAJHKNGGCIHPADLGMOJDEEGLM(string expression, bool low);

        /// <summary>
        /// Tells the rowset that a setting of its environment changed; false when it cannot take
        /// the new value. A rowset without settings of its own takes every value.
        /// </summary>
        internal virtual bool HAILJGOJHLNNPGBGFCKMEDPAENGMOKCOPPKO(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN.Settings setting, object value)
        {
            return true;
        }
    }
}
