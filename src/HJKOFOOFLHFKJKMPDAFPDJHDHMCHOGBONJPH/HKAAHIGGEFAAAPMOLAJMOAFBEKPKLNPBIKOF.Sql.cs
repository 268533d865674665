using System.Collections;
using System.Collections.Generic;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// Grouping object of a grouped SELECT whose group keys can be compared by value: rows are put
	/// into groups by the values of the GROUP BY columns while the source is scanned, and every
	/// group gives one result row when the scan ends. The object is also the result table of the
	/// query (one column per visible result column), unless a row receiver takes the rows.
	/// </summary>
	internal class HKAAHIGGEFAAAPMOLAJMOAFBEKPKLNPBIKOF : EOPHIPFIAJAOPBADHIJDJDLOOBKEDHDHHMLG
	{
		/// <summary>
		/// One group: the values of its key and, per aggregate, the argument values of its rows.
		/// </summary>
		private class Group
		{
			public object[] key;
			public List<object>[] values;
		}

		/// <summary>
		/// Compares group keys value by value; text as the database's text columns compare it
		/// (its culture and case setting, trailing blanks left out), so as DISTINCT and WHERE do.
		/// </summary>
		private class KeyComparer : IEqualityComparer<object[]>
		{
			private System.StringComparer text;

			public KeyComparer(System.StringComparer text)
			{
				this.text = text;
			}

			public bool Equals(object[] x, object[] y)
			{
				for (int i = 0; i < x.Length; i++)
				{
					if (x[i] is string && y[i] is string ? text.Compare(((string)x[i]).TrimEnd(), ((string)y[i]).TrimEnd()) != 0 : !object.Equals(x[i], y[i]))
					{
						return false;
					}
				}
				return true;
			}

			public int GetHashCode(object[] key)
			{
				int hash = 17;
				foreach (object value in key)
				{
					hash = hash * 31 + (value == null ? 0 : value is string ? text.GetHashCode(((string)value).TrimEnd()) : value.GetHashCode());
				}
				return hash;
			}
		}

		private SelectStatement.RowCallback callback;
		private SelectStatement.AFDKKFMKANPCNAKALIPGLLJMMJGMPIMNAGJO columns;
		private SelectStatement.GroupList groups;
		private MGFBLDMKAIACIKDMIBPJBEFLHMODCNEEKGLJ aggregates;
		private ConditionClause having;
		private Dictionary<object[], Group> groupTable;
		private List<Group> groupOrder;

		public HKAAHIGGEFAAAPMOLAJMOAFBEKPKLNPBIKOF(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG database, SelectStatement.RowCallback callback, SelectStatement.AFDKKFMKANPCNAKALIPGLLJMMJGMPIMNAGJO columns, SelectStatement.GroupList groups, MGFBLDMKAIACIKDMIBPJBEFLHMODCNEEKGLJ aggregates, ConditionClause having)
			: base(database)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			this.callback = callback;
			this.columns = columns;
			this.groups = groups;
			this.aggregates = aggregates;
			this.having = having;
			groupTable = new Dictionary<object[], Group>(new KeyComparer(System.StringComparer.Create(database.Culture, !database.CaseSensitive)));
			groupOrder = new List<Group>();
			for (int i = 0; i < columns.FLGNOEGINLLAINAOKDOBFOEPILEFLJMGKMNB(); i++)
			{
				SelectStatement.ResultColumn column = columns.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(i);
				HGAFHEKFHJGBOKAIJNFFHKIBOEDIDHBIKEFI(column.GetAlias(), column.GetDataType());
			}
			FFJNABEMNNEJACEAHHGAGNNHKDOLLMCONHLL();
		}

		/// <summary>
		/// Puts the current row of the scan into its group.
		/// </summary>
		public void IIAIKMILLPLFDCKOCOPDFJJPECHHNCKALEFD()
		{
			object[] key = new object[groups.Count];
			for (int i = 0; i < key.Length; i++)
			{
				key[i] = groups[i].GetSignature().EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN().Value;
			}
			Group group;
			if (!groupTable.TryGetValue(key, out group))
			{
				group = new Group();
				group.key = key;
				group.values = new List<object>[aggregates.Count];
				for (int i = 0; i < aggregates.Count; i++)
				{
					group.values[i] = new List<object>();
				}
				groupTable.Add(key, group);
				groupOrder.Add(group);
			}
			for (int i = 0; i < aggregates.Count; i++)
			{
				PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM argument = aggregates[i].GKPBFCDGEOHFJKLKFLBHEHGBCNCANLGAFELO().IKAEHJMPNJPDMHCBEAHKHHHABILFBIGGCCEE();
				group.values[i].Add((object)argument == null ? null : argument.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN().Value);
			}
		}

		/// <summary>
		/// Ends the scan: computes the aggregates of every group in the order the groups were
		/// first met, drops the groups the HAVING condition rejects and gives one row per group
		/// to the receiver, or stores it in this table.
		/// </summary>
		public void LJPBCDBPHNGMBINPNNDCJHODEIHIIEKGBDLD()
		{
			// Without GROUP BY the rows make one group, which is there even when no row is.
			if (groups.Count == 0 && groupOrder.Count == 0)
			{
				Group all = new Group();
				all.values = new List<object>[aggregates.Count];
				for (int i = 0; i < aggregates.Count; i++)
				{
					all.values[i] = new List<object>();
				}
				groupOrder.Add(all);
			}
			foreach (Group group in groupOrder)
			{
				for (int i = 0; i < aggregates.Count; i++)
				{
					PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP function = aggregates[i].GKPBFCDGEOHFJKLKFLBHEHGBCNCANLGAFELO();
					List<object> values = group.values[i];
					HashSet<object[]> seen = function.FIBLHGBGJJJFPBHAEMHFMBGEKAEFBIPDCKIE() ? new HashSet<object[]>(groupTable.Comparer) : null;
					bool started = false;
					bool seenNull = false;
					foreach (object value in values)
					{
						if (seen != null)
						{
							if (value == null ? seenNull : seen.Contains(new object[] { value }))
							{
								continue;
							}
							if (value == null)
							{
								seenNull = true;
							}
							else
							{
								seen.Add(new object[] { value });
							}
						}
						if (!started)
						{
							function.KANHMMNHEOMEFBHEBDPOIBALCPKEGJECEGLF(value);
							started = true;
						}
						else if (!function.OCHPJKGDLHGMLJJKFNJPPCAAMKIGCDIMMKPK(value))
						{
							break;
						}
					}
					if (!started)
					{
						function.ABLJAGGJJIAINIDECKPMGFAMFMKHABBPIGOO();
					}
					function.SetChanged();
				}
				columns.NLLHJMCLNEOEAGAICJIEACJINPBGNBBBOOJF();
				// The scan is over and its tables closed, so a column reference keeps the value put
				// in it: one of HAVING that is a grouping column gets the group's key.
				foreach (PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.ColumnSignature column in having.Columns)
				{
					int keyIndex = groups.FindIndex(entry => entry.GetSignature() == column);
					if (keyIndex >= 0)
					{
						column.FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN().Value = group.key[keyIndex];
					}
				}
				having.NLLHJMCLNEOEAGAICJIEACJINPBGNBBBOOJF();
				if (!having.GIOJNMJMALFCIGMDDFMLNIJDOHAGDPOMJJDH())
				{
					continue;
				}
				if (callback != null)
				{
					ArrayList row = new ArrayList(columns.FLGNOEGINLLAINAOKDOBFOEPILEFLJMGKMNB());
					for (int i = 0; i < columns.FLGNOEGINLLAINAOKDOBFOEPILEFLJMGKMNB(); i++)
					{
						row.Add(ColumnValue(group, i));
					}
					if (!callback(VistaDB.Engine.SQL.DataRowType.ArrayList, row, true))
					{
						return;
					}
					continue;
				}
				LHEGMECKKEAOELLIPHLOBMGGPNOBFBMIGHDM();
				for (int i = 0; i < columns.FLGNOEGINLLAINAOKDOBFOEPILEFLJMGKMNB(); i++)
				{
					SelectStatement.ResultColumn column = columns.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(i);
					int keyIndex = groups.IndexOfSignature(column);
					if (keyIndex >= 0)
					{
						currentRow[i].Value = group.key[keyIndex];
					}
					else
					{
						JEJKCAGMPFKNNNAMOFOEBEAPHFMIIHGPLDBH(column.GetSignature().EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(), i);
					}
				}
				BHICEBDGAEHKCGGNBBLLMINCIEHLJCCBHFHN();
			}
			groupTable.Clear();
			groupOrder.Clear();
		}

		/// <summary>
		/// Value of a result column for a group: the key value for a group column, else the
		/// column's expression over the group's aggregates.
		/// </summary>
		private object ColumnValue(Group group, int index)
		{
			SelectStatement.ResultColumn column = columns.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index);
			int keyIndex = groups.IndexOfSignature(column);
			if (keyIndex >= 0)
			{
				return group.key[keyIndex];
			}
			return column.GetSignature().EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN().Value;
		}
	}
}
