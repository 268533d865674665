/*
 * Holds a query result in memory as a list of rows whose column layout is set by a pattern row.
 * Columns are added to the pattern first; each append then copies the pattern into a new row that
 * becomes current, and column values are written into that current row, converted when the types
 * differ. The sort method reorders the list through a sorter and can drop duplicate rows. It also
 * records the sort columns and a key row, which NextRow uses to skip rows that repeat the previous
 * key. The cursor, edit and read methods all share currentIndex, currentRow and endOfTable, and
 * treat a rowCount of zero as having no current row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using VistaDB;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	internal class EOPHIPFIAJAOPBADHIJDJDLOOBKEDHDHHMLG : VistaDB.Engine.Internal.IQueryResult
	{
		protected List<HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row> rows;
		protected int rowCount;
		/// <summary>
		/// Column template: each appended row is a copy of it, and it also marks a sort on all
		/// columns when keyRow points at this same object.
		/// </summary>
		protected HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row patternRow;
		protected int currentIndex;
		protected HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row currentRow;
		protected LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG database;
		/// <summary>
		/// Starts true and is set true again by each append; only FirstRow or a delete that leaves
		/// rows behind can clear it.
		/// </summary>
		protected bool endOfTable;
		protected FEPAPAGPHELJHPDFJKHMKDPIHEECPMADEHOG[] sortColumns;
		protected bool skipDuplicates;
		/// <summary>
		/// Either the very object patternRow, for a full-row sort, or a row holding only the
		/// sort-column values of the last distinct key seen.
		/// </summary>
		protected HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row keyRow;

		/// <summary>
		/// Chains to the other constructor with an initial list capacity of 100.
		/// </summary>
		internal EOPHIPFIAJAOPBADHIJDJDLOOBKEDHDHHMLG(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG database)
			: this(database, 100)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
		}

		internal EOPHIPFIAJAOPBADHIJDJDLOOBKEDHDHHMLG(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG database, int capacity)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			rows = new List<HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row>(capacity);
			rowCount = 0;
			patternRow = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(0U, true, (IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN)null, (int[])null);
			currentIndex = -1;
			currentRow = null;
			this.database = database;
			endOfTable = true;
			sortColumns = null;
			skipDuplicates = false;
			keyRow = null;
		}

		public void HGAFHEKFHJGBOKAIJNFFHKIBOEDIDHBIKEFI(string name, VistaDBType type)
		{
			this.HGAFHEKFHJGBOKAIJNFFHKIBOEDIDHBIKEFI(name, type, true);
		}

		public void HGAFHEKFHJGBOKAIJNFFHKIBOEDIDHBIKEFI(string name, VistaDBType type, int size)
		{
			this.HGAFHEKFHJGBOKAIJNFFHKIBOEDIDHBIKEFI(name, type, true, size);
		}

		/// <summary>
		/// Without a database, the column gets the invariant culture and is treated as
		/// case-insensitive.
		/// </summary>
		public void HGAFHEKFHJGBOKAIJNFFHKIBOEDIDHBIKEFI(string name, VistaDBType type, bool allowNull)
		{
			CultureInfo culture;
			bool caseSensitive;
			if (database != null)
			{
				culture = database.Culture;
				caseSensitive = database.CaseSensitive;
			}
			else
			{
				culture = CultureInfo.InvariantCulture;
				caseSensitive = false;
			}
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column column = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA.BNMBJDGFGLLMHDDIJNAGIJLANAGJALAFCJLI(type, !caseSensitive, culture);
			column.EMEMGELIPGFDNIJDJPFNAABPPAMMMHGCPPDE(name, allowNull, false, false, false);
			patternRow.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(column);
		}

		public void HGAFHEKFHJGBOKAIJNFFHKIBOEDIDHBIKEFI(string name, VistaDBType type, bool allowNull, int size)
		{
			CultureInfo culture;
			bool caseSensitive;
			if (database != null)
			{
				culture = database.Culture;
				caseSensitive = database.CaseSensitive;
			}
			else
			{
				culture = CultureInfo.InvariantCulture;
				caseSensitive = false;
			}
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column column = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA.BNMBJDGFGLLMHDDIJNAGIJLANAGJALAFCJLI(type, size, !caseSensitive, culture);
			column.EMEMGELIPGFDNIJDJPFNAABPPAMMMHGCPPDE(name, allowNull, false, false, false);
			patternRow.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(column);
		}

		public void FFJNABEMNNEJACEAHHGAGNNHKDOLLMCONHLL()
		{
			patternRow.CNJHMDIEOPMACEGJLLMLLLAEGALJDPMEFKFL();
		}

		private bool IsDuplicateKey()
		{
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row row = rows[currentIndex];
			// For a full-row sort, NextRow has not yet moved currentRow, so it still holds the
			// previous row to compare against.
			if (object.ReferenceEquals(keyRow, patternRow))
			{
				return row.Equals((object)currentRow);
			}
			// On the first step, from row 0 to row 1, the key is seeded from row 0 (still
			// currentRow), since no key has been recorded yet.
			if (currentIndex == 1)
			{
				int index = 0;
				int length = sortColumns.Length;
				while (index < length)
				{
					keyRow[index].Value = currentRow[sortColumns[index].ABNJGOPJJNCGBNOMMLILCJPMBFNPKNEJGPGN].Value;
					index++;
				}
			}
			// Builds the candidate key in a copy, so that keyRow keeps the previous key for the
			// comparison; only a differing key replaces it.
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row key = keyRow.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
			int position = 0;
			int count = sortColumns.Length;
			while (position < count)
			{
				key[position].Value = row[sortColumns[position].ABNJGOPJJNCGBNOMMLILCJPMBFNPKNEJGPGN].Value;
				position++;
			}
			if (key.Equals((object)keyRow))
			{
				return true;
			}
			keyRow = key;
			return false;
		}

		public void LHEGMECKKEAOELLIPHLOBMGGPNOBFBMIGHDM()
		{
			// Appends a copy of the pattern and makes it current; for example, with rowCount 2 the
			// new row gets index 2 and rowCount becomes 3.
			currentRow = patternRow.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
			rows.Add(currentRow);
			currentIndex = rowCount++;
			endOfTable = true;
		}

		public void IFMLBNAICEAPAKNCDOANIMAFDAFAPKPAEHCB()
		{
			if (rowCount == 0)
			{
				return;
			}
			rows.RemoveAt(currentIndex);
			rowCount--;
			endOfTable = rowCount == 0;
			if (endOfTable)
			{
				currentRow = null;
				return;
			}
			// Deleting the last row moves the cursor back one, e.g. rowCount 3 at index 2 leaves
			// index 1 of 2; otherwise the next row shifts into the same index.
			if (currentIndex == rowCount)
			{
				currentIndex--;
			}
			currentRow = rows[currentIndex];
		}

		public void JEJKCAGMPFKNNNAMOFOEBEAPHFMIIHGPLDBH(VistaDB.Engine.Internal.IVistaDBColumnEx column, int index)
		{
			if (rowCount == 0)
			{
				return;
			}
			// Values of a different internal type go through the database's conversion into the
			// existing column instead of plain assignment.
			if (column.InternalType != currentRow[index].InternalType)
			{
				database.Conversion.Convert(column, currentRow[index]);
				return;
			}
			currentRow[index].Value = column.Value;
		}

		public void BHICEBDGAEHKCGGNBBLLMINCIEHLJCCBHFHN()
		{
		}

		public VistaDB.Engine.Internal.IRowBufferInternal PIGPGGLEPLIGJFBKMMFKJHEGAECKGIHGIPIF()
		{
			// While skipping duplicates, the stored key of the last distinct row is returned as it
			// is.
			if (skipDuplicates)
			{
				return keyRow;
			}
			if (object.ReferenceEquals(keyRow, patternRow))
			{
				return currentRow;
			}
			// Otherwise a fresh key is filled from the current row's sort columns, leaving keyRow
			// untouched.
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row key = keyRow.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
			int index = 0;
			int length = sortColumns.Length;
			while (index < length)
			{
				key[index].Value = currentRow[sortColumns[index].ABNJGOPJJNCGBNOMMLILCJPMBFNPKNEJGPGN].Value;
				index++;
			}
			return key;
		}

		public VistaDB.Engine.Internal.IRowBufferInternal JIOINDJKIHOHIALOKEPACBALLLLMJIINBLBC()
		{
			if (currentRow != null)
			{
				return currentRow.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
			}
			return null;
		}

		public void KHLNEMMONCAMPLCCAJBOGLCILGDMCMBOGDBI(long count)
		{
			// Truncates to the first count rows; a count at or above rowCount changes nothing.
			if (rowCount <= count)
			{
				return;
			}
			rows.RemoveRange((int)count, rowCount - (int)count);
			rowCount = (int)count;
		}

		public void LGPPMCPJKOELKDJMNGJJOKIIBFLJAFMOLEMD(FEPAPAGPHELJHPDFJKHMKDPIHEECPMADEHOG[] columns, bool removeDuplicates, bool skipDuplicateKeys)
		{
			skipDuplicates = skipDuplicateKeys;
			VistaDB.Diagnostic.dHolder sorter;
			// Order entries are 1-based column numbers, so that zero can end the list and the sign
			// can carry each column's flag.
			int[] order = patternRow.JOFKFKCAGLOKGPLHLFLOBMJJAOJDHDBAOCBI();
			if (columns == null)
			{
				int index = 0;
				int count = patternRow.Count;
				while (index < count)
				{
					// With no columns given, every column is used in ascending order: 1, 2, …, n.
					order[index] = index + 1;
					index++;
				}
				keyRow = patternRow;
			}
			else
			{
				int index = 0;
				int length = columns.Length;
				while (index < length)
				{
					order[index] = columns[index].ABNJGOPJJNCGBNOMMLILCJPMBFNPKNEJGPGN + 1;
					if (columns[index].KMAFMHLHNJJHBHGJIDCAOLPIJBIDPGKLNPJK)
					{
						// A set flag negates the entry; for column indexes 2 and 0, with the flag
						// on the second, order becomes [3, -1, 0, …].
						order[index] = -order[index];
					}
					index++;
				}
				int rest = columns.Length;
				int count = patternRow.Count;
				while (rest < count)
				{
					order[rest] = 0;
					rest++;
				}
				// The key row gets one empty column per sort column, each typed like the matching
				// pattern column.
				keyRow = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(0U, true, (IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN)null, (int[])null);
				int keyIndex = 0;
				int keyLength = columns.Length;
				while (keyIndex < keyLength)
				{
					int columnIndex = columns[keyIndex].ABNJGOPJJNCGBNOMMLILCJPMBFNPKNEJGPGN;
					VistaDB.Engine.Internal.IVistaDBColumnEx column = database.CreateEmptyColumn(patternRow[columnIndex].Type);
					keyRow.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC((HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column)column);
					keyIndex++;
				}
			}
			sortColumns = columns;
			int num = 0;
			// Every row is added to the sorter, then Peek is called once per row and each result
			// is written back in sequence.
			sorter = new VistaDB.Diagnostic.dHolder(false, (uint)rowCount, ref num, patternRow, new EEJJOMFMGGIECNBKKJDJDGDOFBHLMNNJHNAL.JOMAFKJPJHELOOAHOACHKMAEFNJLFEJOEMNM(), true);
			for (int row = 0; row < rowCount; row++)
			{
				sorter.PQAdd(rows[row], false);
			}
			sorter.Add_Sort();
			int i2;
			if (removeDuplicates)
			{
				int j = 0;
				int num2 = 0;
				while (num2 < rowCount)
				{
					HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row sortedRow = sorter.Peek();
					// Since rows come from the sorter and not from the list, they can be written
					// in place at j ≤ num2; a row is kept only when it differs from the last kept
					// row.
					if (num2 == 0 || !sortedRow.Equals((object)rows[j - 1]))
					{
						rows[j] = sortedRow;
						j++;
					}
					num2++;
				}
				// For example, A, A, B keeps 2 rows, so rowCount becomes 2 and the stale tail of
				// the list is removed.
				if (rowCount != j)
				{
					rowCount = j;
					rows.RemoveRange(rowCount, rows.Count - rowCount);
					return;
				}
			}
			else
			{
				i2 = 0;
				while (i2 < rowCount)
				{
					rows[i2] = sorter.Peek();
					i2++;
				}
			}
		}

		public HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG()
		{
			return currentRow;
		}

		public void KOIBAFAEGPNFAGOKALNGKGGLJOCPONOCDKDN(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row row)
		{
			if (rowCount == 0)
			{
				return;
			}
			// Stores a copy, so later changes to the caller's row do not reach the result.
			rows[currentIndex] = row.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
			currentRow = rows[currentIndex];
		}

		public void FirstRow()
		{
			currentIndex = 0;
			endOfTable = rowCount == 0;
			if (!endOfTable)
			{
				currentRow = rows[currentIndex];
				return;
			}
			currentRow = null;
		}

		public void NextRow()
		{
			// At the last row, NextRow only sets endOfTable; the index and row stay where they
			// are.
			if (rowCount == 0 || currentIndex == rowCount - 1)
			{
				endOfTable = true;
				return;
			}
			if (skipDuplicates)
			{
				int savedIndex = currentIndex;
				currentIndex++;
				// Skips forward while the key repeats; if only duplicates remain, it goes back to
				// the starting row and reports end of table.
				while (IsDuplicateKey())
				{
					if (currentIndex == rowCount - 1)
					{
						currentIndex = savedIndex;
						endOfTable = true;
						return;
					}
					currentIndex++;
				}
			}
			else
			{
				currentIndex++;
			}
			currentRow = rows[currentIndex];
		}

		public void Close()
		{
		}

		public object GetValue(int index, VistaDBType type)
		{
			if (rowCount == 0)
			{
				return null;
			}
			VistaDB.Engine.Internal.IVistaDBColumnEx column = currentRow[index];
			// Unknown means the caller asks for no conversion, so the stored value is returned as
			// it is.
			if (type == VistaDBType.Unknown || column.InternalType == type)
			{
				return column.Value;
			}
			// Converts into a new column of the requested type, leaving the stored value
			// unchanged.
			VistaDB.Engine.Internal.IVistaDBColumnEx converted = database.CreateEmptyColumn(type);
			database.Conversion.Convert(column, converted);
			return converted.Value;
		}

		public VistaDB.Engine.Internal.IVistaDBColumnEx GetColumn(int index)
		{
			if (rowCount != 0)
			{
				return currentRow[index];
			}
			return null;
		}

		public bool IsNull(int index)
		{
			// An empty result reports every column as null.
			return rowCount == 0 || currentRow[index].IsNull;
		}

		public int GetColumnCount()
		{
			return patternRow.Count;
		}

		public bool EndOfTable
		{
			get
			{
				return endOfTable;
			}
		}

		public long RowCount
		{
			get
			{
				return rowCount;
			}
		}
	}
}
