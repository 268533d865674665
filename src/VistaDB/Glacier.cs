/*
 * Turns an expression string into a filled evaluation stack using a table of token signatures, a
 * column facade and an evaluator for name lookup. Parse prepares the stack and sets Index to 0,
 * then ParseLimitedToken loops over the text: it tries column references (after skipping blanks
 * and comments), then literals and pattern tokens, then operators, then evaluator identifiers, and
 * reorders operators by priority, recursing for groups. Parse then checks that the whole text was
 * consumed, compiles the stack and returns it. mEvalStack, Index and mFacade are per-call state
 * that every helper reads. Errors leave as VistaDBException carrying a numeric code.
 */
using System;
using GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL;
using VistaDB.Diagnostic;

namespace VistaDB
{
	internal class Glacier : IDisposable
	{
        /// <summary>
        /// Holds only a newline; line comments are skipped up to this marker.
        /// </summary>
        private static char[] DELIMITER;

		/// <summary>
		/// Token table built once in the constructor. Pattern tokens run from GetPatternStart up to
		/// GetOperandStart, and operand tokens from GetOperandStart to Count; named indices mark
		/// the comment, iteration and case-sensitive entries.
		/// </summary>
		private EPOAPNJFAPLFIFOOPBEAAKGEBKIJGEFPGKHC mTypes;
		private LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN mEvaluator;
		/// <summary>
		/// Set only while Parse runs and reset to null in its finally block, so the returned stack
		/// is not kept here.
		/// </summary>
		private IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI mEvalStack;
		private bool CaseInsensitive;
		/// <summary>
		/// Current read position in the expression characters; each successful parse step moves it
		/// past what it consumed.
		/// </summary>
		private int Index;
		private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA mFacade;
		private bool Disposed;

		static Glacier()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			DELIMITER = new char[] { '\n' };
		}

