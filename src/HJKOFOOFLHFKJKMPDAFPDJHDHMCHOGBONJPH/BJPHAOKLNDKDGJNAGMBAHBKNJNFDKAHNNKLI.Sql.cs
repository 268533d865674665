namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	/// <summary>
	/// A source that produces rows (a table-valued function): its column types and names, and
	/// reading its rows into a row buffer. Read by the cursor BGHPHF....
	/// </summary>
	internal interface BJPHAOKLNDKDGJNAGMBAHBKNJNFDKAHNNKLI
	{
		/// <summary>
		/// Types of the columns, in order.
		/// </summary>
		VistaDB.VistaDBType[] HFJKIBGNLKAFMBIBABCJJAEEKDFKOFIFPPPC();

		/// <summary>
		/// Names of the columns, in the order of the types.
		/// </summary>
		string[] LIEFACDCAMPPDLHLOLIHJKEGDPAEGEDHABIF();

		VistaDB.Engine.SQL.SignatureType Prepare();

		void Open();

		/// <summary>
		/// Reads the first row into the buffer; false when there is none.
		/// </summary>
		bool First(VistaDB.Engine.Internal.IRowBufferInternal row);

		/// <summary>
		/// Reads the next row into the buffer; false at the end.
		/// </summary>
		bool KPBFDLIIFNKJKOLLPEGABBMKJFFDFGCDEKBI(VistaDB.Engine.Internal.IRowBufferInternal row);

		void Close();
	}
}
