namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// The triggers an INSERT, UPDATE or DELETE fires: the table's .NET triggers of the action,
	/// run once for the statement (the table may already be closed by then).
	/// </summary>
	internal partial class EOFMBBKINANPPDFONAMNNIEGNOJNFHHLAJDK
	{
		/// <summary>
		/// Actions readied by PrepareTriggers and not run yet.
		/// </summary>
		private VistaDB.TriggerAction preparedTriggers;

		internal override void PrepareTriggers(VistaDB.TriggerAction e)
		{
			preparedTriggers |= e;
		}

		internal override void ExecuteTriggers(VistaDB.TriggerAction e, bool dataChanged)
		{
			bool prepared = (preparedTriggers & e) == e;
			preparedTriggers &= ~e;
			if (prepared)
			{
				OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().FireClrTriggers(IGDFFPNLLDAEJMBBCGMFNCAILFLAIPPNBAKB, e);
			}
		}
	}
}
