using System;
using VistaDB.Provider;
using VistaDB.Diagnostic;

namespace VistaDB
{
	internal class Glacier : IDisposable
	{
        private static char[] DELIMITER;

		private GlaciusTypes mTypes;
		private Glacius mEvaluator;
		private EvalStack mEvalStack;
		private bool CaseInsensitive;
		private int Index;
		private GlacierFacade mFacade;
		private bool Disposed;

		static Glacier()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			DELIMITER = new char[] { '\n' };
		}

		internal Glacier(Glacius evaluator)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			mEvaluator = evaluator;
			mTypes = DoCreateSignatures();
		}

		private void ThrowError(int code)
		{
			this.ThrowError(null, code, null);
		}

		private void ThrowError(Exception innerException, int code, string text)
		{
			try
			{
				// The message carries the source from the current Index onward, so the error
				// points at where parsing stopped; with no stack, the caller's text is used.
				throw (mEvalStack == null)
					? new VistaDBException(innerException, code, text)
					: new VistaDBException(innerException, code, new string(mEvalStack.GetSource()).Substring(Index));
			}
			finally
			{
                // Clearing the stack here means ThrowError always leaves the parser without a
                // stack; ParseLimitedToken checks for null after its loop to notice this.
                if (mEvalStack != null)
                {
                    mEvalStack = null;
                }
			}
		}

		private bool ParseSentence(int bgn, int end)
		{
			for (int i = bgn; i < end; i++)
			{
				GlacierToken token = mTypes[i];
				int kvp = token.Compare(mEvalStack.GetSource(), Index, mFacade.GetComparer());
				if (kvp > 0)
				{
					mEvalStack.Append(token);
					Index += kvp;
					return true;
				}
			}
			return false;
		}

		private char Peek(int offset)
		{
			return mEvalStack.GetSource()[Index + offset];
		}

		private int IndexOf(char value)
		{
			int bgn = Index;
            for (int i = bgn, size = mEvalStack.GetSource().Length; i < size; i++)
            {
                if (value.Equals(mEvalStack.GetSource()[i]))
                {
                    // Returns the distance to the character including it, or 0 when absent; e.g.
                    // "[ab]" from the '[' gives 4.
                    return i - bgn + 1;
                }
            }
			return 0;
		}

		private void SkipTo(char limit)
		{
			int eos = mEvalStack.GetSource().Length;
			// Skips every character at or below the limit; with ' ' this skips spaces and control
			// characters.
			while (Index < eos && limit.CompareTo(Peek(0)) >= 0)
			{
				Index++;
			}
		}

        private bool StartsWith(char[] source, int sourceIndex, char[] pattern, int patternIndex, int count)
        {
            // True only when all count characters match before either array ends.
            while (sourceIndex < source.Length && patternIndex < pattern.Length && source[sourceIndex++].Equals(pattern[patternIndex++]))
            {
                count--;
            }
            return (count == 0);
        }

		private void SkipTo(char[] marker)
		{
			int eos = mEvalStack.GetSource().Length;
			while (Index < eos && !StartsWith(mEvalStack.GetSource(), Index, marker, 0, marker.Length))
			{
				Index++;
			}
		}

		private bool ParseVariable(ref int length, ref int extra)
		{
			char chr = Peek(0);
			bool group = (chr == '[');

			if (group)
			{
				extra = 2;
				// Length excludes both brackets, so "[]" gives 0 and is rejected.
				length = IndexOf(']') - extra;
				if (length <= 0)
				{
					ThrowError(286);
				}
				return true;
			}

			return false;
		}

		private bool ParseDelimitedToken(char[] d1, char d2, GlacierFacade token)
		{
			SkipTo(d2);
			int eos = mEvalStack.GetSource().Length;
			int x = eos - Index;

			if (d1 != null)
			{
				// When a prefix is given it must appear at the current position, otherwise this
				// token form does not apply.
				if (x <= 0 || !(StartsWith(d1, 0, mEvalStack.GetSource(), Index, d1.Length)))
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

            // A line comment is skipped up to the newline; the newline itself is left in place.
            if (mTypes[mTypes.LineCommentIndex].Compare(mEvalStack.GetSource(), Index, mFacade.GetComparer()) > 0)
            {
                SkipTo(DELIMITER);
                x = eos - Index;
            }
			if (x == 0)
			{
                return false;
			}

			GlacierToken blockComment = mTypes[mTypes.BlockCommentIndex];
			if (blockComment.Compare(mEvalStack.GetSource(), Index, mFacade.GetComparer()) > 0)
			{
				// Stops at the start of the end marker without consuming it.
				SkipTo(blockComment.GetEndMarker());
				x = eos - Index;
			}
			if (x == 0 || mFacade == null)
			{
				return false;
			}

			int zz = 0;
			int yy = 0;
			bool b = ParseVariable(ref zz, ref yy);
			GlacierType p1;
			if (b)
			{
				// Skips the opening bracket; Index then advances by name length plus both
				// brackets.
				string name = new string(mEvalStack.GetSource(), Index + 1, zz); // strip brackets
				p1 = mFacade.Find(name);
				if (p1 == null)
				{
				    return false;
				}
			}
			else
			{
				p1 = mFacade.Find(mEvalStack.GetSource(), Index, false);
				if (p1 == null)
				{
				    return false;
				}
				// Plain names advance by the length of the matched name.
				zz = p1.Name.Length;
			}

			mEvalStack.Append(token, p1);
			Index += zz + yy;
			return true;
		}

		private bool ParsePattern()
		{
			return Index < mEvalStack.GetSource().Length && OnParsePatterns();
		}

		private bool ParseOperand()
		{
			return Index < mEvalStack.GetSource().Length && OnParseOperands();
		}

		private bool ParseIdentifier(GlacierFacade facade, char skipChar)
		{
			int eos = mEvalStack.GetSource().Length;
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
				string name = new string(mEvalStack.GetSource(), Index + 1, length);
				GlacierFacade found = mEvaluator.Lookup(name);
				if (found == null)
				{
					return false;
				}
			}
			else
			{
				GlacierFacade found = mEvaluator.Lookup(mEvalStack.GetSource(), Index, false);
				if (found == null)
				{
					return false;
				}
				length = found.Name.Length;
			}

			Index += length + extra;
			return true;
		}

		private bool Analyze(GlacierToken token, ref bool isIteration, ref bool isPattern)
		{
			if (token.GetId() == mTypes.IterationStart)
			{
				// Registers the group that must close an iteration before it completes.
				mEvalStack.PushExpected(mTypes.IterationGroup + 1);
			}
			if (isIteration)
			{
				if (token.GetId() != mTypes.IterationBody)
				{
					// Index is moved back over the token so the error text begins at the offending
					// token.
					Index -= token.GetText().Length;
					ThrowError(293);
				}
				isIteration = false;
				isPattern = true;
				return false;
			}
			if (token.GetId() == mTypes.IterationBody)
			{
				Index -= token.GetText().Length;
				ThrowError(294);
			}
			if (token.GetId() == mTypes.IterationEnd)
			{
				if (!isPattern)
				{
					Index -= token.GetText().Length;
					ThrowError(295);
				}
				isPattern = false;
				return true;
			}
			if (isPattern)
			{
				mEvalStack.EndSentencePattern();
				isPattern = false;
			}
			return false;
		}

		private bool ParseLimitedToken(ref int count, GlacierFacade facade, char[] prefix, char skipChar, char[] delimiter)
		{
			GlacierSentence b = null;
			GlacierToken kvp = null;
			GlacierToken p1 = null;

			mEvalStack.BeginSentence();
			bool isFirstGroupToken = true;
			bool isIteration = false;
			bool isPattern = false;

			while (ParseDelimitedToken(prefix, skipChar, facade) || ParsePattern() || ParseOperand() || ParseIdentifier(facade, skipChar))
			{
				// The prefix applies only to the first token of a group.
				prefix = null;

				b = mEvalStack.GetLastSentence();
				kvp = b.GetTail();

				switch (kvp.GetOperation())
				{
					case GlacierToken.Operations.BgnGroup:
						bool isIter = Analyze(kvp, ref isIteration, ref isPattern);
						mEvalStack.PushExpected(kvp.GetGroupEnd());
						int x = 0;
						b.ParsingToken(Index);
						if (!ParseLimitedToken(ref x, b.GetFacade() ?? facade, kvp.GetPrefix(), kvp.GetSkipChar(), kvp.GetDelimiter()))
						{
							return false;
						}
						b.ParsedToken(Index);
						GlacierToken closing = mEvalStack.GetLastSentence().GetTail();
						// The token that ended the nested group must be the exact closing token
						// for this opener; otherwise the brackets do not match.
						if (!object.ReferenceEquals(closing, mTypes[kvp.GetGroupEnd()]))
						{
							ThrowError(286);
						}
						// An iteration start whose group held no delimiters must be followed by
						// the iteration body token, which Analyze enforces.
						isIteration = (kvp.GetId() == mTypes.IterationStart && x == 0);
						b.SetPatternMatch(x);
						mEvalStack.Push(b);
						if (isIter)
						{
							mEvalStack.EndIteration();
						}
						isFirstGroupToken = false;
						break;

					case GlacierToken.Operations.EndGroup:
						mEvalStack.EndSentence();
						mEvalStack.GetLastSentence();
						mEvalStack.Append(b);
						return true;

					case GlacierToken.Operations.Delimiter:
						// A separator is only legal if it matches the delimiter of the enclosing
						// group.
						if (!kvp.Test(delimiter, 0, mFacade.GetComparer()))
						{
							ThrowError(null, 287, new string(delimiter)); // parsing error
						}
						count = count + 1;
						mEvalStack.EndSentence();
						break;

					default:
						p1 = mEvalStack.GetSequenceTail().GetTail();
						// An operator becomes its unary form only at the start of a group and only
						// after a token that allows a unary operand.
						if (isFirstGroupToken && kvp.HasUnaryForm() && p1.AllowsUnary())
						{
							kvp = mTypes[kvp.GetUnaryIndex()];
							b.UnTail(kvp);
						}
						// Pops pending operators whose precedence is at least the incoming one, so
						// equal precedence associates left; the operator sentinel stops the loop.
						while (p1.GetPrecedence() >= kvp.GetPrecedence() && p1.GetId() != mTypes.OperatorIndex)
						{
							mEvalStack.Push(mEvalStack.GetLastSentence());
							p1 = mEvalStack.GetSequenceTail().GetTail();
						}
						mEvalStack.Append(b);
						break;
				}
			}

			// A null stack means an error already cleared it inside the loop.
			if (mEvalStack == null)
			{
				return false;
			}
			if (isIteration)
			{
				ThrowError(293);
			}
			if (isPattern)
			{
				mEvalStack.EndSentencePattern();
			}
			mEvalStack.EndSentence();
			mEvalStack.GetLastSentence();
			return true;
		}

		private int DeriveDialog(bool dialog, ref string text)
		{
			return mEvalStack.DeriveFromDialog(dialog, ref text);
		}

		// === created signatures ===
		protected virtual GlaciusTypes DoCreateSignatures()
		{
			return new GlaciusTypes();
		}

		protected virtual bool OnParsePatterns()
		{
			char chr = Peek(0);

			int size;

			// expression
			if (chr == EvalStack.FrameMarker)
			{
				// A negative size means the frame could not be measured.
				size = mEvalStack.MeasureFrame(Index, mFacade);
				if (size < 0)
				{
					ThrowError(296);
				}
				Index += size;
				return true;
			}

			// handle string/numeric
			if (chr == EvalStack.QuoteMarker || char.IsNumber(chr))
			{
				// A size of 0 falls through to ordinary pattern matching.
				size = mEvalStack.DeriveStringOrNumeric(Index);
				if (size > 0)
				{
					Index += size;
					return true;
				}
			}

			// lastly, ordinary patterns
			return ParseSentence(mTypes.GetPatternStart(), mTypes.GetOperandStart());
		}

		protected virtual bool OnParseOperands()
		{
			GlacierToken result = null;
			int maxlen = 0;
			int pos = 0;
			int oid = 0;
			
			// Longest match wins across all operand tokens; on equal length the lower priority
			// value wins, e.g. lengths 1 and 2 pick the 2-character token.
			for (int i = mTypes.GetOperandStart(), size = mTypes.Count; i < size; i++)
			{
				GlacierToken kvp = mTypes[i];
				int len = kvp.Compare(mEvalStack.GetSource(), Index, mFacade.GetComparer());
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
            // Only when the caller asked for case-insensitive parsing is the case-sensitive
            // operator swapped for its counterpart at the fixed offset.
            if (CaseInsensitive && (oid == mTypes.CaseSensitiveIndex))
            {
                result = mTypes[oid + mTypes.GetCaseInsensitiveOffset()];
            }
            mEvalStack.Append(result);
			return true;
		}

		// === public method ===
		internal EvalStack Parse(string text, GlacierFacade facade, bool dialog)
		{
			return Parse(text, facade, false, dialog, facade.CaseSensitive, null);
		}

		internal EvalStack Parse(string text, GlacierFacade facade, bool caseInsensitive, bool dialog, bool caseSensitive, EvalStack stack)
		{
			// Empty or null text is rejected before any state is set.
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
				mEvalStack.Reset();
				mEvalStack.BeginSentence(this.mTypes);
			}
			catch (Exception ex)
			{
				mEvalStack = null;
				ThrowError(ex, 281, text);
			}

			this.CaseInsensitive = caseInsensitive;
			try
			{
				mEvalStack.Scan(text);
				this.Index = 0;

				int count = 0;
				if (!ParseLimitedToken(ref count, facade, null, ' ', null))
				{
					// An empty stack on failure gets the full text in the message; other failures
					// report from the current Index.
					if (mEvalStack != null && mEvalStack.isEmpty())
					{
						ThrowError(null, 297, text);
					}
					else
					{
						ThrowError(298);
					}
				}
				if (mEvalStack.IsIterating())
				{
					ThrowError(null, 285, text);
				}
				if (!mEvalStack.isEmpty())
				{
					ThrowError(null, 297, text);
				}
				// Any unparsed remainder is reported as text from Index to the end.
				if (Index != mEvalStack.GetSource().Length)
				{
					ThrowError(null, 285, text.Substring(Index, mEvalStack.GetSource().Length - Index));
				}

				mEvalStack.BeginSentence();
				mEvalStack.Push(mEvalStack.GetLastSentence());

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
				// Every failure, including the numbered errors above, is rethrown wrapped with
				// code 285 and the original text.
				throw new VistaDBException(e1, 285, text);
			}
            finally
            {
                // The stack is detached on every path; the returned stack belongs to the caller.
                this.mEvalStack = null;
            }
		}

		private EvalStack CreateStackInstance()
		{
			return OnCreateEvalStackInstance(this.mEvaluator, this.mFacade);
		}

		protected virtual EvalStack OnCreateEvalStackInstance(Glacius ev, GlacierFacade ev1)
		{
			return new EvalStack(ev, ev1);
		}

		public void Dispose()
		{
            // Repeated calls do nothing after the first.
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
