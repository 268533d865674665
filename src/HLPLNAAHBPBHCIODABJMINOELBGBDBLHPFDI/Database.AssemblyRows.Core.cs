namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class Database : DataStorage
	{
		/// <summary>
		/// Catalog walk callback for relationship records: hints[0] is the relationship collection.
		/// The record holds the foreign table id in foreignReference, the primary table id in
		/// reference, the packed integrity rules in options, the key expression in scriptValue and
		/// the description in description. Table names stay null until they are resolved.
		/// </summary>
		private bool GBEGEHOJBOJIMLMGDBILEGKPCLDEIHNFCEFK(Row row, params object[] hints)
		{
			GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO relationships = (GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO)hints[0];
			string name = (string)row[nameColumnIndex].Value;
			relationships.Add(name, new GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA(name,
				(ulong)(long)row[foreignReferenceColumnIndex].Value,
				(string)row[scriptValueColumnIndex].Value,
				(ulong)(long)row[referenceColumnIndex].Value,
				(int)(long)row[optionsColumnIndex].Value,
				(string)row[descriptionColumnIndex].Value));
			return true;
		}

		/// <summary>
		/// Catalog walk callback for assembly records: hints[0] is the assembly collection. The
		/// record holds the version information in scriptValue, the description in description and
		/// the image in extraBlob.
		/// </summary>
		private bool FGIJEOILGNGGKOIMOKOPFNLIEGGECIKHLEHE(Row row, params object[] hints)
		{
			FABBKIKHAANOAALCPNOLHHMNNOKKBIAOEDMP assemblies = (FABBKIKHAANOAALCPNOLHHMNNOKKBIAOEDMP)hints[0];
			assemblies.KLAJBLPJLBEOLCBCKPAFOAGKCLCCLPLABDBO((string)row[nameColumnIndex].Value,
				(byte[])row[extraBlobColumnIndex].Value,
				(string)row[scriptValueColumnIndex].Value,
				(string)row[descriptionColumnIndex].Value,
				LOECNOMGDECJDBPKJNNFHOJHLFPPPNCDPNAG());
			return true;
		}

		internal partial class FABBKIKHAANOAALCPNOLHHMNNOKKBIAOEDMP
		{
			/// <summary>
			/// With loadAssemblies set, every assembly added is loaded at once; otherwise loading
			/// is left until it is needed.
			/// </summary>
			internal FABBKIKHAANOAALCPNOLHHMNNOKKBIAOEDMP(bool loadAssemblies)
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
				this.loadAssemblies = loadAssemblies;
			}
		}
	}
}
