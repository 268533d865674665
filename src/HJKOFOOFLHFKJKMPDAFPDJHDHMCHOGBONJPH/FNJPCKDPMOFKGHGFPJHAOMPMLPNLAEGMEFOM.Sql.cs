using System;
using VistaDB;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// A table variable (TABLE data type of DECLARE, of a parameter or of the result of a
	/// table-valued function). It is built by the parser when it meets the TABLE type and reads
	/// the column list that follows at once, as CREATE TABLE does. Running the statement creates
	/// the table in the database under a name of its own (given by AEPKABAG...), which stands for
	/// the variable in every statement; running it again gives a new empty table. Disposing the
	/// statement drops the table.
	/// </summary>
	internal class FNJPCKDPMOFKGHGFPJHAOMPMLPNLAEGMEFOM : LEPFDDNDDHKLJLMNJEIKGCJGGJCMBACINFCA
	{
		private bool created;

		internal FNJPCKDPMOFKGHGFPJHAOMPMLPNLAEGMEFOM(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			: base(connection, parent, parser, id)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			tableName = "TableVariable_" + Guid.NewGuid().ToString("N");
			DoParse();
		}

		/// <summary>
		/// Name of the database table that holds the variable's rows.
		/// </summary>
		internal string AEPKABAGOMEAKIIIGCAIPFGMNEEEPENODJCL()
		{
			return tableName;
		}

		/// <summary>
		/// Reads the column list that follows the TABLE type.
		/// </summary>
		protected override void OnParse(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, SqlParser parser)
		{
			ParseColumnList(parser);
		}

		/// <summary>
		/// Creates the (empty) table of the variable; a table left by an earlier run is dropped
		/// first.
		/// </summary>
		protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
		{
			LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG database = MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ();
			DropTable(database);
			CreateTable(database);
			created = true;
			return null;
		}

		private void DropTable(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG database)
		{
			if (!created || database == null)
			{
				return;
			}
			created = false;
			if (database.GetTableNames().Contains(tableName))
			{
				database.DropTable(tableName);
			}
		}

		public override void Dispose()
		{
			DropTable(connection == null ? null : MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ());
			base.Dispose();
		}
	}
}
