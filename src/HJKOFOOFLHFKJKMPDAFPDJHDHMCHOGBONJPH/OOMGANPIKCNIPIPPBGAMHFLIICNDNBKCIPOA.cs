/*
 * Builds a family of small SQL engine pieces. Each factory class derives from
 * BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN and turns the parser context, an identifier statement, the
 * SqlParser and an environment id into one specific Statement subclass. An abstract base then
 * gives argument-less expressions their shared behaviour: no columns, no aggregates, never
 * always-null, and equality by runtime type. Its concrete subclasses fill one shared result column
 * on execute, from values such as the last identity, a database description, the last exception's
 * error id, a version guid or the nested transaction level. A final Statement consumes one token
 * on parse, then makes a single call on execute and returns no query result.
 */
#define TRACE
using System;
using System.Data.Common;
using System.Collections.Generic;
using VistaDB;
using VistaDB.DDA;
using VistaDB.Diagnostic;
using VistaDB.Engine.SQL;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	internal class PCCKHABIEDPNJCLFLHLBNCANKODAIFDMEIHD : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
	{
		/// <summary>
		/// Hands all four arguments through unchanged to a new
		/// CAEPLDNCKBJONGILDCFGFGLNHDFMKGOMGMJG, so every call yields a separate statement
		/// instance; the sibling factories below follow the same pattern with a different target
		/// class.
		/// </summary>
		public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC context, Statement identifier, SqlParser varParamList, long envId)
		{
			return new CAEPLDNCKBJONGILDCFGFGLNHDFMKGOMGMJG(context, identifier, varParamList, envId);
		}
		
		public PCCKHABIEDPNJCLFLHLBNCANKODAIFDMEIHD()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}
	}

	internal class EFEHPLIHEGGKDADLEEOGKHNKHFGJDNLCIMIB : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
	{
		public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC context, Statement identifier, SqlParser varParamList, long envId)
		{
			return new HINPGLLJAHLPPIINICCOAFMLJIEHHJJBPLHG(context, identifier, varParamList, envId);
		}
		
		public EFEHPLIHEGGKDADLEEOGKHNKHFGJDNLCIMIB()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}
	}

	internal class JGMKINEGNBNAALCPGLFAFBAFELJMIELJMGMA : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
	{
		public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC context, Statement identifier, SqlParser varParamList, long envId)
		{
			return new NGJBNODDJHNIEKPNHIBAJLGBMKFIHLDJGMGL(context, identifier, varParamList, envId);
		}
		
		public JGMKINEGNBNAALCPGLFAFBAFELJMIELJMGMA()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}
	}

	internal class PNEIEGNJLBCDCELGCHMGBAIJCAPGIHDIALGE : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
	{
		public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC context, Statement identifier, SqlParser varParamList, long envId)
		{
			return new PJNMOBKBGMFKEEJLKCJIPDHLLHDBAAICIJHL(context, identifier, varParamList, envId);
		}
		
		public PNEIEGNJLBCDCELGCHMGBAIJCAPGIHDIALGE()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}
	}

	internal class NFDFPBEHGCCGDIGMNPGHAHAMAGAAIPKFBINL : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
	{
		public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC context, Statement identifier, SqlParser varParamList, long envId)
		{
			return new NJCEACHEIOCLADFIMJCJNGHCOLJDJLGCKCEI(context, identifier, varParamList, envId);
		}
		
		public NFDFPBEHGCCGDIGMNPGHAHAMAGAAIPKFBINL()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}
	}

	internal class AHEPPCDJAPCEIACGNCNJHHFMBIGBJBFPLOEB : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
	{
		public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC context, Statement identifier, SqlParser varParamList, long envId)
		{
			return new BDFCPDGFBOEGKNHOKHGDEIHGKMKKLJICGGCM(context, identifier, varParamList, envId);
		}
		
		public AHEPPCDJAPCEIACGNCNJHHFMBIGBJBFPLOEB()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}
	}

	internal class LMPOPBAOBBOGDCGHGAIKGIPOHEFDCICPDDGP : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
	{
		public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC context, Statement identifier, SqlParser varParamList, long envId)
		{
			return new DBADCFANFOPEMPEPLNCNHOCMEGEAJODCIPCL(context, identifier, varParamList, envId);
		}
		
		public LMPOPBAOBBOGDCGHGAIKGIPOHEFDCICPDDGP()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}
	}

	internal class NCHJGIJLGKDHFBPOEOJBKPCCNGOFGMHEGGMN : BOBDNDCHHJKMJMHGEGEKJIALIIDFAMNNFBHN
	{
		public Statement KMCIKFFNGAKNGLAHOAENMPBMFOKIOONJADLA(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC context, Statement identifier, SqlParser varParamList, long envId)
		{
			return new OINAJKMPGFKNDNFCKFMNCBKMLABLPDNIMEAN(context, identifier, varParamList, envId);
		}
		
		public NCHJGIJLGKDHFBPOEOJBKPCCNGOFGMHEGGMN()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}
	}
}

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
	/// <summary>
	/// Base for expressions that take no operands. Everything that would walk child expressions or
	/// parameters is empty or returns a neutral value, so subclasses only decide the result type,
	/// the change state and how InternalExecute fills the result column.
	/// </summary>
	internal abstract class MFCFLPEKNFJCLJELLJCIDILAAAJAKIAGMEEP : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
	{
		protected MFCFLPEKNFJCLJELLJCIDILAAAJAKIAGMEEP(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser columnCollection) : base(columnCollection)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// Reports no aggregate and clears useAll, so aggregate detection never treats these
		/// expressions as aggregates.
		/// </summary>
		public override bool HasAggregateFunction(out bool useAll)
		{
			useAll = false;

			return false;
		}

		/// <summary>
		/// Two instances of the same subclass compare equal whatever their state, because they hold
		/// no operands to compare; expr must be non-null, since GetType is called on it.
		/// </summary>
		protected override bool IsEquals(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr)
		{
			return (this.GetType() == expr.GetType());
		}

		/// <summary>
		/// No parameters exist, so position is left untouched.
		/// </summary>
		protected override void RelinkParameters(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr, ref int position)
		{
		}

		public override void SetChanged()
		{
		}

		public override void ClearChanged()
		{
		}

		public override void GetAggregateFunctions(List<HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP> container)
		{
		}

		public override bool AlwaysNull
		{
			get { return false; }
		}

		/// <summary>
		/// Zero because the expression references no table columns.
		/// </summary>
		public override int ColumnCount
		{
			get { return 0; }
		}
	}

	/// <summary>
	/// Returns the value of the last identity column. The result type starts as Unknown and is
	/// settled only in OnPrepare.
	/// </summary>
	internal class GDIMKFDFAEEPFNOGAEPEKAHGILAMOOHIMGHA : MFCFLPEKNFJCLJELLJCIDILAAAJAKIAGMEEP
	{
		public GDIMKFDFAEEPFNOGAEPEKAHGILAMOOHIMGHA(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser columnCollection) : base(columnCollection)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();

			resultDataType = VistaDBType.Unknown;
			// Registers this instance through PIPLCIKGPFHJEEDDLNCPGPJFIDDHHEGLOBFC as soon as the
			// type is set; JEHGHNBEGGOKICNOHOJHMKHKBGMFJIGOEILP below does the same.
			OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.PIPLCIKGPFHJEEDDLNCPGPJFIDDHHEGLOBFC(this);
		}

		/// <summary>
		/// Always reports a change, so its value is never treated as stable between evaluations.
		/// </summary>
		protected override bool InternalGetIsChanged()
		{
			return true;
		}

		/// <summary>
		/// Takes the result type from the current last identity column, falling back to Int when
		/// there is none. For example, if the type was Unknown and the identity column is BigInt,
		/// resultDataType becomes BigInt and the cached result column is dropped.
		/// </summary>
		public override SignatureType OnPrepare()
		{
			VistaDBType vistaType;
			IVistaDBColumn identity = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().GetLastIdentity(null, null);
			if (identity == null)
				vistaType = VistaDBType.Int;
			else
				vistaType = identity.Type;

			if (vistaType != resultDataType)
			{
				resultDataType = vistaType;
				// Clearing the result column on a type change keeps a column of the old type from
				// being reused for the new one.
				CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD = null;
			}

			return DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO;
		}

		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute()
		{
			IVistaDBColumn column = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().GetLastIdentity(null, null);
			// Null when no identity exists, otherwise that column's current value.
			CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = column == null ? null : column.Value;
			
			return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
		}
	}

	/// <summary>
	/// Returns the default description from the database, reading it at most once per prepare.
	/// </summary>
	internal class BJJJDJACNENALEHFIPMFECNGCMNMEDFPKOEB : MFCFLPEKNFJCLJELLJCIDILAAAJAKIAGMEEP
	{
		/// <summary>
		/// Set by the constructor and by each OnPrepare, and cleared by the first InternalExecute
		/// after it, so repeated executions reuse the value already stored.
		/// </summary>
		private bool isChanged;

		public BJJJDJACNENALEHFIPMFECNGCMNMEDFPKOEB(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser columnCollection) : base(columnCollection)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();

			this.resultDataType = VistaDBType.NChar;
			this.isChanged = true;
			this.HFBJHAFMFMAPMMCMAOOFENKDLDONOMIIHKNH = true;
		}

		protected override bool InternalGetIsChanged()
		{
			return this.isChanged;
		}

		public override SignatureType OnPrepare()
		{
			this.isChanged = true;

			return DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO;
		}

		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute()
		{
			// Only the first execution after preparing reads DefaultDescription; later ones return
			// the column unchanged until OnPrepare runs again.
			if (this.isChanged)
			{
				CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Database.DPHMNDFCKPPDOLGKEOFEDDDLBAFEIBIBCDCC.DefaultDescription;
				this.isChanged = false;
			}

			return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
		}
	}
	
	/// <summary>
	/// Returns the ErrorId of the LastException, or 0 when no exception is recorded. The Int type
	/// is fixed at construction and the value is never reported as changed.
	/// </summary>
	internal class HAFLDGKKIEFLNELLLIFMJOOJLOJGBGBBGPAG : MFCFLPEKNFJCLJELLJCIDILAAAJAKIAGMEEP
	{
		internal HAFLDGKKIEFLNELLLIFMJOOJLOJGBGBBGPAG(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser context) : base(context)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();

			this.resultDataType = VistaDBType.Int;
		}

		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute()
		{
			VistaDBException exception = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().LastException;
			CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = (exception == null) ? 0 : exception.ErrorId;
			
			return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
		}

		public override SignatureType OnPrepare()
		{
			return DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO;
		}

		protected override bool InternalGetIsChanged()
		{
			return false;
		}
	}

	/// <summary>
	/// Returns VersionGuid as a UniqueIdentifier; like the error-id expression, it never reports a
	/// change.
	/// </summary>
	internal class NGJMMBFPHJCNHEPLNGLIABGHPNPMGJHLHIKA : MFCFLPEKNFJCLJELLJCIDILAAAJAKIAGMEEP
	{
		internal NGJMMBFPHJCNHEPLNGLIABGHPNPMGJHLHIKA(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser context) : base(context)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();

			this.resultDataType = VistaDBType.UniqueIdentifier;
		}

		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute()
		{
			CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().VersionGuid;
			
			return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
		}

		public override SignatureType OnPrepare()
		{
			return DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO;
		}

		protected override bool InternalGetIsChanged()
		{
			return false;
		}
	}

	/// <summary>
	/// Returns the long produced by LHPNEGKLFHJIADIKHKDGLCIIDBAGPABHLDEP. Its constructor sets no
	/// result type, so BigInt is assigned only in OnPrepare.
	/// </summary>
	internal class JEHGHNBEGGOKICNOHOJHMKHKBGMFJIGOEILP : MFCFLPEKNFJCLJELLJCIDILAAAJAKIAGMEEP
	{
		internal JEHGHNBEGGOKICNOHOJHMKHKBGMFJIGOEILP(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser context) : base(context)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();

			OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.PIPLCIKGPFHJEEDDLNCPGPJFIDDHHEGLOBFC(this);
		}

		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute()
		{
			CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().LHPNEGKLFHJIADIKHKDGLCIIDBAGPABHLDEP();
			
			return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
		}

		/// <summary>
		/// Sets BigInt and returns SignatureType.Expression instead of the inherited
		/// DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO value that the sibling classes return.
		/// </summary>
		public override SignatureType OnPrepare()
		{
			resultDataType = VistaDBType.BigInt;
			
			return SignatureType.Expression;
		}

		protected override bool InternalGetIsChanged()
		{
			// Always reports a change, so the value is fetched anew on every evaluation.
			return true;
		}
	}

	/// <summary>
	/// Returns the nested transaction level as an Int, or -1 when there is no object to read the
	/// level from.
	/// </summary>
	internal class LKFCJEDJCBKELPFFPACLMCPMNCAFCEHJNACH : MFCFLPEKNFJCLJELLJCIDILAAAJAKIAGMEEP
	{
		internal LKFCJEDJCBKELPFFPACLMCPMNCAFCEHJNACH(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser context) : base(context)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute()
		{
			// When MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ yields null, -1 is written through
			// FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN() rather than directly into the field that the
			// method returns.
			if (OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ() == null)
				FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = -1;
			else
				CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().NestedTransactionLevel;

			// Runs after both branches, with the constant 1, on the same object that was queried
			// for the level.
			OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().ALAHPEKPLILEFKFJEOHNNICEGDPNAABGGGHO(1);

			return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
		}

		public override SignatureType OnPrepare()
		{
			// Reasserts Int at each prepare because the constructor leaves the result type unset.
			resultDataType = VistaDBType.Int;

			return DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO;
		}

		protected override bool InternalGetIsChanged()
		{
			return true;
		}
	}
}

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// A statement with no body beyond one token: it consumes a single token while parsing,
	/// declares no result type and acts only when executed.
	/// </summary>
	internal class CDFCLNEJPCNIMNIJIDDIAIEEFPDHHIOMKBCO : Statement
	{
		public CDFCLNEJPCNIMNIJIDDIAIEEFPDHHIOMKBCO(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC context, Statement identifier, SqlParser varParamList, long envId) : base(context, identifier, varParamList, envId)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		protected override void OnParse(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC context, SqlParser varParamList)
		{
			// Advances past exactly one token, so any further text is left for whatever parses
			// next.
			varParamList.MoveNextToken(false);
		}

		protected override VistaDBType OnPrepareQuery()
		{
			return VistaDBType.Unknown;
		}

		/// <summary>
		/// Calls MLOKCHEHCCIFAGKIHMNHLMLKIEDBMKHLKECM for its effect and returns null instead of a
		/// query result, matching the Unknown type from OnPrepareQuery.
		/// </summary>
		protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
		{
			OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().MLOKCHEHCCIFAGKIHMNHLMLKIEDBMKHLKECM();
			
			return null;
		}
	}
	
}
