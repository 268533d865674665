namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
	internal abstract partial class GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE
	{
		/// <summary>
		/// Runs a routine call as a statement (EXEC): the routine's RETURN value goes to the given
		/// parameter (none: dropped); gives what the routine gives (a stored procedure: its result
		/// set), null when a null argument decides the result.
		/// </summary>
		internal object ExecuteRoutine(VistaDB.Engine.Internal.IParameter returnParameter)
		{
			EAFELNLIALGKLDMGKCEMHBPFGHALGNBCBNID = returnParameter;
			object value;
			JEDPMFOPPFDJMBOAOFAFCDBJBJNKCFOIMEFB(out value);
			return value;
		}
	}
}
