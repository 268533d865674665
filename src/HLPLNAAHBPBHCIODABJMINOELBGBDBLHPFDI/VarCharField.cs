/*
 * Defines a variable-length character field that tags itself as VarChar and is the base of
 * NCharField. It passes value, maximum length, code page, culture and the case flag straight to
 * its base class.
 */
using System.Globalization;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// Internal VistaDB variable length character field class
    /// </summary>
    internal class VarCharField : CJCPGFKDDJHMJNEFCDADIIFLCOEMDBMOOIBJ
    {
        /// <summary>
        /// Takes its arguments in the order value, maximum length, code page, culture,
        /// case-insensitivity, which matches how NCharField calls it.
        /// </summary>
        internal VarCharField
            (string e, int i, int p, CultureInfo @as, bool by)
            : base(e, i, p, @as, by)
        {
            
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            EDCHKNEPPPNHIFKDFABGEPHIKPFEKIHIEOBD(VistaDB.VistaDBType.VarChar);
            
        }
        internal VarCharField(VarCharField e)
            : base(e)
        {
             LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

    	/// <summary>
    	/// Ignores the flag. Subclasses override this method so that a copy keeps their own type.
    	/// </summary>
    	protected override Row.Column LEMJHDIDPMJKGBBPPHCBCAACBNMDHMBNGIDM(bool e)
        {
            return new VarCharField(this);
        }

		#region Class Overloads
	    /// <summary>
	    /// A null field prints as the literal "&lt;null&gt;" instead of an empty string, so it can
	    /// be told apart from an empty value.
	    /// </summary>
	    public override string ToString()
	    {
		    return (IsNull) ? "<null>" : Value.ToString();
	    }
		#endregion
	}
}
