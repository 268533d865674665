/*
 * Reads the result table of a table-valued function. Column types and names come from the schema
 * of the table that the result-table statement names. Open opens that table, and First and the
 * next-row method copy its current row into the caller's row buffer. Close closes the table and
 * drops it, so it ends the sequence and is called last, after Open, First and the next-row method.
 */
using VistaDB;
using VistaDB.DDA;

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
	internal class ICNDMHBNBGFHABLCIPCDOAFNAEEMDMPNAHLG : NKDDMCDOKPLLNCGDELLPJMAPEGEBCAFBDMFE, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.BJPHAOKLNDKDGJNAGMBAHBKNJNFDKAHNNKLI
	{
		/// <summary>
		/// The open table cursor, set by Open and set back to null by Close. First and the next-row
		/// method read through it, so they rely on Open having run.
		/// </summary>
		private IVistaDBTable table;

		internal ICNDMHBNBGFHABLCIPCDOAFNAEEMDMPNAHLG(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser, VistaDB.Engine.Internal.IVistaDBProcedure function)
			: base(parser, function)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		/// <summary>
		/// Gives the column types in schema order, the same order the names method below uses, so
		/// index i in both arrays describes the same column.
		/// </summary>
		public VistaDBType[] HFJKIBGNLKAFMBIBABCJJAEEKDFKOFIFPPPC()
		{
			System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
			using (IVistaDBTableSchema iVistaDBTableSchema = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().TableSchema(resultTableStatement.AEPKABAGOMEAKIIIGCAIPFGMNEEEPENODJCL()))
			{
				foreach (IVistaDBColumnAttributes item in iVistaDBTableSchema)
				{
					arrayList.Add(item.Type);
				}
			}
			return (VistaDBType[])arrayList.ToArray(typeof(VistaDBType));
		}

		public string[] LIEFACDCAMPPDLHLOLIHJKEGDPAEGEDHABIF()
		{
			System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
			using (IVistaDBTableSchema iVistaDBTableSchema = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().TableSchema(resultTableStatement.AEPKABAGOMEAKIIIGCAIPFGMNEEEPENODJCL()))
			{
				foreach (IVistaDBColumnAttributes item in iVistaDBTableSchema)
				{
					arrayList.Add(item.Name);
				}
			}
			return (string[])arrayList.ToArray(typeof(string));
		}

		public void Open()
		{
			JEDPMFOPPFDJMBOAOFAFCDBJBJNKCFOIMEFB(out object _);
			// Opens the table by the same name that the schema methods and Close use.
			table = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().OpenTable(resultTableStatement.AEPKABAGOMEAKIIIGCAIPFGMNEEEPENODJCL(), true, true);
		}

		public bool First(VistaDB.Engine.Internal.IRowBufferInternal e)
		{
			table.First();
			if (table.EndOfTable || table == null)
			{
				return false;
			}
			IVistaDBRow currentRow = table.CurrentRow;
			// Copies by position: column i of the row goes into slot i of the buffer, for e.Count
			// slots.
			int count = e.Count;
			for (int i = 0; i < count; i++)
			{
				e[i].Value = ((VistaDB.Engine.Internal.IRowBufferInternal)currentRow)[i].Value;
			}
			return true;
		}

		public bool KPBFDLIIFNKJKOLLPEGABBMKJFFDFGCDEKBI(VistaDB.Engine.Internal.IRowBufferInternal e)
		{
			// Moves forward before reading, so it gives the rows after the one First returned. It
			// returns false once past the last row and leaves e unchanged.
			table.Next();
			if (table.EndOfTable)
			{
				return false;
			}
			IVistaDBRow currentRow = table.CurrentRow;
			int count = e.Count;
			for (int i = 0; i < count; i++)
			{
				e[i].Value = ((VistaDB.Engine.Internal.IRowBufferInternal)currentRow)[i].Value;
			}
			return true;
		}

		public void Close()
		{
			if (table != null)
			{
				table.Close();
				table = null;
			}
			// This line is outside the null check, so the table is dropped even if Open never ran
			// or Close already ran.
			OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().DropTable(resultTableStatement.AEPKABAGOMEAKIIIGCAIPFGMNEEEPENODJCL());
		}
	}
}
