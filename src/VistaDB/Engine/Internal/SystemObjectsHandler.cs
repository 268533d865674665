/*
 * Adds and removes sync tracking on a table under the tree lock, rewrapping any failure as
 * VistaDBException 210 (add) or 211 (remove). Adding validates the table and builds a tombstone
 * schema from every one of its columns. It then records the table name in the tracking table.
 * Removing undoes these steps and checks whether the anchor table is still needed. Nested types
 * hold open tables keyed by id, a per-key cache of column values loaded from rows, named view
 * definitions, and table names by id. Their name matching uses DatabaseObject.EqualNames, which
 * ignores case, trailing spaces or nulls, and surrounding brackets.
 */
using System;
using System.Text;
using System.Globalization;
using System.Collections.Generic;
using VistaDB;
using VistaDB.DDA;
using VistaDB.Diagnostic;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class Database : DataStorage
	{
		#region sync tracking

		/// <summary>
		/// Returns false as soon as any non-anchor table passes the
		/// KKLPFICKJDDIFFMBJBGBEHJEKBKBGLMKMOGP check, leaving the anchor untouched. Otherwise the
		/// anchor, if one was found, goes to IOMFHAGJJFCOICNGJNAFMLMBCGIGMMOJNEPJ, and the result
		/// is true even when no anchor exists.
		/// </summary>
		private bool DropAnchorIfUnused()
		{
			IVistaDBTableNameCollection tableNames = BMAMJMIDKODHLDCOCHOMFJJPGDOODNGBPDKI();
			Table.TableSchema anchorSchema = null;

			foreach (string tableName in tableNames)
			{
				Table.TableSchema schema = DPLDGJNIEKBCLBBELEELIJBLMLPIOBIAAOFC(tableName, false);
				if (schema.EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() == Table.TableType.Anchor)
					anchorSchema = schema;
				else if (schema.KKLPFICKJDDIFFMBJBGBEHJEKBKBGLMKMOGP())
					return false;
			}

			if (anchorSchema != null)
				IOMFHAGJJFCOICNGJNAFMLMBCGIGMMOJNEPJ(anchorSchema.Name, true, false, false, false);

			return true;
		}

		/// <summary>
		/// Doubles single quotes so the value stays inside the quoted filter literal, e.g. O'Brien
		/// becomes O''Brien; null passes through as null.
		/// </summary>
		private static string EscapeFilterValue(string value)
		{
			return (value == null) ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Adds at most one tracking row per table name: if the filtered view already has a row,
		/// nothing is inserted.
		/// </summary>
		private void RegisterTrackedTable(string tableName)
		{
			LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG trackingTable = _OpenTable(DataStorage.NJPLNEDIHKFBGPEAOKBEIIAFAJFPKGECGGFD.FPILLGPGIDABMHFMDGFOANGGHOCJEAMDAOKC, IsReadOnly(), true, out bool openedHere);
			try
			{
				trackingTable.SetFilter(DataStorage.NJPLNEDIHKFBGPEAOKBEIIAFAJFPKGECGGFD.TableNameColumn + "='" + EscapeFilterValue(tableName) + "'", true);
				trackingTable.First();
				if (!trackingTable.EndOfTable)
					return;

				trackingTable.Insert();
				((IVistaDBTable)trackingTable).PutString(DataStorage.NJPLNEDIHKFBGPEAOKBEIIAFAJFPKGECGGFD.TableNameColumn, tableName);
				trackingTable.Post();
			}
			finally
			{
				// Locks are released in every case, including the early return for an existing
				// row; openedHere tells the release whether this call opened the table.
				ReleaseObjectLocks(trackingTable, openedHere);
			}
		}

		/// <summary>
		/// Deletes every tracking row matching the name, doing nothing when the tracking table
		/// cannot be opened.
		/// </summary>
		private void UnregisterTrackedTable(string tableName)
		{
			LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG trackingTable = _OpenTable(DataStorage.NJPLNEDIHKFBGPEAOKBEIIAFAJFPKGECGGFD.FPILLGPGIDABMHFMDGFOANGGHOCJEAMDAOKC, IsReadOnly(), true, out bool openedHere);
			if (trackingTable == null)
				return;

			((Table)trackingTable).GetStorage().SetSystemOperation(true);
			try
			{
				trackingTable.SetFilter(DataStorage.NJPLNEDIHKFBGPEAOKBEIIAFAJFPKGECGGFD.TableNameColumn + "='" + EscapeFilterValue(tableName) + "'", true);
				trackingTable.First();
				// Each Delete is followed by a fresh EndOfTable test, so the loop runs until the
				// filtered view is empty.
				while (!trackingTable.EndOfTable)
					trackingTable.Delete();
			}
			finally
			{
				((Table)trackingTable).GetStorage().SetSystemOperation(false);
				ReleaseObjectLocks(trackingTable, openedHere);
			}
		}

		/// <summary>
		/// Only Default-type tables qualify (208), and an existing companion file that is not a
		/// tombstone is rejected (212). Both errors, like any other failure here, reach the caller
		/// wrapped as 210.
		/// </summary>
		internal void AddSyncTracking(string tableName)
		{
			LockTree();
			try
			{
				try
				{
					Table.TableSchema schema = DPLDGJNIEKBCLBBELEELIJBLMLPIOBIAAOFC(tableName, false);
					if (schema.EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() != Table.TableType.Default)
						throw new VistaDBException(208, tableName);

					bool isTombstone;
					string tombstoneName = GetSelectedFileName(tableName, out isTombstone);
					if ((tombstoneName != null) && (!isTombstone))
						throw new VistaDBException(212, tableName);

					// The schema is passed to ANOJMKDLIEGAMKHEHEFJPHENBMHMCINCFBBN only when
					// OFCMGMMKCNOOKDIODAOBEDMEJEJJICFIAGGK reports a change, avoiding a needless
					// rewrite.
					if (OFCMGMMKCNOOKDIODAOBEDMEJEJJICFIAGGK(schema))
						ANOJMKDLIEGAMKHEHEFJPHENBMHMCINCFBBN(schema.Name, schema, true, false);

					Table.TableSchema tombstoneSchema = new Table.TableSchema(DataStorage.NJPLNEDIHKFBGPEAOKBEIIAFAJFPKGECGGFD.EBAIAMKCLOCBDAHHFMOALIOLOFEEPNDCCEMC + schema.Name, Table.TableType.Tombstone, DataStorage.NJPLNEDIHKFBGPEAOKBEIIAFAJFPKGECGGFD.TombstoneDescriptionPrefix + schema.Name, 0, this);
					foreach (Row.Column column in schema)
						tombstoneSchema.AIKADMGHONLGJFAPIAIINCOIBAFKIFLJJAJD(column.JGGFEGCMAKKKGNJKPPPJEDFHJDIDMFMAHPBH(false));

					// An existing tombstone is re-processed with the new schema under its current
					// name; otherwise a new one is created and the returned object disposed at
					// once.
					if (tombstoneName != null)
						ANOJMKDLIEGAMKHEHEFJPHENBMHMCINCFBBN(tombstoneName, tombstoneSchema, true, false);
					else
						CFNAFPDMMFDIAEEIBNHKDEMMIPDPFLLHGAHM(tombstoneSchema, true, IsReadOnly(), false).Dispose();

					// Registration comes last, so a failure in any earlier step leaves the name
					// unrecorded.
					CheckAnchorTable();
					RegisterTrackedTable(tableName);
				}
				catch (Exception ex)
				{
					throw new VistaDBException(ex, 210, tableName);
				}
			}
			finally
			{
				// UnlockTree runs after the catch, so the lock is released whether the body
				// succeeded or threw.
				UnlockTree(true);
			}
		}

		internal void RemoveSyncTracking(string tableName)
		{
			LockTree();
			try
			{
				try
				{
					Table.TableSchema schema = DPLDGJNIEKBCLBBELEELIJBLMLPIOBIAAOFC(tableName, false);
					if (schema.EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() != Table.TableType.Default)
						throw new VistaDBException(208, tableName);

					// Column removal runs first and the schema is written back only when
					// RemoveSyncColumns reports something was removed.
					if (RemoveSyncColumns(schema))
						ANOJMKDLIEGAMKHEHEFJPHENBMHMCINCFBBN(schema.Name, schema, true, false);

					bool isTombstone;
					string tombstoneName = GetSelectedFileName(tableName, out isTombstone);
					if (tombstoneName != null)
					{
						// A companion file that is not a tombstone is left alone.
						if (isTombstone)
							IOMFHAGJJFCOICNGJNAFMLMBCGIGMMOJNEPJ(tombstoneName, true, false, false, false);
					}

					// The tracking row is deleted only when DropAnchorIfUnused returns false; when
					// it returns true the anchor has been handled instead.
					if (!DropAnchorIfUnused())
						UnregisterTrackedTable(tableName);
				}
				catch (Exception ex)
				{
					throw new VistaDBException(ex, 211, tableName);
				}
			}
			finally
			{
				UnlockTree(true);
			}
		}

		/// <summary>
		/// Returns null when the table cannot be opened, lacks a timestamp column, or has
		/// timestamps inactive; otherwise it returns a new Timestamp column holding the generator's
		/// current value as a long.
		/// </summary>
		internal VistaDB.Engine.Internal.IVistaDBColumnEx GetLastTimestamp(string tableName)
		{
			Table table = (Table)_OpenTable(tableName, true, true, out bool openedHere);
			if (table == null)
				return null;

			try
			{
				if ((!table.GetStorage().MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().HasTimestampColumn()) || (!table.GetStorage().IsTimestampActive()))
					return null;

				Row.Column timestamp = CreateEmptyColumn(VistaDBType.Timestamp);
				timestamp.Value = (long)table.GetStorage().GetTimestampGenerator().GetCurrentValue();
				return timestamp;
			}
			finally
			{
				ReleaseObjectLocks(table, openedHere);
			}
		}

		#endregion

		internal class DatabaseObject : IVistaDBDatabaseObject
		{
			private VdbObjects objectType;
			private string objectName;
			private string objectDescription;

			#region internal methods

			internal DatabaseObject(VdbObjects type, string name, string description)
			{
				objectType = type;
				objectName = name;
				objectDescription = description;
			}

			/// <summary>
			/// Case-insensitive by default.
			/// </summary>
			internal static bool EqualNames(string firstName, string secondName)
			{
				return EqualNames(firstName, secondName, true);
			}

			/// <summary>
			/// Trailing nulls and spaces are trimmed, then a leading '[' is removed along with a
			/// matching trailing ']'. For example, "[Orders] " trims to "[Orders]" (length 8) and
			/// Substring(1, 6) gives "Orders". "[Orders" (length 7) also gives "Orders" via
			/// Substring(1, 6). Two nulls compare equal.
			/// </summary>
			internal static bool EqualNames(string firstName, string secondName, bool ignoreCase)
			{
				if (firstName != null)
				{
					firstName = firstName.TrimEnd('\0', ' ');
					if (firstName[0] == '[')
					{
						int firstLength = (firstName[firstName.Length - 1] == ']') ? firstName.Length - 2 : firstName.Length - 1;
						firstName = firstName.Substring(1, firstLength);
						firstName = firstName.TrimEnd('\0', ' ');
					}
				}
				if (secondName != null)
				{
					secondName = secondName.TrimEnd('\0', ' ');
					if (secondName[0] == '[')
					{
						int secondLength = (secondName[secondName.Length - 1] == ']') ? secondName.Length - 2 : secondName.Length - 1;
						secondName = secondName.Substring(1, secondLength);
						secondName = secondName.TrimEnd('\0', ' ');
					}
				}
				return string.Compare(firstName, secondName, ignoreCase) == 0;
			}

			#endregion

			#region IVistaDBDatabaseObject Members

			public string Name
			{
				get { return objectName; }
				set { objectName = value; }
			}

			public string Description
			{
				get { return objectDescription; }
				// Empty strings are stored as null, so "no description" has a single
				// representation.
				set { objectDescription = ((value == null) || (value.Length == 0)) ? null : value; }
			}

			#endregion
			#region public methods

			public override bool Equals(object obj)
			{
				// Equality depends only on names under EqualNames rules; type and description are
				// ignored.
				return EqualNames(objectName, ((DatabaseObject)obj).Name);
			}

			public override int GetHashCode()
			{
				return base.GetHashCode();
			}

			#endregion
		}

		private class OpenTableList : Dictionary<ulong, Table>
		{
			#region internal methods

			internal OpenTableList()
			{
			}

			/// <summary>
			/// Among open, name-matching tables, keeps the one whose storage has the highest
			/// TransactionId, with later entries winning ties. Read-only tables are skipped unless
			/// includeReadOnly is set. For example, with a writable table at id 3 and a read-only
			/// one at id 5, includeReadOnly false returns the id-3 table.
			/// </summary>
			internal Table FindTable(string tableName, bool includeReadOnly)
			{
				ulong latestTransactionId = 0;
				Table found = null;

				foreach (Table table in Values)
				{
					if (table.IsClosed)
						continue;
					if (!DatabaseObject.EqualNames(table.GetTableName(), tableName))
						continue;
					if (table.GetStorage().TransactionId < latestTransactionId)
						continue;
					if ((!table.IsReadOnly) || (includeReadOnly))
					{
						found = table;
						latestTransactionId = table.GetStorage().TransactionId;
					}
				}
				return found;
			}

			/// <summary>
			/// Returns the first open match in dictionary enumeration order, ignoring transaction
			/// ids and read-only state.
			/// </summary>
			internal Table FindTable(string tableName)
			{
				foreach (Table table in Values)
				{
					if (table.IsClosed)
						continue;

					if (DatabaseObject.EqualNames(table.GetTableName(), tableName))
						return table;
				}
				return null;
			}

			/// <summary>
			/// Throws 109 if the table is already open and either exclusive use is requested or its
			/// storage is not shared.
			/// </summary>
			internal void CheckNotInUse(string tableName, bool exclusive)
			{
				Table table = FindTable(tableName);
				if (table != null)
				{
					if ((exclusive) || (!table.GetStorage().IsShared()))
					{
						throw new VistaDBException(109, tableName);
					}
				}
			}

			/// <summary>
			/// Stops at the first table that rejects the setting and returns false, leaving later
			/// tables unvisited; tables without storage are skipped and an empty list returns true.
			/// </summary>
			internal bool ApplySetting(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN.Settings setting, object value)
			{
				foreach (Table table in Values)
				{
					if (table == null)
						continue;
					if (table.GetStorage() == null)
						continue;
					
					if (!table.HAILJGOJHLNNPGBGFCKMEDPAENGMOKCOPPKO(setting, value))
						return false;
				}
				return true;
			}

			#endregion
		}

		/// <summary>
		/// Maps a key to columns whose values are refreshed from a row; currentKey remembers the
		/// last key loaded.
		/// </summary>
		private class ColumnValueCache : Dictionary<string, List<Row.Column>>
		{
			private string currentKey;

			#region internal methods


			/// <summary>
			/// A null key means the key last passed to LoadValues, and a null column name returns
			/// the key's first column.
			/// </summary>
			internal Row.Column FindColumn(string key, string columnName)
			{
				if (key == null)
				{
					if (currentKey == null)
						return null;
					key = currentKey;
				}

				// This check also covers a currentKey whose entry was dropped by RemoveKey, since
				// RemoveKey leaves currentKey set.
				if (!ContainsKey(key))
					return null;

				List<Row.Column> columns = this[key];

				if (columns == null)
					return null;
				
				if ((columnName == null) && (columns.Count > 0))
					return columns[0];

				foreach (Row.Column column in columns)
				{
					if (DatabaseObject.EqualNames(column.Name, columnName))
					{
						return column;
					}
				}

				return null;
			}

			/// <summary>
			/// Copies each cached column's value from the row slot given by its RowIndex; unknown
			/// or null keys change nothing, including currentKey.
			/// </summary>
			internal void LoadValues(string key, Row row)
			{
				if (key == null)
					return;
				if (!ContainsKey(key))
					return;

				List<Row.Column> columns = this[key];

				foreach (Row.Column column in columns)
				{
					column.Value = row[column.RowIndex].Value;
				}
				currentKey = key;
			}

			internal void AddColumn(string key, Row.Column column)
			{
				List<Row.Column> columns;
				if (!ContainsKey(key))
				{
					columns = new List<Row.Column>();
					Add(key, columns);
				} else 
					columns = this[key];

				// Columns are unique per key by RowIndex, so re-adding the same position is
				// ignored. The value of JGGFEGCMAKKKGNJKPPPJEDFHJDIDMFMAHPBH(false) is stored, not
				// the argument itself.
				foreach (Row.Column existing in columns)
				{
					if (existing.RowIndex == column.RowIndex)
						return;
				}
				columns.Add(column.JGGFEGCMAKKKGNJKPPPJEDFHJDIDMFMAHPBH(false));
			}

			internal void RemoveKey(string key)
			{
				this.Remove(key);
			}

			public void Reset()
			{
				currentKey = null;
				this.Clear();
			}

			#endregion
		}

		internal class ViewList : BKABNKBECONICABJJFNGIPDDFOIMJMJPPBBO, System.Collections.IDictionary, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.BDNFLOBALEMGOPBJOBDPMBMEDADPDFAJBKGF, System.Collections.IEnumerable, System.Collections.ICollection
		{
			#region internal methods

			internal ViewList()
			{
			}

			internal void AddView(string name, string text, byte[] binary, string description)
			{
				base.Add(name, new ViewInfo(name, text, binary, description));
			}

			#endregion

			#region internal class

			internal class ViewInfo : DatabaseObject, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HLIPGAFFEPCFEKDNMKPFJGDGDAGPJPIHCBJO, IVistaDBDatabaseObject
			{
				#region private fields

				private string expression;

				#endregion

				#region internal methods

				internal ViewInfo(string name)
					: base(VdbObjects.View, name, null)
				{
				}

				internal ViewInfo(string name, string text, byte[] binary, string description)
					: base(VdbObjects.View, name, description)
				{
					// The binary part is decoded as UTF-16 little-endian and appended to the text,
					// so a 4-byte array adds two characters.
					expression = (binary == null) ? text : text + Encoding.Unicode.GetString(binary, 0, binary.Length);
				}

				#endregion

				#region public properties

				public string Expression
				{
					set { expression = value; }
					get { return expression; }
				}

				#endregion

				#region public methods

				public override bool Equals(object obj)
				{
					// Views match only when names match under EqualNames and expressions match
					// exactly, case included.
					return base.Equals(obj) && (string.Compare(expression, ((ViewInfo)obj).expression, false) == 0);
				}

				public override int GetHashCode()
				{
					return base.GetHashCode();
				}

				#endregion
			}

			#endregion
		}

		internal partial class TableNameCollection : IVistaDBTableNameCollection, IEnumerable<KeyValuePair<ulong, string>>, ICollection<string>, System.Collections.IEnumerable, IEnumerable<string>
		{
			#region private fields

			/// <summary>
			/// Names are kept by table id, with a second string-keyed dictionary created at the
			/// same capacity.
			/// </summary>
			private Dictionary<ulong, string> namesById;
			private Dictionary<string, string> nameIndex;
			private CultureInfo culture;

			#endregion

			#region internal methods

			internal TableNameCollection(CultureInfo culture, int capacity)
			{
				this.culture = culture;
				namesById = new Dictionary<ulong, string>(capacity);
				nameIndex = new Dictionary<string, string>(capacity);
			}

			/// <summary>
			/// Starts both dictionaries with room for 25 entries.
			/// </summary>
			internal TableNameCollection(CultureInfo culture): this(culture, 25) {}

			internal ICollection<string> Names
			{
				get { return namesById.Values; }
			}

			/// <summary>
			/// Returns null for an unknown id instead of throwing.
			/// </summary>
			internal string GetName(ulong tableId)
			{
				string name;
				if (!namesById.TryGetValue(tableId, out name))
					return null;
				return name;
			}

			#endregion
		}
	}
}
