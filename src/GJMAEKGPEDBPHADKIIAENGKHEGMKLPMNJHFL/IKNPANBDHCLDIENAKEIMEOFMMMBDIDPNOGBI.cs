/*
 * Holds two stacks of expression nodes that parse, compile and evaluate one expression:
 * ParseString and ParseNumber turn quoted text and numeric literals into constant operands, while
 * PushVariable, PushTerminator and PushOperatorById add other nodes. Compile then calls Reduce
 * repeatedly, and each call pops an operator, counts its arguments and picks the first matching
 * overload from the syntax table. Evaluate pops the compiled operators one by one through
 * ParseNext until it meets the terminator, then keeps the final value in result. SetSyntax must be
 * called before any method that reads the syntax table, and SetExpression before the literal
 * parsers.
 */
using System;
using System.Collections.Generic;
using VistaDB.DDA;
using VistaDB.Diagnostic;
using VistaDB;

namespace GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL
{
	class IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI
	{
		/// <summary>
		/// Literal characters the parsers test against, assigned in the static constructor rather
		/// than inline.
		/// </summary>
		internal static readonly char QuoteChar;
		
		internal static readonly char DecimalPoint;
		
		internal static readonly char ExponentLower;
		
		internal static readonly char ExponentUpper;
		
		internal static readonly char MinusSign;
		
		internal static readonly char PlusSign;
		
		internal static readonly char DecimalSuffix;
		
		/// <summary>
		/// Pushed to by PushOperator and PushOperatorById, and popped by Reduce during Compile and
		/// by ParseNext during Evaluate.
		/// </summary>
		private JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK operatorStack;
		
		/// <summary>
		/// Pushed to by the literal parsers and the Push methods; Reduce groups its slots into
		/// argument lists.
		/// </summary>
		private CDOPIHDHJOHMCGIAOJHPLBCBFOFHEJJDNCGE operandStack;
		
		private LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN database;
		
		private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA context;
		
		private char[] expression;
		
		private EPOAPNJFAPLFIFOOPBEAAKGEBKIJGEFPGKHC syntax;
		
		/// <summary>
		/// Target row for the current Evaluate call, or null; it is passed to each node evaluation.
		/// </summary>
		protected HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row columns;
		
		/// <summary>
		/// Value taken from the operand stack at the end of Evaluate; it stays null until the first
		/// evaluation.
		/// </summary>
		private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column result;
		
