using System;
using System.Collections.Generic;
using System.Globalization;
using VistaDB;
using VistaDB.Diagnostic;
using VistaDB.Engine.SQL;
using SourceTable = HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL;

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
	/// <summary>
	/// A column reference in a query ("col", "t.col", "*" or "t.*"). It resolves against the
	/// statement's source tables during prepare, and it keeps the current row's value until the
	/// owner table moves to another row.
	/// </summary>
	internal class NEIOJABIKBMEIMLHDCPCLOPOPIHOLKGLFBLJ : AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
	{
		private SourceTable owner;
		private int itemIndex;
		private string tableNameOrAlias;
		private string columnName;
		private int width;
		private bool isKey;
		private bool allowNull;
		private bool isExpression;
		private bool isIdentity;
		private bool isReadOnly;
		private string description;
		private string caption;
		private bool isEncrypted;
		private int codePage;
		private string identitySeed;
		private string identityStep;
		private string defaultValue;
		private string checkConstraint;
		private bool useDefaultInUpdate;
		private long changeCount;

		/// <summary>
		/// Parser-built item, unresolved until OnPrepare: no owner, index -1, type Unknown.
		/// </summary>
		private NEIOJABIKBMEIMLHDCPCLOPOPIHOLKGLFBLJ(string tableName, string columnName, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.KFHCOOBIFEGNHAGBLACJPCCFIEDBOLHIPGIH parser)
			: base(parser)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			tableNameOrAlias = tableName;
			this.columnName = columnName;
			IKJGLNAENFLACBCHKEJBMBJBFEFAOCJOBODP = VistaDBType.Unknown;
			owner = null;
			itemIndex = -1;
			// -1 never equals a row version, so the first execute always reads a value.
			changeCount = -1L;
			// A bare "*" becomes MultiplyColumn: OnPrepare then skips resolution and the result
			// list expands it instead.
			if (String.Compare(columnName, "*", true, CultureInfo.InvariantCulture) == 0)
				DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO = SignatureType.MultiplyColumn;
			else
				DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO = SignatureType.Column;
		}

		/// <summary>
		/// One already-resolved column of a "*" expansion; its metadata is read from the owner at
		/// once.
		/// </summary>
		internal NEIOJABIKBMEIMLHDCPCLOPOPIHOLKGLFBLJ(SourceTable owner, int itemIndex, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.BMILJPHBPDIDCEGEGGGLOPIOPAIKNMDJJPBA parent, int line, int column)
			: base(parent, owner.JMIDDPEMFNOPOOFPAPBCOMCOCBGOMCFPBOMG().PHMBOJHGAFEIOGCLPPOJLFJHCLLJJCEEOFGE(itemIndex), line, column)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			tableNameOrAlias = owner.OODJGNMKDBMDLLNGGMCMDHMEKGEGBAGIODMJ();
			columnName = OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB;
			changeCount = -1L;
			Bind(owner, itemIndex);
		}

		internal static NEIOJABIKBMEIMLHDCPCLOPOPIHOLKGLFBLJ LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.KFHCOOBIFEGNHAGBLACJPCCFIEDBOLHIPGIH parser)
		{
			string name;
			string tableName = parser.ParseColumnName(out name);
			return new NEIOJABIKBMEIMLHDCPCLOPOPIHOLKGLFBLJ(tableName, name, parser);
		}

		internal static NEIOJABIKBMEIMLHDCPCLOPOPIHOLKGLFBLJ LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(string tableName, string columnName, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.KFHCOOBIFEGNHAGBLACJPCCFIEDBOLHIPGIH parser)
		{
			return new NEIOJABIKBMEIMLHDCPCLOPOPIHOLKGLFBLJ(tableName, columnName, parser);
		}

		/// <summary>
		/// Ties the item to a table and column index and copies type, width and column attributes
		/// from the table's column map. A table of another (outer) statement makes it an
		/// ExternalColumn.
		/// </summary>
		private void Bind(SourceTable table, int index)
		{
			owner = table;
			itemIndex = index;
			DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI == table.INOPKEECJLEBJAOFOAALLGDDOOGLJCJJJJNG() ? SignatureType.Column : SignatureType.ExternalColumn;
			table.Prepare();
			LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN schema = table.JMIDDPEMFNOPOOFPAPBCOMCOCBGOMCFPBOMG();
			IKJGLNAENFLACBCHKEJBMBJBFEFAOCJOBODP = schema.FEHJJCKCECMOJKOMJKIKONJPHBGLAAIAMNNB(index);
			width = schema.GetWidth(index);
			isKey = schema.GLOIAMLBNHIFEDJGLNGHALIPKCHJODNIOEOG(index);
			allowNull = schema.CFMAPMBNELOCBLLFLBHGKHCKAMBKBJFFAAIJ(index);
			isExpression = schema.IHIDFLIDJNBKBDIDBELCFCEMLJAEJBFJLIAI(index);
			isIdentity = schema.HBKEEJBFOICKHIGEDDHMHMBLKDOCKDHDJDJO(index);
			isReadOnly = schema.GIDBEAKENLLIOLICOABDFMNMAAKKNKNDFLNL(index);
			description = schema.AJHMFBDPBNKKJDCCOFGIBDMOKBJEDJBNGIKG(index);
			caption = schema.CKNHILNEMCGMHIHBJFHMCCFBKJPLHMMLGEPI(index);
			isEncrypted = schema.JIMFKAHHMJBKMONKDFAHPCJACBFIOHOOLNFO(index);
			codePage = schema.LNIMEJOLLAJGIJHCDLNBKOEABFNLKIBNLMIM(index);
			checkConstraint = schema.GMNGBNPJNIEJJNHCFCDHFABDEOJHFKOKELPM(index, out identitySeed, out identityStep);
			defaultValue = schema.JMAGHPPIDMPJMGGINLEBICHAJIKNODFKFLGO(index, out useDefaultInUpdate);
		}

		/// <summary>
		/// Expands "*" into one item per column. "t.*" uses only that table; a bare "*" takes
		/// every source table in order. Any other name adds nothing.
		/// </summary>
		public void OOCNAHIJPMOKKGLHNPACINONBKIKJFJMFOLB(List<NEIOJABIKBMEIMLHDCPCLOPOPIHOLKGLFBLJ> columnSignatureList)
		{
			if (columnName != "*")
				return;
			HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.BMILJPHBPDIDCEGEGGGLOPIOPAIKNMDJJPBA parent = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI;
			if (tableNameOrAlias != null)
			{
				SourceTable table = parent.GetTableByAlias(tableNameOrAlias);
				if (table == null)
					throw new VistaDBSQLException(572, tableNameOrAlias, GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
				AppendColumns(table, columnSignatureList);
				return;
			}
			int count = parent.SourceTableCount;
			// A bare "*" with no source tables has nothing to expand.
			if (count == 0)
				throw new VistaDBSQLException(608, columnName, GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			for (int n = 0; n < count; n++)
				AppendColumns(parent.GetSourceTable(n), columnSignatureList);
		}

		private void AppendColumns(SourceTable table, List<NEIOJABIKBMEIMLHDCPCLOPOPIHOLKGLFBLJ> columnSignatureList)
		{
			table.Prepare();
			for (int n = 0, count = table.JMIDDPEMFNOPOOFPAPBCOMCOCBGOMCFPBOMG().ColumnCount; n < count; n++)
				columnSignatureList.Add(new NEIOJABIKBMEIMLHDCPCLOPOPIHOLKGLFBLJ(table, n, OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI, GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP));
		}

		public override SignatureType OnPrepare()
		{
			if (DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO == SignatureType.MultiplyColumn)
				return DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO;
			SourceTable table;
			int index;
			if (tableNameOrAlias != null)
			{
				table = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.GetTableByAlias(tableNameOrAlias);
				if (table == null)
					throw new VistaDBSQLException(572, tableNameOrAlias, GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
				table.Prepare();
				// An unknown column name leaves a negative index, which the check below rejects.
				index = table.JMIDDPEMFNOPOOFPAPBCOMCOCBGOMCFPBOMG().KMPPFPLJADLIHJAACMKPNEOECODMJFAFGPIC(columnName);
			}
			else if (OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.GetTableByColumnName(columnName, out table, out index) == SearchColumnResult.Duplicated)
			{
				throw new VistaDBSQLException(579, columnName, GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			}
			// Covers both a column missing from a named table and an unqualified name found
			// nowhere.
			if (table == null || index < 0)
				throw new VistaDBSQLException(567, columnName, GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			Bind(table, index);
			return DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO;
		}

		protected override VistaDB.Engine.Internal.IVistaDBColumnEx InternalExecute()
		{
			// The value is read only when the owner has moved since the last read and is open;
			// otherwise the last value is returned again.
			if (InternalGetIsChanged() && owner.Opened)
			{
				CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = owner.GHONMMDAKILNFMPDLBBCGLPHPNHKEFKNCBDG(itemIndex);
				changeCount = owner.OIKBHHCJIHPJBAEAJPMEJAPPOLBIJEGJABPD();
			}
			return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
		}

		protected override bool InternalGetIsChanged()
		{
			// With no owner the item always counts as changed; otherwise whenever the owner's row
			// version moved since the last read.
			return owner == null || changeCount != owner.OIKBHHCJIHPJBAEAJPMEJAPPOLBIJEGJABPD();
		}

		public override void SetChanged()
		{
			base.SetChanged();
			// Forces the next execute to read again, because -1 never matches a row version.
			changeCount = -1;
		}

		public override void ClearChanged()
		{
			// Marks the kept value as current for the owner's present row.
			changeCount = owner.OIKBHHCJIHPJBAEAJPMEJAPPOLBIJEGJABPD();
		}

		protected override bool IsEquals(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr)
		{
			// Column and table names compare case-insensitively; two unqualified references to
			// the same column name therefore compare as equal.
			NEIOJABIKBMEIMLHDCPCLOPOPIHOLKGLFBLJ other = expr as NEIOJABIKBMEIMLHDCPCLOPOPIHOLKGLFBLJ;
			return other != null &&
				OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(columnName, other.columnName, true) == 0 &&
				OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(tableNameOrAlias, other.tableNameOrAlias, true) == 0;
		}

		protected override void RelinkParameters(AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expr, ref int position)
		{
			// a column holds no parameters
		}

		public override void GetAggregateFunctions(List<HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP> container)
		{
			// a column holds no aggregates
		}

		public override int GetWidth()
		{
			return width;
		}

		public override bool AlwaysNull
		{
			get { return false; }
		}

		public override int ColumnCount
		{
			get { return 1; }
		}

		/// <summary>
		/// Source table the column belongs to; null until prepared.
		/// </summary>
		public SourceTable EHGPEEPLEHDKBJJHNDGJPBHCELHOJGLAJAJK()
		{
			return owner;
		}

		/// <summary>
		/// Name the column is known by, used as the base of its result column name.
		/// </summary>
		public string HECGBBOCLBBIDFOBEOACOPKDHPGLLHHLJEBC()
		{
			return columnName;
		}

		/// <summary>
		/// Index of the column in its source table; -1 until prepared.
		/// </summary>
		public int KANCOPAGACNELKPGEEEFKMDNLMJADKFEAGKK()
		{
			return itemIndex;
		}

		public string GetColumnName() { return columnName; }
		public SourceTable GetSource() { return owner; }
		public bool GetIsKey() { return isKey; }
		public bool GetAllowNull() { return allowNull; }
		public bool GetIsExpression() { return isExpression; }
		public bool GetIsIdentity() { return isIdentity; }
		public bool GetIsReadOnly() { return isReadOnly; }
		public string GetDescription() { return description; }
		public string GetCaption() { return caption; }
		public bool GetIsEncrypted() { return isEncrypted; }
		public int GetCodePage() { return codePage; }
		public string GetIdentitySeed() { return identitySeed; }
		public string GetIdentityStep() { return identityStep; }
		public string GetDefaultValue() { return defaultValue; }
		public string GetCheckConstraint() { return checkConstraint; }
		public bool GetUseDefaultInUpdate() { return useDefaultInUpdate; }
	}
}
