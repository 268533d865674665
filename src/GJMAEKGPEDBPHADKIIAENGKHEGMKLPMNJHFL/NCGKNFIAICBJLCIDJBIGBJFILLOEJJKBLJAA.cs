using System;
using VistaDB;

namespace GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL
{
	/// <summary>
	/// An entry of the code list and of the evaluation stack: a syntax entry with the value it
	/// holds, the storage a variable belongs to and, once compiled, the count of its operands
	/// and of the entries its operands are built from.
	/// </summary>
	internal class NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA
	{
		private AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM signature;
		private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column value;
		private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA context;
		private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row marks;
		private int argumentCount;
		private int subtreeSize;
		private int delimiterCount;
		private int textStart;
		private int textEnd;

		internal NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM signature)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			this.signature = signature;
		}

		internal AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD()
		{
			return signature;
		}

		internal void PLJFIMJOEOCDFDGEBPINGBOBMDCKPIPICCBF(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM signature)
		{
			this.signature = signature;
		}

		internal HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column GetValue()
		{
			return value;
		}

		internal void SetValue(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column value)
		{
			this.value = value;
		}

		internal HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA GetFacade()
		{
			return context;
		}

		internal void AHFEPNDEHPELEAPKIHEPPPINJNNFOBABMPEI(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA context)
		{
			this.context = context;
		}

		/// <summary>
		/// The columns a mark-mode operator has gathered into this entry, or null.
		/// </summary>
		internal HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row HLLOHIECPBJMLANMONOGLNIGDNFJJALOKPKC()
		{
			return marks;
		}

		internal void AOLPNIIFNFINEEFAGKOIJEMBHEOBIHMEDDFE(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row marks)
		{
			this.marks = marks;
		}

		/// <summary>
		/// Separators met inside the group this entry opens.
		/// </summary>
		internal int DAOBLLOKNJNAMAMHEAMIIJHBPKIMLJDBDJIN()
		{
			return delimiterCount;
		}

		internal void SetPatternMatch(int count)
		{
			delimiterCount = count;
		}

		internal int GetArgumentCount()
		{
			return argumentCount;
		}

		internal void KAKOGFBIPIBALBBLNDNJJLDOMHLDNBJAAKOO(int count)
		{
			argumentCount = count;
		}

		internal int HIFHCPFBPHIHHIGECEFDAIEGABKFOLIMJHHI()
		{
			return subtreeSize;
		}

		internal void EHNAKAFLDFKAGCOJJFPHPMLDMALCMJOOMPHK(int size)
		{
			subtreeSize = size;
		}

		/// <summary>
		/// Takes what compiling worked out on the stack node: the bound entry and the counts.
		/// </summary>
		internal void IBABHCOOOJCHNJGIEIDIMALNJIFONCOHMABF(NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA node)
		{
			signature = node.signature;
			argumentCount = node.argumentCount;
			subtreeSize = node.subtreeSize;
		}

		/// <summary>
		/// Positions in the expression text where the group this entry opens starts and ends.
		/// </summary>
		internal void ParsingToken(int position)
		{
			textStart = position;
		}

		internal void ParsedToken(int position)
		{
			textEnd = position;
		}
	}
}
