namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	internal partial class GAGCMONMJJAMHOCGDNCGIMBMDNDDFIJIPAHM
	{
		/// <summary>
		/// True when every table of the list is open.
		/// </summary>
		internal bool LIKDFPHEEIEFDHPGDFLANDMOHKNKJHICOJJN()
		{
			foreach (HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL table in this)
			{
				if (!table.Opened)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// True when the list holds at least one table.
		/// </summary>
		internal bool HNIEADIBFFLKIJPPMNLADIJIMMPAINBBLNHP()
		{
			return Count > 0;
		}
	}
}
