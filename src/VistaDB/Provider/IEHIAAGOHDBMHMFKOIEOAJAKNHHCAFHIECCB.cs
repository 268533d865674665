/*
 * Implements the MAXOF-style Max and Min SQL functions, which take one or more arguments of
 * mutually compatible types. OnPrepare starts from the first argument's type, checks each later
 * argument against the running result type, and rebuilds every argument value holder for the final
 * type. Evaluation then scans the arguments once and keeps the current pick in
 * CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD. Min inherits all of this and only swaps the MatchValue
 * test, so OnPrepare must run before evaluation for both.
 */
using System;
using System.Diagnostics;
using VistaDB;
using VistaDB.Diagnostic;
using VistaDB.Engine.SQL;

namespace VistaDB.Provider
{
	/// <summary>
	/// Summary description for Max.
	/// </summary>
	internal class Max : PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE
	{
		public Max(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser source)
		  : base(source, -1, true)
		{
			Debug.Assert(true);

			// A call with no arguments is rejected here with error 501, before any type work
			// happens.
			if (AHCDLJOEMANNCJEHJKKKCGLLANDFFHCCMJCF() < 1)
			{
				throw new VistaDBSQLException(501, "MAXOF", GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			}

			// Each argument type starts as Unknown, so OnPrepare derives the real types from the
			// parsed arguments.
			for (int i = 0; i < AHCDLJOEMANNCJEHJKKKCGLLANDFFHCCMJCF(); ++i)
			{
				argumentTypes[i] = VistaDBType.Unknown;
			}
		}

		public override VistaDB.Engine.SQL.SignatureType OnPrepare()
		{
			VistaDBType type;
			SignatureType ret = base.OnPrepare();

			resultDataType = NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0).KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED();

			for (int i = 1; i < AHCDLJOEMANNCJEHJKKKCGLLANDFFHCCMJCF(); ++i)
			{
				type = NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(i).KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED();

				// An argument whose type fails the compatibility check against the running result
				// type raises error 550, using the function's name upper-cased.
				if (!HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.KAHMEMLOPIKCECHCNHKCKKIMNBGPAPKFLLKE(type, resultDataType))
				{
					throw new VistaDBSQLException(550, OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB.ToUpper(), GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
				}

				// The result type is replaced whenever this comparison against the new type is
				// negative. With three arguments, that comparison can move it at most twice.
				if (HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.MNDDBLDFDGIFLPHKPEENHBBEBMHHKEDLGMAA(resultDataType, type) < 0)
				{
					resultDataType = type;
				}
			}

			// Every holder is rebuilt for the one result type, so evaluation compares values of
			// the same type.
			for (int i = 0; i < AHCDLJOEMANNCJEHJKKKCGLLANDFFHCCMJCF(); ++i)
			{
				argumentValues[i] = HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(resultDataType);
			}

			return ret;
		}

		/// <summary>
		/// Max replaces its current pick only when Compare returns a positive result. On ties, the
		/// earlier argument stays.
		/// </summary>
		protected virtual bool MatchValue(int compareResult)
		{
			return compareResult > 0;
		}

		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
		{
			CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = argumentValues[0].Value;

			for (int i = 1; i < AHCDLJOEMANNCJEHJKKKCGLLANDFFHCCMJCF(); ++i)
			{
				// Trace for Max with values 3, 7, 5: it starts at 3, replaces it with 7 when
				// Compare is positive, and keeps 7 when comparing 5. The result is 7. Min keeps 3.
				if (MatchValue(argumentValues[i].Compare(CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD)))
				{
					CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = argumentValues[i].Value;
				}
			}

			return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value;
		}
	}

	/// <summary>
	/// Summary description for Min.
	/// </summary>
	internal class Min : Max
	{
		public Min(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser source)
		  : base(source)
		{
			Debug.Assert(true);
		}

		/// <summary>
		/// Min replaces its pick only when Compare is negative; otherwise it reuses Max's scan
		/// unchanged.
		/// </summary>
		protected override bool MatchValue(int compareResult)
		{
			return compareResult < 0;
		}
	}
}
