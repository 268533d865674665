/*
 * Runs a SELECT and builds its result table. The execution method picks a grouped or a plain
 * table, fills it through one of two reading calls, and applies the aggregate and union steps. It
 * then orders the rows and hands the table back while the statement clears its own reference. The
 * row-storing method writes values at positions that must match the column order the grouped
 * builder lays out: plain columns first, then aggregate entries that have an expression. Another
 * method reports each result column's signature and the single table they all come from, if there
 * is one.
 */
using VistaDB;
using VistaDB.Engine.SQL;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	internal partial class SelectStatement : LOJHDKGIPLEACHIDHBDLJIELEKLFMNADIIBA, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN, VistaDB.Engine.Internal.IQueryResult
	{
		/// <summary>
		/// Fills columns with each result column's signature and reports through table the one
		/// source table shared by every column, or null.
		/// </summary>
		internal VistaDB.Engine.Internal.IQueryResult FMDKGAJJPMBLBOPLGAFHKEGCKDALGIHGJPCM(PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM[] columns, bool allowModify, out HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL table)
		{
			table = null;
			// When this check holds, the flag is set and the method returns at once, so columns
			// stays unfilled and table stays null.
			if (AHBCCMFMBAPAJAKHDABJIKBDDAMJBGLEFFFI.IFHOBHFJEIJMONHGBJGIHPIDNBIBABIJIKEI())
			{
				HFNNPMGFMMHAFLAPIFONGCJFKMEMGEENJAHE = true;
				return this;
			}
			LOENICEFCAGHOPHKCPECAJIILEOLJLIOLPEK();
			if (columns != null)
			{
				for (int index = 0; index < columns.Length; index++)
				{
					ResultColumn column = NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index);
					columns[index] = column.GetSignature();
					// Examples: columns from T1 and T1 give T1; T1 then T2 give null; any
					// expression column gives null, and because later columns only compare against
					// a non-null table, it stays null.
					if (!column.GetIsExpression())
					{
						if (index == 0)
						{
							table = ((PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.ColumnSignature)column.GetSignature()).Table;
						}
						else if (table != null && table != ((PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.ColumnSignature)column.GetSignature()).Table)
						{
							table = null;
						}
					}
					else
					{
						table = null;
					}
				}
			}
			// A read-only call passes false to the shared table; when there is no single table,
			// nothing is called.
			if (!allowModify && table != null)
			{
				table.LJPPLLAHIOIDDIILBIJALPDCLJLEIKMEDHBB(false);
			}
			OJNCNIKMNHPHDHNBGJDCNIGHIKBGADBIFKEH.LMHFHMDADGHGLKPFHHJIONJKDIAHKKIJACJG();
			// Positions the statement on its first row before returning itself as the result.
			FirstRow();
			return this;
		}

		internal VistaDB.Engine.Internal.IQueryResult HDAKBOMADDONFJIEKHBOKNFFCGGDAFOOIMCM()
		{
			LOENICEFCAGHOPHKCPECAJIILEOLJLIOLPEK();
			// Grouped queries get the grouped table or grouping object; other queries get a plain
			// table with one column per selected column.
			if (AFODAKPPJJFDKMEFMPOIIPDMEKHKADMDBPBC)
			{
				FBKJBMDHDDMHOEELJGALOMNPBJMKPJINBLOG();
			}
			else
			{
				CPOANOCNJDAGGENCKDFFBAIJKFKPELOAOABG();
			}
			// Stays 0 on every return path except the one that orders the table, which stores the
			// final row count.
			BMHGDFGLNGPNIDCLHCLKNMJACOJKMBFOEIDG = 0L;
			try
			{
				bool ready = AHBCCMFMBAPAJAKHDABJIKBDDAMJBGLEFFFI.IFHOBHFJEIJMONHGBJGIHPIDNBIBABIJIKEI();
				if (!ready)
				{
					if (OJNCNIKMNHPHDHNBGJDCNIGHIKBGADBIFKEH.Count > 0)
					{
						// Close runs even when the reading call throws, so the read is always
						// ended on this branch.
						try
						{
							JHCNHJCJMEEHLGHLPDOLDJODJLKGOOMEIGJI();
						}
						finally
						{
							Close();
						}
					}
					else
					{
						DDKNJJCLCIJJMMALOAFDIBDOINOOPCFPCAGN();
					}
					if (AFODAKPPJJFDKMEFMPOIIPDMEKHKADMDBPBC)
					{
						DCCFBBEMBCJJMIHOOIIFDHPNNHGMKEPHDEOB();
					}
					else if (unionQuery == null || !unionAll)
					{
						// This is the same table call the ordering step makes, here with no orders
						// and true as the second argument. It runs only without a row callback,
						// because a callback takes rows as they arrive.
						if (MJPLEGGMKIECCNOELFGMEOMIELJBKAKNJMPI)
						{
							if (rowCallback == null)
							{
								queryResult.LGPPMCPJKOELKDJMNGJJOKIIBFLJAFMOLEMD(null, true, false);
							}
						}
					}
				}
				else if (AFODAKPPJJFDKMEFMPOIIPDMEKHKADMDBPBC && KIJBHBHMJKDGDAAPBICCMAELDGEMKBBHCAIM.Count == 0)
				{
					// Aggregates without GROUP BY give their one row also when no row can be read.
					DCCFBBEMBCJJMIHOOIIFDHPNNHGMKEPHDEOB();
					// Clearing ready keeps the one-row aggregate result from being returned before
					// the union, SetChanged and ordering steps.
					ready = false;
				}
				if (unionQuery != null)
				{
					unionQuery.ExecuteQuery();
					if (!unionAll && rowCallback == null)
					{
						queryResult.LGPPMCPJKOELKDJMNGJJOKIIBFLJAFMOLEMD(null, true, false);
					}
					// The result counts as ready only if the table is missing or holds no rows;
					// a table with rows falls through to ordering.
					ready = (queryResult == null || queryResult.RowCount == 0L);
				}
				if (ready)
				{
					return queryResult;
				}
				// With a row callback the rows were already delivered, so null is returned and no
				// ordering happens.
				SetChanged();
				if (rowCallback != null)
				{
					return null;
				}
				GJINEBNNAPAHGBGEGHBHMAMBFKLNDOPECPEH();
				BMHGDFGLNGPNIDCLHCLKNMJACOJKMBFOEIDG = queryResult.RowCount;
				// The returned reference is captured before the finally block clears the field, so
				// the caller gets the table while this statement no longer holds it.
				return queryResult;
			}
			finally
			{
				DNLCCOJCKEPFCGMGGKLECLONELFNLMEBPGGP = null;
				KAKEHGADDNMDFEHKALNFLJFJBBDAFJAGIODH = null;
				if (queryResult != null)
				{
					// The table is rewound to its first row for the caller before the field is
					// dropped.
					queryResult.FirstRow();
				}
				queryResult = null;
			}
		}

		/// <summary>
		/// Takes in the current row. It returns false only when an aggregate target rejects a value
		/// in the table-less path.
		/// </summary>
		private bool HDIMOKNDANPCKNFLKBBLNLOMKOJHLJFPLNMB()
		{
			if (KAKEHGADDNMDFEHKALNFLJFJBBDAFJAGIODH != null)
			{
				KAKEHGADDNMDFEHKALNFLJFJBBDAFJAGIODH.IIAIKMILLPLFDCKOCOPDFJJPECHHNCKALEFD();
				return true;
			}
			if (queryResult == null)
			{
				// Table-less aggregates (no grouping): the first row seeds each target with its
				// value, or null when the entry has no expression, and later rows feed values to
				// the targets.
				if (IODAGLEIFFKENCGHBBFGLBCJFMCFCHHHLAOF)
				{
					for (int i = 0; i < NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL.Count; i++)
					{
						object value = null;
						PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP target = NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL[i].GKPBFCDGEOHFJKLKFLBHEHGBCNCANLGAFELO();
						if (target.IKAEHJMPNJPDMHCBEAHKHHHABILFBIGGCCEE() != null)
						{
							PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expression = NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL[i].IKAEHJMPNJPDMHCBEAHKHHHABILFBIGGCCEE();
							value = expression.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN().Value;
						}
						if (!target.OCHPJKGDLHGMLJJKFNJPPCAAMKIGCDIMMKPK(value))
						{
							return false;
						}
					}
				}
				else
				{
					IODAGLEIFFKENCGHBBFGLBCJFMCFCHHHLAOF = true;
					for (int j = 0; j < NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL.Count; j++)
					{
						object initialValue = null;
						PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP initialTarget = NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL[j].GKPBFCDGEOHFJKLKFLBHEHGBCNCANLGAFELO();
						if (initialTarget.IKAEHJMPNJPDMHCBEAHKHHHABILFBIGGCCEE() != null)
						{
							PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM initialExpression = NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL[j].IKAEHJMPNJPDMHCBEAHKHHHABILFBIGGCCEE();
							initialValue = initialExpression.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN().Value;
						}
						initialTarget.KANHMMNHEOMEFBHEBDPOIBALCPKEGJECEGLF(initialValue);
					}
				}
				return true;
			}
			// Plain columns fill positions 0 to n-1. Aggregate values follow from n, and entries
			// without an expression are skipped. Example: with 2 plain columns and 3 entries where
			// the second has no expression, values go to positions 2 and 3. This must match the
			// column order built in the grouped builder.
			queryResult.LHEGMECKKEAOELLIPHLOBMGGPNOBFBMIGHDM();
			for (int k = 0; k < LJKCKFKDPPEKMMGPEIBJKPHEAKGHDPJLJAIJ.Count; k++)
			{
				PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM columnExpression = LJKCKFKDPPEKMMGPEIBJKPHEAKGHDPJLJAIJ.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(k).GetSignature();
				queryResult.JEJKCAGMPFKNNNAMOFOEBEAPHFMIIHGPLDBH(columnExpression.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(), k);
			}
			int position = LJKCKFKDPPEKMMGPEIBJKPHEAKGHDPJLJAIJ.Count;
			for (int l = 0; l < NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL.Count; l++)
			{
				PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM aggregateExpression = NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL[l].IKAEHJMPNJPDMHCBEAHKHHHABILFBIGGCCEE();
				if (aggregateExpression != null)
				{
					queryResult.JEJKCAGMPFKNNNAMOFOEBEAPHFMIIHGPLDBH(aggregateExpression.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(), position);
					position++;
				}
			}
			queryResult.BHICEBDGAEHKCGGNBBLLMINCIEHLJCCBHFHN();
			return true;
		}

		private void CPOANOCNJDAGGENCKDFFBAIJKFKPELOAOABG()
		{
			// Adds only the columns below the split index that the column list reports. The schema
			// builder below adds the columns from that index onward.
			queryResult = new EOPHIPFIAJAOPBADHIJDJDLOOBKEDHDHHMLG(CLHDMBENNHFMICPLBPLLAFMKOMHFGPCCDJML.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ());
			for (int i = 0; i < NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.FLGNOEGINLLAINAOKDOBFOEPILEFLJMGKMNB(); i++)
			{
				queryResult.HGAFHEKFHJGBOKAIJNFFHKIBOEDIDHBIKEFI(NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(i).GetAlias(), NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(i).GetDataType());
			}
			queryResult.FFJNABEMNNEJACEAHHGAGNNHKDOLLMCONHLL();
		}

		private void FBKJBMDHDDMHOEELJGALOMNPBJMKPJINBLOG()
		{
			// Without grouping expressions and without the flag there is nothing to group, so no
			// table is built and the result stays null here; a DISTINCT aggregate or a HAVING
			// condition still goes to the grouping object (one group of all rows), which takes each
			// DISTINCT value once and drops the group HAVING rejects.
			if (KIJBHBHMJKDGDAAPBICCMAELDGEMKBBHCAIM.Count == 0 && !KGCIMLCMJEKPBNFFNGEIDDIHGDLECADMFLII && LPHAHGLOKBNMGHJNKNGLMBGKHLFOOKJJDJPO.JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD() == null && !NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL.Exists(entry => entry.GKPBFCDGEOHFJKLKFLBHEHGBCNCANLGAFELO().FIBLHGBGJJJFPBHAEMHFMBGEKAEFBIPDCKIE()))
			{
				return;
			}
			// When grouping can be delegated, the grouping object also serves as the result table
			// and receives the row callback.
			if (JIBCDNAAACDNNPAIOLMFLPMKLMFOPNOIKCLN())
			{
				KAKEHGADDNMDFEHKALNFLJFJBBDAFJAGIODH = new HKAAHIGGEFAAAPMOLAJMOAFBEKPKLNPBIKOF(MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ(), rowCallback, NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC, KIJBHBHMJKDGDAAPBICCMAELDGEMKBBHCAIM, NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL, LPHAHGLOKBNMGHJNKNGLMBGKHLFOOKJJDJPO);
				queryResult = KAKEHGADDNMDFEHKALNFLJFJBBDAFJAGIODH;
				return;
			}
			queryResult = new EOPHIPFIAJAOPBADHIJDJDLOOBKEDHDHHMLG(CLHDMBENNHFMICPLBPLLAFMKOMHFGPCCDJML.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ());
			LJKCKFKDPPEKMMGPEIBJKPHEAKGHDPJLJAIJ = new AFDKKFMKANPCNAKALIPGLLJMMJGMPIMNAGJO(this);
			for (int i = 0; i < NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.Count; i++)
			{
				ResultColumn column = NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(i);
				if (!column.GetHasAggregate())
				{
					queryResult.HGAFHEKFHJGBOKAIJNFFHKIBOEDIDHBIKEFI(column.GetAlias(), column.GetSignature().KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED());
					// Non-aggregate columns are kept in a separate list, and its count is the
					// position where aggregate values start when a row is stored.
					LJKCKFKDPPEKMMGPEIBJKPHEAKGHDPJLJAIJ.AddColumn(column);
				}
			}
			for (int j = 0; j < NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL.Count; j++)
			{
				PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expression = NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL[j].IKAEHJMPNJPDMHCBEAHKHHHABILFBIGGCCEE();
				if (expression != null)
				{
					queryResult.HGAFHEKFHJGBOKAIJNFFHKIBOEDIDHBIKEFI(NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL[j].OODJGNMKDBMDLLNGGMCMDHMEKGEGBAGIODMJ(), expression.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED());
				}
			}
			queryResult.FFJNABEMNNEJACEAHHGAGNNHKDOLLMCONHLL();
			DNLCCOJCKEPFCGMGGKLECLONELFNLMEBPGGP = queryResult;
			// The same table is kept in a second field that the execution method clears in its
			// finally block.
			DNLCCOJCKEPFCGMGGKLECLONELFNLMEBPGGP.LHEGMECKKEAOELLIPHLOBMGGPNOBFBMIGHDM();
		}

		/// <summary>
		/// Returns true only when the flag is unset, the check passes, and no group-by expression's
		/// type is matched by the type check. An empty group-by list passes the loop.
		/// </summary>
		private bool JIBCDNAAACDNNPAIOLMFLPMKLMFOPNOIKCLN()
		{
			if (KGCIMLCMJEKPBNFFNGEIDDIHGDLECADMFLII || !CLHDMBENNHFMICPLBPLLAFMKOMHFGPCCDJML.KGHNFFDBHDGMLDBEMCHPEAAMJCFBCEPHCGFE())
			{
				return false;
			}
			int i = 0;
			int count = KIJBHBHMJKDGDAAPBICCMAELDGEMKBBHCAIM.Count;
			while (i < count)
			{
				if (LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.IIBNDDILGPHDFLDENOHCBAPOLJIADGDJOONL(KIJBHBHMJKDGDAAPBICCMAELDGEMKBBHCAIM[i].KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED()))
				{
					return false;
				}
				i++;
			}
			return true;
		}

		/// <summary>
		/// Builds a schema with one column per aggregate entry, typed by its target, followed by
		/// the result columns from the split index to the end.
		/// </summary>
		private EOPHIPFIAJAOPBADHIJDJDLOOBKEDHDHHMLG IDOOCNOMPIFJCFEAOOHDJCOINFLGCJIBGFDB()
		{
			EOPHIPFIAJAOPBADHIJDJDLOOBKEDHDHHMLG schema = new EOPHIPFIAJAOPBADHIJDJDLOOBKEDHDHHMLG(CLHDMBENNHFMICPLBPLLAFMKOMHFGPCCDJML.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ());
			for (int i = 0; i < NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL.Count; i++)
			{
				EJAFMPMNOHMIKOHALDJMNEEBIDAKKCICKPPN entry = NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL[i];
				schema.HGAFHEKFHJGBOKAIJNFFHKIBOEDIDHBIKEFI(entry.OODJGNMKDBMDLLNGGMCMDHMEKGEGBAGIODMJ(), entry.GKPBFCDGEOHFJKLKFLBHEHGBCNCANLGAFELO().KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED());
			}
			int j = NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.FLGNOEGINLLAINAOKDOBFOEPILEFLJMGKMNB();
			int count = NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.Count;
			while (j < count)
			{
				ResultColumn column = NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(j);
				schema.HGAFHEKFHJGBOKAIJNFFHKIBOEDIDHBIKEFI(column.GetAlias(), column.GetSignature().KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED());
				j++;
			}
			return schema;
		}

		private void GJINEBNNAPAHGBGEGHBHMAMBFKLNDOPECPEH()
		{
			// With no ORDER BY items the table is left in read order.
			if (GKCLFMBHNBDIKCCALKGKJNKEPFAOBMCGODHF.Count > 0)
			{
				FEPAPAGPHELJHPDFJKHMKDPIHEECPMADEHOG[] orders = new FEPAPAGPHELJHPDFJKHMKDPIHEECPMADEHOG[GKCLFMBHNBDIKCCALKGKJNKEPFAOBMCGODHF.Count];
				int i = 0;
				int count = GKCLFMBHNBDIKCCALKGKJNKEPFAOBMCGODHF.Count;
				while (i < count)
				{
					// The array elements are written field by field in place, which works because
					// new array elements exist without being constructed.
					orders[i].ABNJGOPJJNCGBNOMMLILCJPMBFNPKNEJGPGN = GKCLFMBHNBDIKCCALKGKJNKEPFAOBMCGODHF[i].KANCOPAGACNELKPGEEEFKMDNLMJADKFEAGKK();
					orders[i].KMAFMHLHNJJHBHGJIDCAOLPIJBIDPGKLNPJK = (GKCLFMBHNBDIKCCALKGKJNKEPFAOBMCGODHF[i].CBJAHDPGJHGJKFAIFLIBGENHJFJKAJMMOCJP() == OrderDirection.Descending);
					i++;
				}
				queryResult.LGPPMCPJKOELKDJMNGJJOKIIBFLJAFMOLEMD(orders, false, false);
				if (unionQuery == null)
				{
					// Applied only when there is no union part.
					queryResult.KHLNEMMONCAMPLCCAJBOGLCILGDMCMBOGDBI(FELPMKIHAOLOCCLEBHCJAJGDIMGAHDONBBPH());
				}
				queryResult.FirstRow();
			}
		}
	}
}
