using System.Collections.Generic;
using System.Data;
using VistaDB;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// A BEGIN...END block (and a batch of statements): the nested statements are added by the
	/// descriptor that reads them, then prepared and run in order. The block keeps its own
	/// parameters and table variables.
	/// </summary>
	internal partial class MDDJFPFIDAJGKMEAEOPKHAPMBBMDPFPFEPDJ : Statement
	{
		private List<Statement> statements = new List<Statement>();

		internal MDDJFPFIDAJGKMEAEOPKHAPMBBMDPFPFEPDJ(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			: base(connection, parent, parser, id)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// Adds a nested statement; a null one (nothing was read) is skipped.
		/// </summary>
		internal void IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF(Statement statement)
		{
			if (statement != null)
			{
				statements.Add(statement);
			}
		}

		/// <summary>
		/// Number of nested statements added so far.
		/// </summary>
		internal int SubQueryCount
		{
			get { return statements.Count; }
		}

		/// <summary>
		/// The nested statement at the index.
		/// </summary>
		internal Statement this[int index]
		{
			get { return statements[index]; }
		}

		protected override bool OwnsScope
		{
			get { return true; }
		}

		/// <summary>
		/// The descriptor that builds the block reads the nested statements; nothing is left to read.
		/// </summary>
		protected override void OnParse(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, SqlParser parser)
		{
		}

		/// <summary>
		/// Prepares the nested statements in order; the block's type is the last one's (Unknown
		/// for an empty block).
		/// </summary>
		protected override VistaDBType OnPrepareQuery()
		{
			VistaDBType type = VistaDBType.Unknown;
			foreach (Statement statement in statements)
			{
				type = statement.PrepareQuery();
			}
			return type;
		}

		/// <summary>
		/// Runs the nested statements in order; the result is the last result set produced (null
		/// when none is). The affected rows add up.
		/// </summary>
		protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
		{
			VistaDB.Engine.Internal.IQueryResult result = null;
			foreach (Statement statement in statements)
			{
				VistaDB.Engine.Internal.IQueryResult current = statement.ExecuteQuery();
				AffectedRows += statement.AffectedRows;
				if (current != null)
				{
					result = current;
				}
				if (ReturnPending) break;
			}
			return result;
		}

		public override void Dispose()
		{
			foreach (Statement statement in statements)
			{
				statement.Dispose();
			}
			statements.Clear();
			base.Dispose();
		}

		/// <summary>
		/// A parameter or SQL variable: value, type and direction.
		/// </summary>
		internal class JMAMAOGCMEDAHGPGIJCLKMHHODCAGBLKBCMO : VistaDB.Engine.Internal.IParameter
		{
			private object value;

			private VistaDBType dataType;

			private ParameterDirection direction;

			internal JMAMAOGCMEDAHGPGIJCLKMHHODCAGBLKBCMO(object value, VistaDBType dataType, ParameterDirection direction)
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
				this.value = value;
				this.dataType = dataType;
				this.direction = direction;
			}

			public object Value
			{
				get { return value; }
				set { this.value = value; }
			}

			public VistaDBType DataType
			{
				get { return dataType; }
				set { dataType = value; }
			}

			public ParameterDirection Direction
			{
				get { return direction; }
				set { direction = value; }
			}
		}
	}
}