		internal IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN database, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA context)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			// Both stacks are created once here and later emptied by Clear, so one instance can be
			// reused for several expressions.
			operatorStack = new JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK();
			operandStack = new CDOPIHDHJOHMCGIAOJHPLBCBFOFHEJJDNCGE();
			this.database = database;
			this.context = context;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		internal char[] GetExpression()
		{
			return expression;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		internal HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA GetContext()
		{
			return context;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		internal HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row GetColumns()
		{
			return columns;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		internal HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column GetResult()
		{
			return result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		internal bool GetIsTrue()
		{
			// True only for a non-null Bit value holding true; a null Bit, any other type or a
			// missing result all give false.
			return result != (HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column)null && result.Type == VistaDB.VistaDBType.Bit && !result.IsNull && (bool)result.Value;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		internal VistaDB.VistaDBType GetResultType()
		{
			// Reads the type stored in the bottom operand slot, which Compile checks after
			// reducing when a boolean result is required.
			return (operandStack[0].JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD().EHNJCIKELBAIFOLGEMBIAPGIALGDNJMAELMC());
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		internal int GetOperatorCount()
		{
			return operatorStack.Count;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		internal void SetSyntax(EPOAPNJFAPLFIFOOPBEAAKGEBKIJGEFPGKHC value)
		{
			syntax = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		internal HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column GetFirstVariable()
		{
			// Returns the value of the first variable node met while enumerating the operator
			// stack, or null if it holds none.
			foreach (NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA op in operatorStack)
			{
				if (op.JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD().KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA() == syntax.DEAGLMDHLJPKDLHHLAAEIIHPAMLNPJPDKGNF)
				{
					return op.GetValue();
				}
			}
			return null;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		internal bool GetSpecialFlag()
		{
			// Returns false for every instance.
			return false;
		}
		
		private bool PrepareStacks()
		{
			// The operand stack's step sits in finally so that it runs even when the operator
			// stack's step throws; only the operator stack's result decides success.
			try
			{
				return operatorStack.CJEHLOAPHDEIGDMNGDNHFEKDHNGGFBABMPFA();
			}
			finally
			{
				operandStack.CJEHLOAPHDEIGDMNGDNHFEKDHNGGFBABMPFA();
			}
		}
		
		private NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA PopOperator()
		{
			return operatorStack.BCPMJFCEHBLAFAIIDGAAHHEELNBLLPOBLAEN();
		}
		
		private NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA TakeOperator()
		{
			return operatorStack.BPKCPECCGDBOOHLLHDFBGLEFLINMGOMPOBPL();
		}
		
		private NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA PeekOperator()
		{
			return operatorStack.DIBPCEFGMIBEFMONOCHJLKECGLONAJBLAENE();
		}
		
		private int Reduce()
		{
			// Reduce pops one operator and builds its node over the operands above it, then
			// returns the new top index (0 or more) so Compile keeps looping. Negative codes end
			// the loop: -1 means finished, and -285 to -290 are errors that Compile returns with
			// the sign flipped.
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA op = PopOperator();
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA node = operandStack.PDELODMPJMKGDMMLEGOJBJACMBGMBPEMLAJF(op);
			AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM entry = op.JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD();
			int id = entry.KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA();
			AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM.Operations operation = entry.KODEADINNAJOMCHAJNODFKNLPLHNADCKHALC();
			int entryIndex = entry.JGGOBGJKKLKECLAGJPPMAGKFLEBLDIHKAHNA();
			int argCount;
			int top = operandStack.OFPGMMHLANOOKHLEFCBPMIOCLOOLIMDKEEJJ();
			int index = top;
			// The terminator ends the reduction; CheckFinished gives -1 only when top - 1 is 0,
			// which means top is 1, and -285 otherwise.
			if (id == syntax.MOPGMBOFPIGCIOEDPCEFKPJCNLFMKBAHGEOJ)
			{
				return CheckFinished(0, top - 1);
			}
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA candidate;
			AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM candidateEntry;
			// Operation value 0 marks a variable-length call, whose arguments are counted from the
			// matching EndGroup marker instead of taken from the syntax entry.
			if ((int)operation == 0)
			{
				argCount = 0;
				for (; index >= 0; index--)
				{
					candidate = operandStack[index];
					candidateEntry = candidate.JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD();
					if (candidateEntry.KODEADINNAJOMCHAJNODFKNLPLHNADCKHALC() == AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM.Operations.EndGroup && candidateEntry.JGGOBGJKKLKECLAGJPPMAGKFLEBLDIHKAHNA() == entry.KEPMPOEMFMDKAPKODAIHCKNOAELOHMDIPAJF())
					{
						// Counts the operands above the marker; for example, with top 5 and the
						// marker at index 2, argCount is 2.
						argCount = top - index - 1;
						operandStack.CIHMBHBLEHDHJPFCOBMPKMAPKGAJPKONFHNK(index);
						RemoveOperator(candidateEntry.KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA(), AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM.Operations.EndGroup);
						// For this group id the reduction stops after both group markers are
						// removed and returns the new top, without building a node.
						if (id == syntax.EGBMJMJHMIMEFPKOILCCLHDOMDKEJDOKLAPA)
						{
							RemoveOperator(id, AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM.Operations.BgnGroup);
							operandStack.BPKCPECCGDBOOHLLHDFBGLEFLINMGOMPOBPL();
							return operandStack.OFPGMMHLANOOKHLEFCBPMIOCLOOLIMDKEEJJ();
						}
						top = operandStack.OFPGMMHLANOOKHLEFCBPMIOCLOOLIMDKEEJJ();
						break;
					}
				}
				if (index < 0)
				{
					// No EndGroup marker with the expected index was found anywhere down the
					// stack.
					return -286;
				}
				if (argCount - op.DAOBLLOKNJNAMAMHEAMIIJHBPKIMLJDBDJIN() > 1)
				{
					return -287;
				}
				// Overloads with the same id and operation are consecutive entries in the syntax
				// table, so stepping entryIndex walks through them until the argument count
				// matches; -1 skips this search.
				if (entry.NGAPKOJOFOJKJNMEDDOODCLEKIACNBAHOBHJ() != -1)
				{
					while (argCount != entry.NGAPKOJOFOJKJNMEDDOODCLEKIACNBAHOBHJ() && (entry.KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA() == id && entry.KODEADINNAJOMCHAJNODFKNLPLHNADCKHALC() == operation))
					{
						entry = syntax[entryIndex = entryIndex + 1];
					}
				}
				// The walk left the overload run without matching the argument count.
				if (entry.KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA() != id || entry.KODEADINNAJOMCHAJNODFKNLPLHNADCKHALC() != operation)
				{
					return -288;
				}
			}
			else
			{
				argCount = entry.NGAPKOJOFOJKJNMEDDOODCLEKIACNBAHOBHJ();
			}
			bool matches;
			int argIndex, firstArg;
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA arg;
			if (entry.KODEADINNAJOMCHAJNODFKNLPLHNADCKHALC() != AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM.Operations.EndGroup)
			{
				if (argCount > 0)
				{
					// Tries each overload in turn and checks the argCount operands just below the
					// top slot; for example, with top 4 and two arguments, slots 2 and 3 are
					// checked against argument positions 0 and 1.
					while (entry.KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA() == id && entry.KODEADINNAJOMCHAJNODFKNLPLHNADCKHALC() == operation)
					{
						argCount = entry.NGAPKOJOFOJKJNMEDDOODCLEKIACNBAHOBHJ();
						matches = true;
						index = top - argCount;
						// The stack is too shallow for this overload; the next one is tried if
						// this overload takes arguments, else -285 is returned.
						if (index < 0)
						{
							if (entry.NGAPKOJOFOJKJNMEDDOODCLEKIACNBAHOBHJ() > 0)
							{
								entry = syntax[entryIndex = entryIndex + 1];
							}
							else
							{
								return -285;
							}
						}
						else
						{
							argIndex = 0;
							firstArg = index;
							while (matches && argIndex < argCount)
							{
								arg = operandStack[index];
								matches = entry.FOBOLLGONMNNBPADNGMEHPKJGBBKOMLHDLJC(argIndex, arg.JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD().EHNJCIKELBAIFOLGEMBIAPGIALGDNJMAELMC());
								argIndex++;
								index++;
							}
							if (matches && argIndex == argCount)
							{
								// On a full type match the chosen entry is replaced with the
								// object returned by this call, which is then handed the operand
								// stack and the index of the first argument.
								entry = entry.BHOEOAMNJPGEBENBCAPNPLGHNBCDMNCFOOMM();
								entry.LLLIPMMLOEPPPACFHBCFGIJECENACPLLPLAF(operandStack, firstArg);
								break;
							}
							entry = syntax[entryIndex = entryIndex + 1];
						}
					}
					// Every overload was tried and none matched the argument types.
					if (entry.KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA() != id || entry.KODEADINNAJOMCHAJNODFKNLPLHNADCKHALC() != operation)
					{
						return -289;
					}
				}
				if (argCount == 0)
				{
					// With no arguments the overload is chosen by the node's value type; a null
					// value accepts the first entry of the run.
					while (entry.KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA() == id && entry.KODEADINNAJOMCHAJNODFKNLPLHNADCKHALC() == operation)
					{
						if (node.GetValue() == (HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column)null || node.GetValue().InternalType == entry.EHNJCIKELBAIFOLGEMBIAPGIALGDNJMAELMC())
						{
							break;
						}
						entry = syntax[entryIndex = entryIndex + 1];
					}
					if (entry.KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA() != id || entry.KODEADINNAJOMCHAJNODFKNLPLHNADCKHALC() != operation)
					{
						return -290;
					}
				}
			}
			// Removes the arguments from the stack before the subtree size is counted from the new
			// top.
			operandStack.ELIMILHLECADKIDIEKEPHIFCFIIEPHNDCOAI(-argCount);
			node.KAKOGFBIPIBALBBLNDNJJLDOMHLDNBJAAKOO(argCount);
			node.PLJFIMJOEOCDFDGEBPINGBOBMDCKPIPICCBF(entry);
			// Total is argCount plus the sizes stored on each argument, so two argument nodes of
			// size 0 give 2, and a parent over them adds their counts in turn.
			int total = argCount;
			index = operandStack.OFPGMMHLANOOKHLEFCBPMIOCLOOLIMDKEEJJ();
			for (; index < operandStack.OFPGMMHLANOOKHLEFCBPMIOCLOOLIMDKEEJJ() + argCount; index++)
			{
				total += operandStack[index].HIFHCPFBPHIHHIGECEFDAIEGABKFOLIMJHHI();
			}
			node.EHNAKAFLDFKAGCOJJFPHPMLDMALCMJOOMPHK(total);
			op.IBABHCOOOJCHNJGIEIDIMALNJIFONCOHMABF(node);
			// The slot now at the top takes the resolved entry of the node, so later reductions
			// see this node's result type.
			operandStack.DIBPCEFGMIBEFMONOCHJLKECGLONAJBLAENE().PLJFIMJOEOCDFDGEBPINGBOBMDCKPIPICCBF(node.JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD());
			return operandStack.OFPGMMHLANOOKHLEFCBPMIOCLOOLIMDKEEJJ();
		}
		
		private void RemoveOperator(int id, AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM.Operations operation)
		{
			// Searches from the top down and removes only the first match; nothing changes if no
			// entry matches.
			for (int index = operatorStack.OFPGMMHLANOOKHLEFCBPMIOCLOOLIMDKEEJJ(); index >= 0; index--)
			{
				AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM entry = operatorStack[index].JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD();
				if (entry.KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA() == id && entry.KODEADINNAJOMCHAJNODFKNLPLHNADCKHALC() == operation)
				{
					operatorStack.CIHMBHBLEHDHJPFCOBMPKMAPKGAJPKONFHNK(index);
					return;
				}
			}
		}
		
		private int CheckFinished(int expected, int actual)
		{
			// Returns -1 when the two values are equal and -285 otherwise, in the same codes
			// Reduce uses.
			if (expected != actual)
			{
				return -285;
			}
			return -1;
		}
		
		private NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA ParseNext(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row source)
		{
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA op = PopOperator();
			bool skip = false;
			// The operator stack's position is saved and restored around the node evaluation, so
			// whatever that evaluation does to it, the next pop continues from the same place.
			int savedPosition = operatorStack.EBKCIOGECDEHDKEJKCLEDMCPMGOFFKONLKAE;
			operandStack.CGCGKHJMMLFFLJNBIPECCLGBCIABABOHNJHF(op, database, context, source, ref skip, columns);
			operatorStack.EBKCIOGECDEHDKEJKCLEDMCPMGOFFKONLKAE = savedPosition;
			return SkipGroup(op, skip);
		}
		
		private NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA SkipGroup(NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA op, bool skip)
		{
			AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM entry = op.JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD();
			// A skip request is ignored for the terminator, so evaluation always reaches the end
			// of the expression.
			skip = skip && !(entry.KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA() == syntax.MOPGMBOFPIGCIOEDPCEFKPJCNLFMKBAHGEOJ);
			if (!skip)
			{
				return op;
			}
			int groupId = entry.GKDOHFAJPLDBDHPJKFDNKKFMALIFLMIJJMHA();
			// Depth starts at -1 so the first popped operator counts as depth 0; popping stops at
			// the terminator or at an operator with operation value 0 and the saved group id whose
			// stored size equals the depth reached.
			int depth = -1;
			do
			{
				op = PopOperator();
				entry = op.JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD();
				depth++;
			}
			while (entry.KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA() != syntax.MOPGMBOFPIGCIOEDPCEFKPJCNLFMKBAHGEOJ && (op.HIFHCPFBPHIHHIGECEFDAIEGABKFOLIMJHHI() != depth || ((int)entry.KODEADINNAJOMCHAJNODFKNLPLHNADCKHALC() != 0 || entry.KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA() != groupId)));
			return op;
		}
		
		internal void Clear()
		{
			operatorStack.EEDPCCJDKMNKIKCNGMFJJDNJKEDIBMINEFKH();
			operandStack.EEDPCCJDKMNKIKCNGMFJJDNJKEDIBMINEFKH();
		}
		
		internal void SetExpression(string text)
		{
			// A null text throws here, because Length is read before anything is copied.
			expression = new char[text.Length];
			text.CopyTo(0, expression, 0, expression.Length);
		}
		
		internal void PushOperand(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM entry)
		{
			operandStack.EBHBIDLAFMLBHGENDBDANIHLEBAGLPNJONKH(new NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA(entry));
		}
		
		internal void PushOperand(NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA operand)
		{
			operandStack.EBHBIDLAFMLBHGENDBDANIHLEBAGLPNJONKH(operand);
		}
		
		internal NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA PopOperand()
		{
			return operandStack.GJDCEFEDHLIGHAHDBGFHBKGIFIBCNBIEEPHK();
		}
		
		internal NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA PeekOperand()
		{
			return operandStack.DIBPCEFGMIBEFMONOCHJLKECGLONAJBLAENE();
		}
		
		internal void PushTerminator()
		{
			// The terminator entry is what Reduce, SkipGroup, FlushOperands and Evaluate test for
			// to detect the end.
			PushOperand(syntax[syntax.MOPGMBOFPIGCIOEDPCEFKPJCNLFMKBAHGEOJ]);
		}
		
		internal void PushVariable(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA variableContext, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column value)
		{
			// Each variable node takes its value and its own context, and GetVariables and
			// GetFirstVariable later find it by this id.
			int id = syntax.DEAGLMDHLJPKDLHHLAAEIIHPAMLNPJPDKGNF;
			PushOperand(syntax[id]);
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA operand = PeekOperand();
			operand.SetValue(value);
			operand.AHFEPNDEHPELEAPKIHEPPPINJNNFOBABMPEI(variableContext);
		}
		
		/// <summary>
		/// Position must point at the opening quote; the method returns the number of characters
		/// used, including both quotes, or -1 when the closing quote is missing.
		/// </summary>
		internal int ParseString(int position, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA stringContext)
		{
			int length = GetExpression().Length;
			char quote = QuoteChar;
			string text = string.Empty;
			int escapedQuotes = 0;
			int start;
			bool unterminated;
			while (true)
			{
				start = position = position + 1;
				unterminated = false;
				// Scans to the next quote; unterminated stays true only when the text ended before
				// any quote was found.
				while (position < length && (unterminated = !(quote.CompareTo(GetExpression()[position]) == 0)))
				{
					position++;
				}
				if (position >= length)
				{
					if (unterminated)
					{
						return -1;
					}
				}
				text += (new string(GetExpression(), start, position - start));
				position++;
				// A second quote right after the closing one is an escaped quote: one quote is
				// added to the text and scanning goes on.
				if (position >= length || quote.CompareTo(GetExpression()[position]) != 0)
				{
					break;
				}
				escapedQuotes++;
				text = (string.Concat(text, quote));
			}
			NKIHAICGPDPKPCNIJNDJFMMKMCFCBHABIGHE constant = (NKIHAICGPDPKPCNIJNDJFMMKMCFCBHABIGHE)(object)(syntax[syntax.JCFJKMJIAGCOJLFBMFEKKFCCPBDCICGLCMMB]).BHOEOAMNJPGEBENBCAPNPLGHNBCDMNCFOOMM();
			PushOperand((AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM)constant);
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA operand = PeekOperand();
			// The literal becomes a Unicode character field using the culture of the given
			// context.
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.NCharField value = new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.NCharField(text, 8192, stringContext.GetCulture(), true, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.CharField.DefaultCodePage);
			constant.CBNPLDFIDJDPPLGMONACBDLLHKDIHLHECHDA(value);
			operand.SetValue(value);
			operand.AHFEPNDEHPELEAPKIHEPPPINJNNFOBABMPEI(null);
			// The count adds back the two outer quotes and one character for each escaped pair;
			// for 'it''s' the text is it's (4), plus 2 and 1, giving 7.
			return text.Length + 2 + escapedQuotes;
		}
		
		/// <summary>
		/// Returns the number of characters used and pushes a constant whose type depends on the
		/// form of the number: a trailing m gives decimal, a fraction or exponent gives double, and
		/// plain digits give an integer sized to fit.
		/// </summary>
		internal int ParseNumber(int position)
		{
			int length = GetExpression().Length;
			int count = -1;
			int start = position;
			for (; position < length && char.IsNumber(GetExpression()[position]); position++)
			{
			}
			bool hasFraction = position < length && GetExpression()[position] == DecimalPoint;
			if (hasFraction)
			{
				position++;
				for (; position < length && char.IsNumber(GetExpression()[position]); position++)
				{
				}
			}
			// Both tests read the same character, so at most one of isDecimal and hasExponent can
			// be true, and 1.5e3m leaves the m out.
			bool isDecimal = position < length && GetExpression()[position] == DecimalSuffix;
			bool hasExponent = position < length && (GetExpression()[position] == ExponentLower || GetExpression()[position] == ExponentUpper);
			int exponentStart;
			if (hasExponent)
			{
				if ((position = position + 1) < length)
				{
					if (GetExpression()[position] == PlusSign || GetExpression()[position] == MinusSign)
					{
						position++;
					}
				}
				exponentStart = position;
				for (; position < length && char.IsNumber(GetExpression()[position]); position++)
				{
				}
				// An exponent marker needs at least one digit after it, so 1e and 1e+ both throw
				// error 299 with the text read so far.
				if (exponentStart == position)
				{
					throw new VistaDBException(299, new string(GetExpression(), start, position - start));
				}
			}
			else if (isDecimal)
			{
				position++;
			}
			NKIHAICGPDPKPCNIJNDJFMMKMCFCBHABIGHE constant = (NKIHAICGPDPKPCNIJNDJFMMKMCFCBHABIGHE)(object)(syntax[syntax.JCFJKMJIAGCOJLFBMFEKKFCCPBDCICGLCMMB]).BHOEOAMNJPGEBENBCAPNPLGHNBCDMNCFOOMM();
			PushOperand((AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM)constant);
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA operand = PeekOperand();
			count = position - start;
			if (isDecimal)
			{
				// The trailing m is left out of the parse, so 3.5m gives 3.5 with a count of 4.
				decimal decimalValue = decimal.Parse(new string(GetExpression(), start, count - 1), System.Globalization.CultureInfo.InvariantCulture);
				operand.SetValue(new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.DecimalColumn(decimalValue));
			}
			else if (hasFraction || hasExponent)
			{
				// Doubles are parsed with the engine's shared number format, unlike the plain
				// integer parse below, which uses the current culture.
				double doubleValue = double.Parse(new string(GetExpression(), start, count), VistaDB.Engine.Core.DataTypeMap.GetNumberFormat());
				operand.SetValue(new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.DoubleDataType(doubleValue));
			}
			else
			{
				long longValue = long.Parse(new string(GetExpression(), start, count));
				// The value picks the smallest of three column types: 12 gives the short one,
				// 40000 the int one, and 3000000000 the long one.
				if (longValue > 2147483647L)
				{
					operand.SetValue(new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.PIHHFMOILGLPFMBBBPAPFENCMKGMJDKFMEIE(longValue));
				}
				else if (longValue > 32767L)
				{
					operand.SetValue(new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.OIJKJONIKLIMHBEBHDIHFHOFKPBIFOCFNADO((int)longValue));
				}
				else
				{
					operand.SetValue(new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.IEDLKOOOIKPBNJMCPGCEAPKKMENFNMLHOHMK((short)longValue));
				}
			}
			constant.CBNPLDFIDJDPPLGMONACBDLLHKDIHLHECHDA(operand.GetValue());
			operand.AHFEPNDEHPELEAPKIHEPPPINJNNFOBABMPEI(null);
			return count;
		}
		
		internal int ParseSpecial(int position, int length)
		{
			// Returns -1 for every input.
			return -1;
		}
		
		internal bool OperandsEmpty()
		{
			return operandStack.LPLBMAGPJNMNMKMHEJGMOLFEFJPMHDEDEKDJ();
		}
		
		internal void PushOperator(NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA op)
		{
			operatorStack.EBHBIDLAFMLBHGENDBDANIHLEBAGLPNJONKH(op);
		}
		
		internal bool OperatorsEmpty()
		{
			return operatorStack.LPLBMAGPJNMNMKMHEJGMOLFEFJPMHDEDEKDJ();
		}
		
		internal void PushOperatorById(int id)
		{
			// Builds the node by pushing the entry as an operand and then moving that node onto
			// the operator stack.
			PushOperand(syntax[id]);
			PushOperator(PopOperand());
		}
		
		internal void BeginPass()
		{
		}
		
		internal void EndPass()
		{
		}
		
		internal void FlushOperands()
		{
			// Moves operands to the operator stack until the terminator reaches the top, so a
			// terminator must already be below them.
			while (PeekOperand().JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD().KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA() != syntax.MOPGMBOFPIGCIOEDPCEFKPJCNLFMKBAHGEOJ)
			{
				PushOperator(PopOperand());
			}
		}
		
		internal int Compile(bool requireBoolean, ref string errorText)
		{
			if (!PrepareStacks())
			{
				// Setup failure maps to 285, the positive form of the code Reduce uses for a
				// malformed end.
				return 285;
			}
			int status;
			do
			{
				status = Reduce();
			}
			while (status >= 0);
			// Error codes leave the failing operator on top, and its text becomes errorText; for
			// example, -288 returns 288.
			if (status < -1)
			{
				errorText = new string(PeekOperator().JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD().LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH());
				return -status;
			}
			if (requireBoolean)
			{
				// Requiring a boolean only adds a type check on the bottom slot after a successful
				// compile; 291 reports a non-Bit result.
				if (GetResultType() != VistaDB.VistaDBType.Bit)
				{
					return 291;
				}
				return 0;
			}
			return 0;
		}
		
		internal void Evaluate(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row source)
		{
			Evaluate(source, (HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row)null);
		}
		
		internal virtual void Evaluate(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row source, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row target)
		{
			// A target row is reset and filled from the source before evaluation; when it is null,
			// nodes get a null target.
			columns = target;
			if (columns != null)
			{
				columns.PBLDFINPEMJLOCNCPDODKEFKCEHNBBNCKHOD();
				columns.IKCHAPCDEMMBOPELKAGBNIJHAPLNMDDFKFNB(source);
			}
			if (!PrepareStacks())
			{
				// Error 308 carries the full expression text.
				throw new VistaDBException(308, new string(expression));
			}
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA op;
			do
			{
				op = ParseNext(source);
			}
			while (op.JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD().KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA() != syntax.MOPGMBOFPIGCIOEDPCEFKPJCNLFMKBAHGEOJ);
			result = operandStack.JGJCCOFGIBDDKJCKDFILEHBIMHODBHPHHDLF();
			// An empty target gets the result as its only column; a target that already has
			// columns is left as it is.
			if (target != null && target.Count == 0 && result != (HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column)null)
			{
				target.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(result);
			}
		}
		
		internal System.Collections.Generic.List<HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column> GetVariables()
		{
			System.Collections.Generic.List<HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column> variables = new System.Collections.Generic.List<HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column>();
			// Collects the value of every variable node in the operator stack's enumeration order,
			// and returns an empty list when there are none.
			foreach (NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA op in operatorStack)
			{
				if (op.JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD().KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA() == syntax.DEAGLMDHLJPKDLHHLAAEIIHPAMLNPJPDKGNF)
				{
					variables.Add(op.GetValue());
				}
			}
			return variables;
		}
		static IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			QuoteChar = '\'';
			DecimalPoint = '.';
			ExponentLower = 'e';
			ExponentUpper = 'E';
			MinusSign = '-';
			PlusSign = '+';
			DecimalSuffix = 'm';
		}
	}
}
