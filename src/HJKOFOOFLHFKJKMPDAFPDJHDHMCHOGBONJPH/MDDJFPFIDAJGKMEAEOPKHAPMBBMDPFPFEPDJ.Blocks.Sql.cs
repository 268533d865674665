using VistaDB;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// The body of a stored function (BEGIN...END read in a stored-function context). Its
	/// parameters, variables and return parameter are its own: the caller's are not seen.
	/// </summary>
	internal class DOIJOBLNEFFEAANBDHAGCOELHOBPCGMAGAAN : MDDJFPFIDAJGKMEAEOPKHAPMBBMDPFPFEPDJ
	{
		internal DOIJOBLNEFFEAANBDHAGCOELHOBPCGMAGAAN(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			: base(connection, parent, parser, id)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		protected override Statement OuterScope
		{
			get { return null; }
		}
	}

	/// <summary>
	/// The body of a stored procedure (BEGIN...END read in a stored-procedure context). Its
	/// parameters and variables are its own: the caller's are not seen.
	/// </summary>
	internal class CIFKIBNBIIEAFPAPLNCDBNCCHOMMDFCECCNG : MDDJFPFIDAJGKMEAEOPKHAPMBBMDPFPFEPDJ
	{
		internal CIFKIBNBIIEAFPAPLNCDBNCCHOMMDFCECCNG(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			: base(connection, parent, parser, id)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		protected override Statement OuterScope
		{
			get { return null; }
		}
	}

	/// <summary>
	/// BEGIN TRY ... END TRY BEGIN CATCH ... END CATCH: the statements before the boundary are the
	/// TRY part, the rest the CATCH part. The CATCH part runs only when the TRY part raises an
	/// error.
	/// </summary>
	internal class NEIAAPNGAOLENIKBAEDBODNCHDNBHLDIHDML : MDDJFPFIDAJGKMEAEOPKHAPMBBMDPFPFEPDJ
	{
		private int catchStart;

		internal NEIAAPNGAOLENIKBAEDBODNCHDNBHLDIHDML(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC connection, Statement parent, SqlParser parser, long id)
			: base(connection, parent, parser, id)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// Sets the index of the first CATCH statement (the number of TRY statements).
		/// </summary>
		internal void KLOKHEGDJCMHBDNEMDDBHDDEAMLIPOBKGOFO(int count)
		{
			catchStart = count;
		}

		protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
		{
			VistaDB.Engine.Internal.IQueryResult result = null;
			try
			{
				for (int i = 0; i < catchStart && !ReturnPending; i++)
				{
					result = Run(i, result);
				}
			}
			catch (VistaDB.Diagnostic.VistaDBException)
			{
				for (int i = catchStart; i < SubQueryCount && !ReturnPending; i++)
				{
					result = Run(i, result);
				}
			}
			return result;
		}

		private VistaDB.Engine.Internal.IQueryResult Run(int index, VistaDB.Engine.Internal.IQueryResult result)
		{
			Statement statement = this[index];
			VistaDB.Engine.Internal.IQueryResult current = statement.ExecuteQuery();
			AffectedRows += statement.AffectedRows;
			return current ?? result;
		}
	}
}
