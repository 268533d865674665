using VistaDB.Engine.SQL;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	internal abstract partial class Statement
	{
		/// <summary>
		/// Source table known under this alias. A statement without source tables asks the
		/// statement it is nested in, so an inner query can name a table of an outer one.
		/// </summary>
		internal virtual HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL GetTableByAlias(string alias)
		{
			return OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI == null ? null : OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.GetTableByAlias(alias);
		}

		/// <summary>
		/// Source table that has a column of this name, and the column's index in it. A statement
		/// without source tables asks the statement it is nested in.
		/// </summary>
		internal virtual SearchColumnResult GetTableByColumnName(string columnName, out HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL table, out int columnIndex)
		{
			if (OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI != null)
			{
				return OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.GetTableByColumnName(columnName, out table, out columnIndex);
			}
			table = null;
			columnIndex = -1;
			return SearchColumnResult.NotFound;
		}

		/// <summary>
		/// Number of source tables of this statement itself.
		/// </summary>
		internal virtual int SourceTableCount
		{
			get { return 0; }
		}

		internal virtual HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL GetSourceTable(int index)
		{
			throw new System.ArgumentOutOfRangeException("index");
		}
	}
}
