using System.Collections.Generic;
using System.Data;
using LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO;
using VistaDB;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// DECLARE @name [AS] type [= value] [, ...]: declares SQL variables in the scope the
	/// statement stands in. The variables exist from the prepare on, so the statements after it
	/// can be prepared against them; each run sets them to their declared value (NULL without
	/// one). A variable of the TABLE type is a table variable: its table is created at the
	/// prepare and created empty again on each run.
	/// </summary>
	internal class BDFCPDGFBOEGKNHOKHGDEIHGKMKKLJICGGCM : Statement
	{
		private List<SqlParser.ParameterDeclaration> declarations;

		public BDFCPDGFBOEGKNHOKHGDEIHGKMKKLJICGGCM(OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			: base(connection, parent, parser, id)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// Reads the declarations after DECLARE; at least one "@name" must follow.
		/// </summary>
		protected override void OnParse(OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, SqlParser parser)
		{
			parser.MoveNextToken(true);
			parser.CheckParameterName();
			declarations = parser.ParseParameterDeclarations();
		}

		/// <summary>
		/// Declares the variables (and creates the tables of table variables).
		/// </summary>
		protected override VistaDBType OnPrepareQuery()
		{
			foreach (SqlParser.ParameterDeclaration declaration in declarations)
			{
				FNJPCKDPMOFKGHGFPJHAOMPMLPNLAEGMEFOM table = TableOf(declaration);
				if (table != null)
				{
					table.PrepareQuery();
					table.ExecuteQuery();
					continue;
				}
				DoSetParam(declaration.Name, null, declaration.DataType, ParameterDirection.Input);
			}
			return VistaDBType.Unknown;
		}

		/// <summary>
		/// Sets every variable to its declared value, converted to its type; empties the table
		/// variables.
		/// </summary>
		protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
		{
			foreach (SqlParser.ParameterDeclaration declaration in declarations)
			{
				FNJPCKDPMOFKGHGFPJHAOMPMLPNLAEGMEFOM table = TableOf(declaration);
				if (table != null)
				{
					table.ExecuteQuery();
					continue;
				}
				object value = null;
				if (declaration.DefaultValue != null)
				{
					VistaDB.Engine.Internal.IVistaDBColumnEx column = MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().CreateEmptyColumn(declaration.DataType);
					MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().Conversion.Convert(declaration.DefaultValue, column);
					value = column.Value;
				}
				DoSetParam(declaration.Name, value, declaration.DataType, ParameterDirection.Input);
			}
			return null;
		}

		/// <summary>
		/// The table variable a declaration of the TABLE type registered while it was read; null
		/// for a plain variable.
		/// </summary>
		private FNJPCKDPMOFKGHGFPJHAOMPMLPNLAEGMEFOM TableOf(SqlParser.ParameterDeclaration declaration)
		{
			return declaration.DataType == VistaDBType.Unknown ? DoGetTemporaryTableName(declaration.Name) : null;
		}
	}
}
