using System;
using System.Collections.Generic;
using VistaDB;
using VistaDB.Engine.SQL;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// Base of the SELECT statement: owns the source tables of the query (numbered by slot), the
	/// row source built from the FROM clause, the filter map passed to every move, and the count
	/// of rows produced. Column references resolve against the source tables here; a name found
	/// in none of them is looked up in the statement this one is nested in.
	/// </summary>
	internal abstract partial class LOJHDKGIPLEACHIDHBDLJIELEKLFMNADIIBA : Statement
	{
		/// <summary>
		/// Source tables of the query, in slot order.
		/// </summary>
		protected GAGCMONMJJAMHOCGDNCGIMBMDNDDFIJIPAHM OJNCNIKMNHPHDHNBGJDCNIGHIKBGADBIFKEH;

		/// <summary>
		/// Row source of the FROM clause (a table or a tree of joins); null without FROM.
		/// </summary>
		protected AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF;

		/// <summary>
		/// Filter map given to the row source on every move.
		/// </summary>
		protected MGOBKPBPPAICHFHOFACDAHHCPNNDELFHAOOM PIDLNDGCMECIAKHKDAKHMGHKOLAOBDNJBCPL;

		/// <summary>
		/// Rows produced (or affected) so far.
		/// </summary>
		protected long BMHGDFGLNGPNIDCLHCLKNMJACOJKMBFOEIDG;

		protected LOJHDKGIPLEACHIDHBDLJIELEKLFMNADIIBA(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			: base(connection, parent, parser, id)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			OJNCNIKMNHPHDHNBGJDCNIGHIKBGADBIFKEH = new GAGCMONMJJAMHOCGDNCGIMBMDNDDFIJIPAHM();
			HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF = null;
			PIDLNDGCMECIAKHKDAKHMGHKOLAOBDNJBCPL = null;
			BMHGDFGLNGPNIDCLHCLKNMJACOJKMBFOEIDG = 0;
		}

		/// <summary>
		/// Called for every row the query accepts; false stops the scan.
		/// </summary>
		protected abstract bool DDKNJJCLCIJJMMALOAFDIBDOINOOPCFPCAGN();

		/// <summary>
		/// Marks every expression of the statement as changed, so the next row reads them again.
		/// </summary>
		public abstract void SetChanged();

		/// <summary>
		/// Column schema of the statement's result.
		/// </summary>
		public abstract LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN GetSchemaInfo();

		internal override int SourceTableCount
		{
			get { return OJNCNIKMNHPHDHNBGJDCNIGHIKBGADBIFKEH.Count; }
		}

		internal override HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL GetSourceTable(int index)
		{
			return OJNCNIKMNHPHDHNBGJDCNIGHIKBGADBIFKEH[index];
		}

		/// <summary>
		/// The alias is compared without case through the connection's comparer; a table not found
		/// here is looked for in the outer statement.
		/// </summary>
		internal override HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL GetTableByAlias(string alias)
		{
			foreach (HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL table in OJNCNIKMNHPHDHNBGJDCNIGHIKBGADBIFKEH)
			{
				if (IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(alias, table.OODJGNMKDBMDLLNGGMCMDHMEKGEGBAGIODMJ(), true) == 0)
				{
					return table;
				}
			}
			return base.GetTableByAlias(alias);
		}

		/// <summary>
		/// Searches every source table for the column. Two tables holding it make the name
		/// ambiguous; no table holding it sends the search to the outer statement.
		/// </summary>
		internal override SearchColumnResult GetTableByColumnName(string columnName, out HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL table, out int columnIndex)
		{
			table = null;
			columnIndex = -1;
			foreach (HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL source in OJNCNIKMNHPHDHNBGJDCNIGHIKBGADBIFKEH)
			{
				source.Prepare();
				int index = source.JMIDDPEMFNOPOOFPAPBCOMCOCBGOMCFPBOMG().KMPPFPLJADLIHJAACMKPNEOECODMJFAFGPIC(columnName);
				if (index < 0)
				{
					continue;
				}
				if (table != null)
				{
					return SearchColumnResult.Duplicated;
				}
				table = source;
				columnIndex = index;
			}
			if (table != null)
			{
				return SearchColumnResult.Found;
			}
			return base.GetTableByColumnName(columnName, out table, out columnIndex);
		}
	}
}
