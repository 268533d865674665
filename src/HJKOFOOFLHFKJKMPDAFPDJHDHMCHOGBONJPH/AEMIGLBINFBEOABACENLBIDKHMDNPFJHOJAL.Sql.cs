namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// A row source of a query (one FROM item): a source table or a join of two row sources. The
	/// query walks it with Next and asks it whether the current row (pair) is valid; a filter map
	/// of the query is passed to every move.
	/// </summary>
	internal interface AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL
	{
		/// <summary>
		/// Moves to the next row; false when the source runs out.
		/// </summary>
		bool Next(MGOBKPBPPAICHFHOFACDAHHCPNNDELFHAOOM context);

		/// <summary>
		/// True when the source is left on a row it should emit, without moving on.
		/// </summary>
		bool EALEGLPFIACFMCHIKCOOPODENFMHGIHIDGDA(MGOBKPBPPAICHFHOFACDAHHCPNNDELFHAOOM context);

		/// <summary>
		/// Marks the source as having no current row.
		/// </summary>
		void AACNFANOIGBEDALLJGKPJDBNHJBGMIHLDDGH();

		bool IsEquals(AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL otherObject);

		void Prepare();

		/// <summary>
		/// Filter check: false when the source can give no row under the filter map.
		/// </summary>
		bool PKCGDENEGBJDPBBBJHGCNJBGECEKJPCDOFBK(MGOBKPBPPAICHFHOFACDAHHCPNNDELFHAOOM context);

		/// <summary>
		/// Marks the source as changed.
		/// </summary>
		void KHBIPLLOHHCGIDDNFFGENKODADKFBKHFFALL();

		/// <summary>
		/// Clears the changed mark.
		/// </summary>
		void IIPBCEHJJPEGJOKAHPBDGCAKNPIFCAMHFMJM();

		bool RowAvailable { get; }

		bool RowUpdated { get; }

		bool OuterRow { get; }

		/// <summary>
		/// Resolves the source against the schema and the views, adds its tables to the source
		/// table list (numbering them from index) and returns the resolved source.
		/// </summary>
		AEMIGLBINFBEOABACENLBIDKHMDNPFJHOJAL FAHPBDHIGLCNGJALFJHFOOGICHIIPMKMEBFK(VistaDB.DDA.IVistaDBTableNameCollection sch, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.BDNFLOBALEMGOPBJOBDPMBMEDADPDFAJBKGF defsch, GAGCMONMJJAMHOCGDNCGIMBMDNDDFIJIPAHM lst, bool caseSense, ref int lastArrayIndex);
	}
}
