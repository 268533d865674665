using System;

namespace GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL
{
	/// <summary>
	/// The operand stack. While parsing it holds the entries waiting for their operands; while
	/// compiling, one node per entry, whose syntax entries carry the operand types; while
	/// evaluating, the values, each operator writing its result into its first operand's slot.
	/// </summary>
	internal class CDOPIHDHJOHMCGIAOJHPLBCBFOFHEJJDNCGE : JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK
	{
		internal CDOPIHDHJOHMCGIAOJHPLBCBFOFHEJJDNCGE()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// A node of its own for the entry, so the code list keeps its entries as they are.
		/// </summary>
		private static NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA Copy(NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA entry)
		{
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA node = new NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA(entry.JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD());
			node.SetValue(entry.GetValue());
			node.AHFEPNDEHPELEAPKIHEPPPINJNNFOBABMPEI(entry.GetFacade());
			return node;
		}

		internal NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA PDELODMPJMKGDMMLEGOJBJACMBGMBPEMLAJF(NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA entry)
		{
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA node = Copy(entry);
			EBHBIDLAFMLBHGENDBDANIHLEBAGLPNJONKH(node);
			return node;
		}

		/// <summary>
		/// Moves the top by the count; entries above it stay in the list until overwritten.
		/// </summary>
		internal void ELIMILHLECADKIDIEKEPHIFCFIIEPHNDCOAI(int count)
		{
			EBKCIOGECDEHDKEJKCLEDMCPMGOFFKONLKAE += count;
		}

		internal NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA GJDCEFEDHLIGHAHDBGFHBKGIFIBCNBIEEPHK()
		{
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA entry = this[--EBKCIOGECDEHDKEJKCLEDMCPMGOFFKONLKAE];
			RemoveAt(EBKCIOGECDEHDKEJKCLEDMCPMGOFFKONLKAE);
			return entry;
		}

		/// <summary>
		/// Runs one entry of the code list: an entry without operands gets a slot of its own,
		/// any other works on the slots of its operands and leaves its value in the first.
		/// </summary>
		internal void CGCGKHJMMLFFLJNBIPECCLGBCIABABOHNJHF(NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA entry, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN context, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA database, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row source, ref bool skip, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row target)
		{
			int index = EBKCIOGECDEHDKEJKCLEDMCPMGOFFKONLKAE - entry.GetArgumentCount();
			if (entry.GetArgumentCount() == 0)
			{
				EBHBIDLAFMLBHGENDBDANIHLEBAGLPNJONKH(Copy(entry));
			}
			entry.JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD().Execute(this, index, context, database, source, ref skip, target);
			EBKCIOGECDEHDKEJKCLEDMCPMGOFFKONLKAE = index + 1;
		}

		/// <summary>
		/// The value left at the bottom of the stack by the last evaluation.
		/// </summary>
		internal HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column JGJCCOFGIBDDKJCKDFILEHBIMHODBHPHHDLF()
		{
			return this[0].GetValue();
		}
	}
}
