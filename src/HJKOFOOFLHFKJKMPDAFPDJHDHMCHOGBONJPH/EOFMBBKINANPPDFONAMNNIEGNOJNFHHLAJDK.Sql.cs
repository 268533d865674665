using System;
using VistaDB;
using VistaDB.DDA;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// Source table over a real table of the database, read and written through the table's DDA
	/// cursor. It serves as its own column schema, read from the table schema.
	/// </summary>
	internal partial class EOFMBBKINANPPDFONAMNNIEGNOJNFHHLAJDK : HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN
	{
		private IVistaDBTable table;
		private IVistaDBTableSchema schema;
		private int temporaryIndexCount;

		public EOFMBBKINANPPDFONAMNNIEGNOJNFHHLAJDK(Statement parent, string tableName, string alias, int index, int lineNumber, int symbolNumber)
			: base(parent, tableName, alias, index, lineNumber, symbolNumber)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			table = null;
			schema = null;
			temporaryIndexCount = 0;
		}

		/// <summary>
		/// Schema of the table, read from the database the first time it is needed.
		/// </summary>
		private IVistaDBTableSchema Schema
		{
			get
			{
				if (schema == null)
				{
					schema = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().TableSchema(IGDFFPNLLDAEJMBBCGMFNCAILFLAIPPNBAKB);
				}
				return schema;
			}
		}

		public override VistaDB.Engine.Internal.IVistaDBColumnEx AGGFGFJICCIGPAALKINLDFDGLAGDCFEHNIJA(int index)
		{
			return (VistaDB.Engine.Internal.IVistaDBColumnEx)table.Get(index);
		}

		public override void Post()
		{
			table.Post();
		}

		public override void Close()
		{
			if (table != null)
			{
				table.Close();
				table = null;
			}
		}

		/// <summary>
		/// Releases the table cursor; the table is opened again on the next use.
		/// </summary>
		public override void ANJHMBIKAENBKPHHLFLJAMFPDCCJLJBKMPCN()
		{
			Close();
		}

		public override IVistaDBTableSchema DPLDGJNIEKBCLBBELEELIJBLMLPIOBIAAOFC()
		{
			return Schema;
		}

		public override VistaDB.Engine.Internal.IVistaDBColumnEx GetLastIdentity(string colname)
		{
			return (VistaDB.Engine.Internal.IVistaDBColumnEx)OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().GetLastIdentity(IGDFFPNLLDAEJMBBCGMFNCAILFLAIPPNBAKB, colname);
		}

		/// <summary>
		/// Creates an index on the key expression (a temporary one when asked) under a new name and
		/// returns that name.
		/// </summary>
		public override string CreateIndex(string k, bool sort)
		{
			string name = "_" + OODJGNMKDBMDLLNGGMCMDHMEKGEGBAGIODMJ() + "_" + (++temporaryIndexCount).ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (sort)
				table.CreateTemporaryIndex(name, k, false);
			else
				table.CreateIndex(name, k, false, false);
			return name;
		}

		public override int GetColumnCount()
		{
			return ColumnCount;
		}

		protected override void ANOBOPLLEGDPKALLBADEDINGDCDMPIGBIFJP(bool caseSense)
		{
			table = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().OpenTable(IGDFFPNLLDAEJMBBCGMFNCAILFLAIPPNBAKB, false, false);
		}

		protected override bool GHHFFGGHBKFMLAGPJNBNICOKAABJLIEBDCLM()
		{
			table.First();
			return !table.EndOfTable;
		}

		protected override bool CALCGBOECEIBCGHPJNHIBOJDMEIKCIGFEKEP()
		{
			table.Next();
			return !table.EndOfTable;
		}

		protected override LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN FJILIGBJLIHHLBAKJLIKBLGFAHFNDLMJJBEK()
		{
			return this;
		}

		/// <summary>
		/// Starts a new row.
		/// </summary>
		protected override void ELPAOKNMBGKBNPLMGPICINPAIGFBHNONCBDH()
		{
			table.Insert();
		}

		protected override void BLBDPNNMABPMHBFMEALOHFIJFDFEKLJOFBAK(int offset, VistaDB.Engine.Internal.IVistaDBColumnEx val)
		{
			table.Put(offset, val);
		}

		/// <summary>
		/// Deletes the current row; the cursor is then on the row after it.
		/// </summary>
		protected override void KJOKGLCFLHICNKOGFEPOKMAOGHEDBIDOHNPO()
		{
			table.Delete();
		}

		public override bool Eof
		{
			get { return table == null || table.EndOfTable; }
		}

		public override bool IsNativeTable
		{
			get { return true; }
		}

		public override bool Opened
		{
			get { return table != null; }
		}

		public override bool IsUpdatable
		{
			get { return true; }
		}

		internal override string ActiveIndex
		{
			set { table.ActiveIndex = value; }
		}

		internal override void FCJCMPAKNFDEJMBODGDDKOAKHEMMOFJPGHCA()
		{
			if (table != null)
			{
				table.ActiveIndex = null;
			}
		}

		internal override IVistaDBIndexCollection TemporaryIndexes
		{
			get { return table == null ? null : table.TemporaryIndexes; }
		}

		#region Column schema

		public int ColumnCount
		{
			get { return Schema.ColumnCount; }
		}

		public string ENGAEAFOEFMPBOPOHCGAKEPBBNELMKNIECJG(int index)
		{
			return Schema[index].Name;
		}

		/// <summary>
		/// Index of the column of this name (compared as the connection compares names), or -1.
		/// </summary>
		public int KMPPFPLJADLIHJAACMKPNEOECODMJFAFGPIC(string name)
		{
			for (int index = 0, count = Schema.ColumnCount; index < count; index++)
			{
				if (OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(name, Schema[index].Name, true) == 0)
				{
					return index;
				}
			}
			return -1;
		}

		public int GetWidth(int index)
		{
			return Schema[index].MaxLength;
		}

		/// <summary>
		/// A column is a key column when the primary key index holds it.
		/// </summary>
		public bool GLOIAMLBNHIFEDJGLNGHALIPKCHJODNIOEOG(int index)
		{
			foreach (IVistaDBIndexInformation info in Schema.Indexes.Values)
			{
				// An index whose key columns were not read (KeyStructure null) names none.
				if (!info.Primary || info.KeyStructure == null)
				{
					continue;
				}
				foreach (IVistaDBKeyColumn key in info.KeyStructure)
				{
					if (key.RowIndex == index)
					{
						return true;
					}
				}
			}
			return false;
		}

		public string PHMBOJHGAFEIOGCLPPOJLFJHCLLJJCEEOFGE(int index)
		{
			return Schema[index].Name;
		}

		public string MPKHKDJJLEEAMLNIPDCPNEFEJMPOIENHLAMJ(int index)
		{
			return IGDFFPNLLDAEJMBBCGMFNCAILFLAIPPNBAKB;
		}

		public Type MANCLKMEGBOHDPEOPMBEGIHFAGJLHCGMMKPN(int index)
		{
			return Schema[index].SystemType;
		}

		public bool CFMAPMBNELOCBLLFLBHGKHCKAMBKBJFFAAIJ(int index)
		{
			return Schema[index].AllowNull;
		}

		public VistaDBType FEHJJCKCECMOJKOMJKIKONJPHBGLAAIAMNNB(int index)
		{
			return Schema[index].Type;
		}

		public bool GIDBEAKENLLIOLICOABDFMNMAAKKNKNDFLNL(int index)
		{
			return Schema[index].ReadOnly;
		}

		/// <summary>
		/// Table columns are stored values, never expressions.
		/// </summary>
		public bool IHIDFLIDJNBKBDIDBELCFCEMLJAEJBFJLIAI(int index)
		{
			return false;
		}

		/// <summary>
		/// Text, NText, Image and VarBinary are the large-value types.
		/// </summary>
		public bool GNBFMPNPLGJONCDAFIGGIKIEJFBHKLGBDDBP(int index)
		{
			switch (Schema[index].Type)
			{
				case VistaDBType.Text:
				case VistaDBType.NText:
				case VistaDBType.Image:
				case VistaDBType.VarBinary:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// True for a column with an identity.
		/// </summary>
		public bool HBKEEJBFOICKHIGEDDHMHMBLKDOCKDHDJDJO(int index)
		{
			return Schema.Identities.ContainsKey(Schema[index].Name);
		}

		/// <summary>
		/// A table column is never renamed or computed.
		/// </summary>
		public bool NGDEGPLICJLNFBBELLAEBCHHJHEJIAGNBNAD(int index)
		{
			return false;
		}

		public string GetDataTypeName(int index)
		{
			return Schema[index].Type.ToString();
		}

		public string AJHMFBDPBNKKJDCCOFGIBDMOKBJEDJBNGIKG(int index)
		{
			return Schema[index].Description;
		}

		public string CKNHILNEMCGMHIHBJFHMCCFBKJPLHMMLGEPI(int index)
		{
			return Schema[index].Caption;
		}

		public bool JIMFKAHHMJBKMONKDFAHPCJACBFIOHOOLNFO(int index)
		{
			return Schema[index].Encrypted;
		}

		public int LNIMEJOLLAJGIJHCDLNBKOEABFNLKIBNLMIM(int index)
		{
			return Schema[index].CodePage;
		}

		/// <summary>
		/// Identity seed and step of the column (null when it has none). Check constraints belong
		/// to the table, not to a column, so none is returned.
		/// </summary>
		public string GMNGBNPJNIEJJNHCFCDHFABDEOJHFKOKELPM(int index, out string catalog, out string tableName)
		{
			IVistaDBIdentityInformation identity;
			if (Schema.Identities.TryGetValue(Schema[index].Name, out identity))
			{
				catalog = identity.SeedValue;
				tableName = identity.StepExpression;
			}
			else
			{
				catalog = null;
				tableName = null;
			}
			return null;
		}

		/// <summary>
		/// Default value expression of the column and whether it also applies on update.
		/// </summary>
		public string JMAGHPPIDMPJMGGINLEBICHAJIKNODFKFLGO(int index, out bool flag)
		{
			IVistaDBDefaultValueInformation value;
			if (Schema.DefaultValues.TryGetValue(Schema[index].Name, out value))
			{
				flag = value.UseInUpdate;
				return value.Expression;
			}
			flag = false;
			return null;
		}

		/// <summary>
		/// A table source gives no schema table of its own.
		/// </summary>
		public System.Data.DataTable GetSchemaTable()
		{
			return null;
		}

		#endregion
	}
}
