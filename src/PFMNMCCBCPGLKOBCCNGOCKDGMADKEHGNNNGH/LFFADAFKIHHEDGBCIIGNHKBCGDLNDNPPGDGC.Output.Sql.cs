namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
	internal partial class LFFADAFKIHHEDGBCIIGNHKBCGDLNDNPPGDGC
	{
		/// <summary>
		/// Stores a value into the variable, as an OUTPUT argument of a routine call receives it.
		/// </summary>
		public void SetValue(object value)
		{
			if (parameter == null)
				OnPrepare();
			parameter.Value = value;
		}
	}
}
