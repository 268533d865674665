namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	/// <summary>
	/// The options value of a check constraint: bit 1 checks on insert, bit 2 on update and bit 4
	/// on delete, as the table schema builds it when a constraint is added.
	/// </summary>
	internal static class BKPEHEJFEDEDEDKHDMCMGDFEKPMALGBBDHJG
	{
		private const int Insertion = 1;
		private const int Update = 2;
		private const int Delete = 4;

		internal static int From(bool insertion, bool update, bool delete)
		{
			int options = 0;
			if (insertion)
			{
				options |= Insertion;
			}
			if (update)
			{
				options |= Update;
			}
			if (delete)
			{
				options |= Delete;
			}
			return options;
		}

		internal static bool NIFDCMCFHMBDGBGPEINAPPPDBOJPFDLOLCPJ(int options)
		{
			return (options & Insertion) != 0;
		}

		internal static bool EJIKKLIOGPECDGKDLHNNMIICGGALKBPEGHEB(int options)
		{
			return (options & Update) != 0;
		}

		internal static bool IBPDMALGKFBDLKIBHJPHKBPKFLHEFENBHEFJ(int options)
		{
			return (options & Delete) != 0;
		}
	}
}
