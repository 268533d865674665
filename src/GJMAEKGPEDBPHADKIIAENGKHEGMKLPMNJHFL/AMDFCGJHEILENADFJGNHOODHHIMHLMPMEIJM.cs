using System;
using System.Collections.Generic;
using VistaDB;

namespace GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL
{
	/// <summary>
	/// An entry of the syntax table of the row-expression language: its text, id, kind, priority,
	/// result type and operand types. A group opener also carries the text it takes before its
	/// first operand, the separator and skip character inside it and the entry that closes it.
	/// </summary>
	internal class AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
	{
		/// <summary>
		/// BgnGroup is 0: the evaluator takes operation 0 as a group whose operands are counted
		/// up to the matching end-of-group entry.
		/// </summary>
		internal enum Operations
		{
			BgnGroup,
			EndGroup,
			Delimiter,
			Nomark,
			And,
			Or,
			Xor,
			Not,
			True,
			False,
			Null,
			IsNull,
			Equivalence,
			Great,
			GreatEqual,
			Less,
			LessEqual
		}

		/// <summary>
		/// From the loosest binding to the tightest: a pending entry of a priority at least that
		/// of the incoming one is taken off first.
		/// </summary>
		internal enum Priorities
		{
			MinPriority,
			Endline,
			Setting,
			Bitwise,
			IsBitwise,
			Comparing,
			Summation,
			Mutliplication,
			UnarySummation,
			StdOperator,
			Generator,
			MaximumPriority
		}

		private char[] text;
		private int id;
		private Operations operation;
		private Priorities priority;
		private VistaDBType resultType;
		private List<VistaDBType> parameters = new List<VistaDBType>();
		private int parameterCount = -1;
		private char[] openText;
		private char[] delimiterText;
		private char skipChar = ' ';
		private char[] closeText;
		private int group = -1;
		private int index;

		/// <summary>
		/// Marks an entry after which an operator takes its unary form.
		/// </summary>
		protected bool KDOJHLFBHOHEGNDOBFLFOAEFKPGEFOHMELNI;

		/// <summary>
		/// Index of the unary form of the entry in the syntax table; 0 when it has none.
		/// </summary>
		protected int CJCCKEAJGBFPMENFIKIPEDGOCJCBMFNAOJNK;

		protected AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		internal AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM(string text, int id, Operations operation, Priorities priority, VistaDBType resultType)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			this.text = text == null ? null : text.ToCharArray();
			this.id = id;
			this.operation = operation;
			this.priority = priority;
			this.resultType = resultType;
		}