		internal Glacier(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN evaluator)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			mEvaluator = evaluator;
			// DoCreateSignatures is virtual and is called from the constructor, so an override
			// runs before a derived constructor body has set any fields.
			mTypes = DoCreateSignatures();
		}

		private void ThrowError(int code)
		{
			this.ThrowError(null, code, null);
		}

		/// <summary>
		/// Never returns normally. While a stack exists, the message becomes the rest of the
		/// expression from Index and the text argument is ignored; for example, with "a + ?" and
		/// Index 4 the message is "?". The finally block drops the stack reference.
		/// </summary>
		private void ThrowError(Exception innerException, int code, string text)
		{
			try
			{
				throw (mEvalStack == null)
					? new VistaDBException(innerException, code, text)
					: new VistaDBException(innerException, code, new string(mEvalStack.GetExpression()).Substring(Index));
			}
			finally
			{
                if (mEvalStack != null)
                {
                    mEvalStack = null;
                }
			}
		}

		/// <summary>
		/// Takes the first token in table order whose Compare reports a positive match length, not
		/// the longest one, then pushes it and advances by that length.
		/// </summary>
		private bool ParseSentence(int bgn, int end)
		{
			for (int i = bgn; i < end; i++)
			{
				AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM token = mTypes[i];
				int kvp = token.Compare(mEvalStack.GetExpression(), Index, mFacade.GetComparer());
				if (kvp > 0)
				{
					mEvalStack.PushOperand(token);
					Index += kvp;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Has no bounds check, so callers test Index against the length first.
		/// </summary>
		private char Peek(int offset)
		{
			return mEvalStack.GetExpression()[Index + offset];
		}

		/// <summary>
		/// Returns the number of characters from Index through the match, or 0 when the character
		/// is absent; with "[ab]" at Index 0, ']' sits at 3 and the result is 4.
		/// </summary>
		private int IndexOf(char value)
		{
			int bgn = Index;
            for (int i = bgn, size = mEvalStack.GetExpression().Length; i < size; i++)
            {
                if (value.Equals(mEvalStack.GetExpression()[i]))
                {
                    return i - bgn + 1;
                }
            }
			return 0;
		}

		/// <summary>
		/// Char comparison is by code value, so with limit ' ' this skips spaces, tabs, newlines
		/// and the other control characters.
		/// </summary>
		private void SkipTo(char limit)
		{
			int eos = mEvalStack.GetExpression().Length;
			while (Index < eos && limit.CompareTo(Peek(0)) >= 0)
			{
				Index++;
			}
		}

        /// <summary>
        /// True only when exactly count pairs matched before either array ended; callers pass the
        /// full length of the array whose index starts at 0.
        /// </summary>
        private bool StartsWith(char[] source, int sourceIndex, char[] pattern, int patternIndex, int count)
        {
            while (sourceIndex < source.Length && patternIndex < pattern.Length && source[sourceIndex++].Equals(pattern[patternIndex++]))
            {
                count--;
            }
            return (count == 0);
        }

		/// <summary>
		/// Stops with Index at the start of the marker, or at the end of the text when the marker
		/// never occurs.
		/// </summary>
		private void SkipTo(char[] marker)
		{
			int eos = mEvalStack.GetExpression().Length;
			while (Index < eos && !StartsWith(mEvalStack.GetExpression(), Index, marker, 0, marker.Length))
			{
				Index++;
			}
		}

		/// <summary>
		/// Only a bracketed name counts. For "[ab]", IndexOf returns 4 and subtracting the 2
		/// brackets gives length 2. A missing ']' gives 0 - 2 and "[]" gives 0, and both raise 286.
		/// </summary>
		private bool ParseVariable(ref int length, ref int extra)
		{
			char chr = Peek(0);
			bool group = (chr == '[');

			if (group)
			{
				extra = 2;
				length = IndexOf(']') - extra;
				if (length <= 0)
				{
					ThrowError(286);
				}
				return true;
			}

			return false;
		}

		/// <summary>
		/// Even when it returns false, Index has already moved past blanks and any comments, so the
		/// later parsers start after them.
		/// </summary>
		private bool ParseDelimitedToken(char[] d1, char d2, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA token)
		{
			SkipTo(d2);
			int eos = mEvalStack.GetExpression().Length;
			int x = eos - Index;

			// A required prefix must match at the current position, or no column is read.
			if (d1 != null)
			{
				if (x <= 0 || !(StartsWith(d1, 0, mEvalStack.GetExpression(), Index, d1.Length)))
				{
                    return false;
				}
				Index += d1.Length;
				SkipTo(d2);
				x = eos - Index;
			}
			if (x == 0)
			{
                return false;
			}

            // Skips a line comment to the newline but leaves the newline itself for a later blank
            // skip.
            if (mTypes[mTypes.LineCommentIndex].Compare(mEvalStack.GetExpression(), Index, mFacade.GetComparer()) > 0)
            {
                SkipTo(DELIMITER);
                x = eos - Index;
            }
			if (x == 0)
			{
                return false;
			}

			AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM blockComment = mTypes[mTypes.BlockCommentIndex];
			if (blockComment.Compare(mEvalStack.GetExpression(), Index, mFacade.GetComparer()) > 0)
			{
				// Skips to the end marker and consumes it when present, then the blanks after it.
				SkipTo(blockComment.GetEndMarker());
				// An unterminated block comment leaves Index at the end, and the end marker is
				// consumed only when it was found.
				if (Index < eos)
				{
					Index += blockComment.GetEndMarker().Length;
				}
				SkipTo(d2);
				x = eos - Index;
			}
			// Without a facade, no column name can be resolved.
			if (x == 0 || mFacade == null)
			{
				return false;
			}

			int zz = 0;
			int yy = 0;
			bool b = ParseVariable(ref zz, ref yy);
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column p1;
			if (b)
			{
				// Index + 1 steps over '['.
				string name = new string(mEvalStack.GetExpression(), Index + 1, zz); // strip brackets
				p1 = mFacade.BKDHEONNECHLPMJJBGOPCFLKHPMJOPBOMPAC(name);
				if (p1 == null)
				{
				    return false;
				}
			}
			else
			{
				p1 = mFacade.Find(mEvalStack.GetExpression(), Index, false);
				if (p1 == null)
				{
				    return false;
				}
				zz = p1.Name.Length;
			}

			mEvalStack.PushVariable(token, p1);
			// A bracketed "[ab]" advances 2 + 2 = 4; a plain name advances by its own length plus
			// 0.
			Index += zz + yy;
			return true;
		}

		/// <summary>
		/// Both guards stop the virtual parsers from peeking past the end.
		/// </summary>
		private bool ParsePattern()
		{
			return Index < mEvalStack.GetExpression().Length && OnParsePatterns();
		}

		private bool ParseOperand()
		{
			return Index < mEvalStack.GetExpression().Length && OnParseOperands();
		}

		/// <summary>
		/// Checks that a name exists through the evaluator and moves past it; nothing is pushed
		/// here.
		/// </summary>
		private bool ParseIdentifier(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA facade, char skipChar)
		{
			int eos = mEvalStack.GetExpression().Length;
			if (eos == Index)
			{
				return false;
			}
			SkipTo(skipChar);
			if (eos == Index)
			{
				return false;
			}

			int length = 0;
			int extra = 0;
			bool bracketed = ParseVariable(ref length, ref extra);
			if (bracketed)
			{
				string name = new string(mEvalStack.GetExpression(), Index + 1, length);
				HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA found = mEvaluator.Lookup(name);
				if (found == null)
				{
					return false;
				}
			}
			else
			{
				HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA found = mEvaluator.Lookup(mEvalStack.GetExpression(), Index, false);
				if (found == null)
				{
					return false;
				}
				length = found.Name.Length;
			}

			Index += length + extra;
			return true;
		}

		/// <summary>
		/// Enforces the iteration order start, then body, then end. Before each error, Index is
		/// moved back by the token's text so the message begins at the offending token. Returns
		/// true only for the end token, which makes the caller call EndPass after pushing the
		/// group.
		/// </summary>
		private bool Analyze(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM token, ref bool isIteration, ref bool isPattern)
		{
			if (token.KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA() == mTypes.IterationStart)
			{
				mEvalStack.PushOperatorById(mTypes.IterationGroup + 1);
			}
			if (isIteration)
			{
				if (token.KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA() != mTypes.IterationBody)
				{
					Index -= token.LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH().Length;
					ThrowError(293);
				}
				isIteration = false;
				isPattern = true;
				return false;
			}
			if (token.KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA() == mTypes.IterationBody)
			{
				Index -= token.LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH().Length;
				ThrowError(294);
			}
			if (token.KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA() == mTypes.IterationEnd)
			{
				if (!isPattern)
				{
					Index -= token.LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH().Length;
					ThrowError(295);
				}
				isPattern = false;
				return true;
			}
			if (isPattern)
			{
				mEvalStack.EndPass();
				isPattern = false;
			}
			return false;
		}

		/// <summary>
		/// Operator-precedence pass over one level: a terminator marks the level's floor, each
		/// token the parsers push is popped and dispatched by its operation, and groups recurse
		/// with their own prefix, skip character and delimiter. count receives the number of
		/// delimiters seen at this level.
		/// </summary>
		private bool ParseLimitedToken(ref int count, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA facade, char[] prefix, char skipChar, char[] delimiter)
		{
			NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA b = null;
			AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM kvp = null;
			AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM p1 = null;

			mEvalStack.PushTerminator();
			bool isFirstGroupToken = true;
			bool isIteration = false;
			bool isPattern = false;

			while (ParseDelimitedToken(prefix, skipChar, facade) || ParsePattern() || ParseOperand() || ParseIdentifier(facade, skipChar))
			{
				// The prefix is required for the first token only.
				prefix = null;

				b = mEvalStack.PopOperand();
				kvp = b.JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD();

				switch (kvp.KODEADINNAJOMCHAJNODFKNLPLHNADCKHALC())
				{
					case AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM.Operations.BgnGroup:
						bool isIter = Analyze(kvp, ref isIteration, ref isPattern);
						mEvalStack.PushOperatorById(kvp.KEPMPOEMFMDKAPKODAIHCKNOAELOHMDIPAJF());
						int x = 0;
						b.ParsingToken(Index);
						if (!ParseLimitedToken(ref x, b.GetFacade() ?? facade, kvp.GetPrefix(), kvp.GetSkipChar(), kvp.GetDelimiter()))
						{
							return false;
						}
						b.ParsedToken(Index);
						AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM closing = mEvalStack.PopOperand().JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD();
						// The closing token must be the exact table entry that the opening token
						// names; any other ending raises 286.
						if (!object.ReferenceEquals(closing, mTypes[kvp.KEPMPOEMFMDKAPKODAIHCKNOAELOHMDIPAJF()]))
						{
							ThrowError(286);
						}
						// Only an iteration start whose group held no delimiter expects a body
						// next.
						isIteration = (kvp.KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA() == mTypes.IterationStart && x == 0);
						b.SetPatternMatch(x);
						mEvalStack.PushOperator(b);
						if (isIter)
						{
							mEvalStack.EndPass();
						}
						isFirstGroupToken = false;
						break;

					case AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM.Operations.EndGroup:
						mEvalStack.FlushOperands();
						mEvalStack.PopOperand();
						mEvalStack.PushOperand(b);
						return true;

					case AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM.Operations.Delimiter:
						if (!kvp.Test(delimiter, 0, mFacade.GetComparer()))
						{
							ThrowError(null, 287, new string(delimiter)); // parsing error
						}
						// Counts arguments; the enclosing group later stores this through
						// SetPatternMatch.
						count = count + 1;
						mEvalStack.FlushOperands();
						break;

					default:
						p1 = mEvalStack.PeekOperand().JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD();
						// Switches to the unary table entry when the operator on top of the stack
						// admits a unary operator after it.
						if (isFirstGroupToken && kvp.HasUnaryForm() && p1.AllowsUnary())
						{
							kvp = mTypes[kvp.GetUnaryIndex()];
							b.PLJFIMJOEOCDFDGEBPINGBOBMDCKPIPICCBF(kvp);
						}
						// Equal priority also pops, so "a - b - c" is grouped as (a - b) - c;
						// popping stops at the marker type.
						while (p1.GetPriority() >= kvp.GetPriority() && p1.KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA() != mTypes.MOPGMBOFPIGCIOEDPCEFKPJCNLFMKBAHGEOJ)
						{
							mEvalStack.PushOperator(mEvalStack.PopOperand());
							p1 = mEvalStack.PeekOperand().JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD();
						}
						mEvalStack.PushOperand(b);
						break;
				}
			}

			if (mEvalStack == null)
			{
				return false;
			}
			// Text ended after an iteration start without its body.
			if (isIteration)
			{
				ThrowError(293);
			}
			if (isPattern)
			{
				mEvalStack.EndPass();
			}
			// Emits the remaining operators and drops this level's terminator. Returning true here
			// does not mean all text was read; Parse checks Index afterwards.
			mEvalStack.FlushOperands();
			mEvalStack.PopOperand();
			return true;
		}

		private int DeriveDialog(bool dialog, ref string text)
		{
			return mEvalStack.Compile(dialog, ref text);
		}

		// === created signatures ===
		protected virtual EPOAPNJFAPLFIFOOPBEAAKGEBKIJGEFPGKHC DoCreateSignatures()
		{
			return new EPOAPNJFAPLFIFOOPBEAAKGEBKIJGEFPGKHC();
		}

		/// <summary>
		/// The order matters: special text is parsed first while the stack's special flag is set,
		/// then a quoted string or a number starting with a digit, then pattern tokens.
		/// </summary>
		protected virtual bool OnParsePatterns()
		{
			char chr = Peek(0);

			int size;

			// expression
			if (mEvalStack.GetSpecialFlag())
			{
				size = mEvalStack.ParseSpecial(Index, mEvalStack.GetExpression().Length);
				if (size < 0)
				{
					ThrowError(296);
				}
				Index += size;
				return true;
			}

			// handle string/numeric
			if (chr == IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI.QuoteChar || char.IsNumber(chr))
			{
				// A size of 0 or less falls through to the pattern tokens.
				size = (chr == IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI.QuoteChar) ? mEvalStack.ParseString(Index, mFacade) : mEvalStack.ParseNumber(Index);
				if (size > 0)
				{
					Index += size;
					return true;
				}
			}

			// lastly, ordinary patterns
			return ParseSentence(mTypes.GetPatternStart(), mTypes.GetOperandStart());
		}

		/// <summary>
		/// Picks the longest match among operand tokens. On equal length, the lower priority value
		/// wins, and on a full tie the earlier entry is kept; a token matching 2 characters beats
		/// one matching 1.
		/// </summary>
		protected virtual bool OnParseOperands()
		{
			AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM result = null;
			int maxlen = 0;
			int pos = 0;
			int oid = 0;
			
			for (int i = mTypes.GetOperandStart(), size = mTypes.Count; i < size; i++)
			{
				AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM kvp = mTypes[i];
				int len = kvp.Compare(mEvalStack.GetExpression(), Index, mFacade.GetComparer());
				int kvp1 = kvp.GetPriority();
				if (len > maxlen || (len == maxlen && kvp1 < pos))
				{
					maxlen = len;
					pos = kvp1;
					result = kvp;
					oid = i;
				}
			}
            if (maxlen == 0)
            {
                return false;
            }
            Index += maxlen;
            // The case-sensitive entry is swapped for its case-insensitive partner, which sits a
            // fixed offset away in the table.
            if (CaseInsensitive && (oid == mTypes.CaseSensitiveIndex))
            {
                result = mTypes[oid + mTypes.GetCaseInsensitiveOffset()];
            }
            mEvalStack.PushOperand(result);
			return true;
		}

		// === public method ===
		internal IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI Parse(string text, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA facade, bool dialog)
		{
			return Parse(text, facade, false, dialog, facade.CaseSensitive, null);
		}

		/// <summary>
		/// Empty text raises 280 outside the try blocks, so it is not rewrapped. A supplied stack
		/// is reused after Clear.
		/// </summary>
		internal IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI Parse(string text, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA facade, bool caseInsensitive, bool dialog, bool caseSensitive, IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI stack)
		{
			if (text == null || text.Length == 0)
			{
				ThrowError(280);
			}

			this.mFacade = facade;
			try
			{
				mEvalStack = (stack == null)
					? CreateStackInstance()
					: stack;
				mEvalStack.Clear();
				mEvalStack.SetSyntax(this.mTypes);
			}
			catch (Exception ex)
			{
				mEvalStack = null;
				// Setup failures raise 281 and are not rewrapped as 285.
				ThrowError(ex, 281, text);
			}

			this.CaseInsensitive = caseInsensitive;
			try
			{
				mEvalStack.SetExpression(text);
				this.Index = 0;

				int count = 0;
				// The top level has no prefix or delimiter, and blanks up to ' ' are skipped.
				if (!ParseLimitedToken(ref count, facade, null, ' ', null))
				{
					if (mEvalStack != null && mEvalStack.OperandsEmpty())
					{
						ThrowError(null, 297, text);
					}
					else
					{
						ThrowError(298);
					}
				}
				// A special section still open at the end, leftover operands, or unread text each
				// fail the parse; unread text is reported as the remainder from Index.
				if (mEvalStack.GetSpecialFlag())
				{
					ThrowError(null, 285, text);
				}
				if (!mEvalStack.OperandsEmpty())
				{
					ThrowError(null, 297, text);
				}
				if (Index != mEvalStack.GetExpression().Length)
				{
					ThrowError(null, 285, text.Substring(Index, mEvalStack.GetExpression().Length - Index));
				}

				mEvalStack.PushTerminator();
				mEvalStack.PushOperator(mEvalStack.PopOperand());

				// A positive code from Compile is an error. Index is reset to 0, so ThrowError
				// reports the whole expression rather than text.
				int code = DeriveDialog(dialog, ref text);
				if (code > 0)
				{
					Index = 0;
					this.ThrowError(null, code, text);
				}

				return mEvalStack;
			}
			catch (Exception e1)
			{
				// Every exception in this block, including those raised by ThrowError, leaves as
				// code 285 with the original as inner exception.
				throw new VistaDBException(e1, 285, text);
			}
            finally
            {
                // Runs after the return value is taken, so the caller still receives the stack.
                this.mEvalStack = null;
            }
		}

		private IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI CreateStackInstance()
		{
			return OnCreateEvalStackInstance(this.mEvaluator, this.mFacade);
		}

		/// <summary>
		/// Override to supply a different stack type.
		/// </summary>
		protected virtual IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI OnCreateEvalStackInstance(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN ev, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA ev1)
		{
			return new IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI(ev, ev1);
		}

		/// <summary>
		/// Repeated calls do nothing; the token table is cleared, so the object cannot parse again.
		/// </summary>
		public void Dispose()
		{
            if (!Disposed)
            {
                Disposed = true;
			    GC.SuppressFinalize(this);
			    if (mTypes != null)
			    {
				    mTypes.Clear();
				    mTypes = null;
			    }

			    mFacade = null;
			    mEvalStack = null;
                mEvaluator = null;
            }
		}

	}
}