		/// <summary>
		/// A function: its operands stand in brackets after its name, separated by commas.
		/// </summary>
		internal AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM(string text, int id, Operations operation, Priorities priority, VistaDBType resultType, int parameterCount)
			: this(text, id, operation, priority, resultType, "(", ",", ' ', ")")
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			this.parameterCount = parameterCount;
		}

		internal AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM(string text, int id, Operations operation, Priorities priority, VistaDBType resultType, string open, string delimiter, char skip, string close)
			: this(text, id, operation, priority, resultType)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			openText = open == null ? null : open.ToCharArray();
			delimiterText = delimiter == null ? null : delimiter.ToCharArray();
			skipChar = skip;
			closeText = close == null ? null : close.ToCharArray();
		}

		/// <summary>
		/// The group is the syntax index of the entry paired with this one.
		/// </summary>
		internal AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM(string text, int id, Operations operation, Priorities priority, VistaDBType resultType, string open, string delimiter, char skip, string close, int group)
			: this(text, id, operation, priority, resultType, open, delimiter, skip, close)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			this.group = group;
		}

		#region Entry

		internal char[] LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH()
		{
			return text;
		}

		internal int KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA()
		{
			return id;
		}

		internal Operations KODEADINNAJOMCHAJNODFKNLPLHNADCKHALC()
		{
			return operation;
		}

		internal int GetPriority()
		{
			return (int)priority;
		}

		internal VistaDBType EHNJCIKELBAIFOLGEMBIAPGIALGDNJMAELMC()
		{
			return resultType;
		}

		internal int JGGOBGJKKLKECLAGJPPMAGKFLEBLDIHKAHNA()
		{
			return index;
		}

		internal void AMPBHMJBFODKOOIOCPAGGEFPPMDHBELLFPNC(int index)
		{
			this.index = index;
		}

		/// <summary>
		/// Syntax index of the entry that closes this group.
		/// </summary>
		internal int KEPMPOEMFMDKAPKODAIHCKNOAELOHMDIPAJF()
		{
			return group;
		}

		internal int GKDOHFAJPLDBDHPJKFDNKKFMALIFLMIJJMHA()
		{
			return group;
		}

		internal void SetGroupEnd(int index)
		{
			group = index;
		}

		internal char[] GetPrefix()
		{
			return openText;
		}

		internal char[] GetDelimiter()
		{
			return delimiterText;
		}

		internal char GetSkipChar()
		{
			return skipChar;
		}

		internal char[] GetEndMarker()
		{
			return closeText;
		}

		internal bool HasUnaryForm()
		{
			return CJCCKEAJGBFPMENFIKIPEDGOCJCBMFNAOJNK > 0;
		}

		internal int GetUnaryIndex()
		{
			return CJCCKEAJGBFPMENFIKIPEDGOCJCBMFNAOJNK;
		}

		internal bool AllowsUnary()
		{
			return KDOJHLFBHOHEGNDOBFLFOAEFKPGEFOHMELNI;
		}

		/// <summary>
		/// Length of the entry's text when it stands at the index of the source, else 0.
		/// </summary>
		internal int Compare(char[] source, int index, StringComparer comparer)
		{
			if (text == null || text.Length == 0 || index + text.Length > source.Length)
			{
				return 0;
			}
			return comparer.Equals(new string(source, index, text.Length), new string(text)) ? text.Length : 0;
		}

		internal bool Test(char[] source, int index, StringComparer comparer)
		{
			return source != null && Compare(source, index, comparer) > 0;
		}

		#endregion

		#region Operands

		internal void EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP(VistaDBType type)
		{
			parameters.Add(type);
		}

		internal void AALDCINPHGEIJKPFACCCHEBMLDOPDHALAPIB(int slot, VistaDBType type)
		{
			parameters[slot] = type;
		}

		/// <summary>
		/// Operand count: the one given to a function, else the count of registered operands.
		/// </summary>
		internal int NGAPKOJOFOJKJNMEDDOODCLEKIACNBAHOBHJ()
		{
			return parameterCount < 0 ? parameters.Count : parameterCount;
		}

		/// <summary>
		/// True when an operand of the type fits the slot; an Unknown slot takes any type.
		/// </summary>
		internal bool FOBOLLGONMNNBPADNGMEHPKJGBBKOMLHDLJC(int slot, VistaDBType type)
		{
			return parameters[slot] == VistaDBType.Unknown || parameters[slot] == type;
		}

		/// <summary>
		/// Binds the entry to the operands that start at the index of the operand stack.
		/// </summary>
		internal void LLLIPMMLOEPPPACFHBCFGIJECENACPLLPLAF(CDOPIHDHJOHMCGIAOJHPLBCBFOFHEJJDNCGE operands, int index)
		{
			PGJEHMOEPNFBBDNJOGPJLELHJHDIFOOFFEHL(operands, index, resultType);
		}

		protected virtual void PGJEHMOEPNFBBDNJOGPJLELHJHDIFOOFFEHL(CDOPIHDHJOHMCGIAOJHPLBCBFOFHEJJDNCGE operands, int index, VistaDBType resultType)
		{
			this.resultType = resultType;
		}

		/// <summary>
		/// A copy with its own operand types, so binding it leaves the syntax table as it is.
		/// </summary>
		internal virtual AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM BHOEOAMNJPGEBENBCAPNPLGHNBCDMNCFOOMM()
		{
			AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM clone = (AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM)MemberwiseClone();
			clone.parameters = new List<VistaDBType>(parameters);
			return clone;
		}

		#endregion

		internal void Execute(JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK stack, int index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN context, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA database, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row source, ref bool skip, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row target)
		{
			FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(stack, index, context, database, source, ref skip, target);
		}

		/// <summary>
		/// Works out the entry's value into the stack slot at the index, from the operands that
		/// start there. Markers and brackets have nothing to work out.
		/// </summary>
		protected virtual void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK stack, int index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN context, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA database, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row source, ref bool skip, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row target)
		{
		}
	}
}
