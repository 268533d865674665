/*
 * Implements a table as a dictionary from alias to index objects. It also holds the table's
 * DataStorage, which FindIndex returns for a null alias and which RebuildIndexes skips when it
 * finds it among the values, plus an active index and a key index. Row reads and updates first
 * call SynchronizePosition. While status is SynchPosition, that method reads the active index,
 * moves the storage to the matching row and resets status to NoAction. TrySeek looks up a key
 * under tree locks on the storage and the index. RebuildIndexes refills every other index from the
 * storage rows in memory-sized batches, and ApplyWrite and ApplyDelete turn storage failures into
 * VistaDBException codes 250 and 251.
 */
using LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO;
using NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading;
using VistaDB;
using VistaDB.DDA;
using VistaDB.Diagnostic;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class Table : Dictionary<string, IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI>, LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG, IVistaDBTable, IDisposable
	{
		internal static readonly string RowIdColumnName;

		internal static readonly string RowStateColumnName;

		public static readonly int KIMGDMFELCADIHEHPNPPFHLDIEHBKMEJMMPG;

		/// <summary>
		/// Upper bound on the integer values that ParseTableType scans when matching a name.
		/// </summary>
		private const int TableTypeCount = 3;

		/// <summary>
		/// Value returned by GetInternalId.
		/// </summary>
		private ulong internalId;

		private ulong rowCount;

		private Database database;

		private DataStorage storage;

		/// <summary>
		/// Index that GetActiveIndex returns; SynchronizePosition reads it and moves the storage to
		/// follow it.
		/// </summary>
		private IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI activeIndex;

		/// <summary>
		/// Set by AddIndex when the added index's method returns true, and cleared by RemoveIndex
		/// only when that same instance is removed.
		/// </summary>
		private IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI keyIndex;

		/// <summary>
		/// Changed only through SetStatus; while it equals SynchPosition, the next row access
		/// triggers synchronization.
		/// </summary>
		private Status status;

		private static readonly string sharedText;

		private int counter;

		private bool flag;

		/// <summary>
		/// Null maps to Default. Otherwise the loop steps up from Default, comparing upper-cased
		/// enum names with the upper-cased input so the match ignores case. With no match, the loop
		/// stops at integer value 3 and returns that value.
		/// </summary>
		internal static TableType ParseTableType(string name)
		{
			if (name == null)
			{
				return TableType.Default;
			}
			TableType tableType = TableType.Default;
			while ((int)tableType < TableTypeCount && string.Compare(tableType.ToString().ToUpper(), name.ToUpper()) != 0)
			{
				tableType = (TableType)((int)(tableType) + 1);
			}
			return tableType;
		}

		internal static Table CreateTable(string name, Database database, DataStorage source, TableType tableType)
		{
			DataStorage tableStorage = DataStorage.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(name, database, source, tableType);
			return new Table(tableStorage, database);
		}

		internal ulong GetInternalId()
		{
			return internalId;
		}

		internal DataStorage GetStorage()
		{
			return storage;
		}

		internal IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI GetActiveIndex()
		{
			return activeIndex;
		}

		internal LDDLHFCKEFDBCPCAPDFHCMGMFIHBOMEHOCAM GetTableSchema()
		{
			if (storage != null)
			{
				return storage.LOECNOMGDECJDBPKJNNFHOJHLFPPPNCDPNAG();
			}
			return null;
		}

		/// <summary>
		/// SynchPosition is always stored directly, as is the move from SynchPosition to NoAction,
		/// with no storage call. For Update: a current Insert is kept, InsertBlank becomes Insert,
		/// and the storage method runs only when status is not already Update. Example: InsertBlank
		/// then Update leaves status at Insert and makes no second storage call.
		/// </summary>
		private void SetStatus(Status newStatus)
		{
			if (newStatus == Status.SynchPosition || (status == Status.SynchPosition && newStatus == Status.NoAction))
			{
				status = newStatus;
				return;
			}
			if (newStatus == Status.InsertBlank)
			{
				GetStorage().MEFGAONKGHKMGGIANKNIJLMDNILNEDMKOPNB();
			}
			if (newStatus == Status.Update)
			{
				switch (status)
				{
				case Status.Insert:
					return;
				case Status.InsertBlank:
					status = Status.Insert;
					return;
				}
				if (status != Status.Update)
				{
					GetStorage().MEFGAONKGHKMGGIANKNIJLMDNILNEDMKOPNB();
				}
			}
			status = newStatus;
		}

		internal string GetKeyIndexAlias()
		{
			if (keyIndex != null)
			{
				return keyIndex.Alias;
			}
			return null;
		}

		/// <summary>
		/// Returns true at the first non-null index whose method returns true; an empty dictionary
		/// gives false.
		/// </summary>
		internal bool AnyIndexFlagged()
		{
			foreach (IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI value in Values)
			{
				if (value != null && value.NCONENLIMBENEDDEOOGIEKGBNNHNKACKDHDA())
				{
					return true;
				}
			}
			return false;
		}

		private Row GetActiveIndexRow()
		{
			// Resolves any pending SynchPosition first, so the row returned matches the active
			// index's position.
			SynchronizePosition();
			return GetActiveIndex().FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG();
		}

		private void SetActiveIndexRow(Row row)
		{
			LLKPFOLNPCPDPBKGAIIGICPBGEDCMHEPOMEO(row);
		}

		private Row GetCurrentRow()
		{
			SynchronizePosition();
			return GetStorage().FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG();
		}

		/// <summary>
		/// Only columns marked Edited are written to the storage row. If any step throws, status is
		/// reset to NoAction before the exception is rethrown, so a failed update does not stay
		/// pending.
		/// </summary>
		private void UpdateCurrentRow(Row row)
		{
			try
			{
				SynchronizePosition();
				SetStatus(Status.Update);
				GetStorage().FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP().LOKNMPKEFPALCEMAELOFGHKODAKLPMJAHANN();
				foreach (VistaDB.Engine.Internal.IVistaDBColumnEx column in row)
				{
					if (column.Edited)
					{
						GetStorage().EFJEOILECDFPNKMALOAJAPPPJIMHHPLGNEOP(column.RowIndex, column.Type, GetStorage().FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP(), column);
					}
				}
			}
			catch (Exception ex)
			{
				SetStatus(Status.NoAction);
				throw ex;
			}
		}

		internal string GetTableName()
		{
			if (storage != null)
			{
				return storage.Name;
			}
			return null;
		}

		/// <summary>
		/// Dictionary.Add throws on a duplicate alias, but only after keyIndex may already have
		/// been replaced by the new index.
		/// </summary>
		internal void AddIndex(string alias, IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index)
		{
			if (index.BFPPEADCANLBMFPGHMBHEMEBEALJPBFIFEBM())
			{
				keyIndex = index;
			}
			Add(alias, index);
		}

		/// <summary>
		/// The index is disposed after it leaves the dictionary; keyIndex is compared by reference,
		/// so only that exact instance clears it.
		/// </summary>
		private void RemoveIndex(IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index)
		{
			Remove(index.Alias);
			index.Dispose();
			if (keyIndex == index)
			{
				keyIndex = null;
			}
		}

		private IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI FindIndex(string alias)
		{
			return FindIndex(alias, true);
		}

		/// <summary>
		/// A null alias means the storage itself. An unknown alias throws code 127 when
		/// throwIfMissing is set and returns null otherwise.
		/// </summary>
		private IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI FindIndex(string alias, bool throwIfMissing)
		{
			if (alias == null)
			{
				return GetStorage();
			}
			if (!ContainsKey(alias))
			{
				if (throwIfMissing)
				{
					throw new VistaDBException(127, alias);
				}
				return null;
			}
			return base[alias];
		}

		private void SynchronizeStorage(DataStorage tableStorage, BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA index)
		{
			// Called with false here and with true in the finally block, so the two calls stay
			// paired even when the move fails.
			tableStorage.HIMKAGNKGAJHBKEKCDAMIIGECHJNNLACCEFP(tableStorage, index, false);
			try
			{
				// The table storage goes to the row the index's key points at.
				Row row = tableStorage.CJONBONHEOCOAODPCJPDHIHGCJBPJODMDFKJ().GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
				row.CDKHHKCBBJNNAMDIOAEFFANKPFAPMPANNJJE(((IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI)index).GCNIGNAFCGFBLCECPHFKFOECBMJJGAONLAOM().CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG());
				tableStorage.MoveToRow(row);
				tableStorage.MAPNNFELOKFBOEDCNAHJIKNBNKLGGAPGBALF();
				// The sought index reads the key it stands on, so its key columns give the row found.
				index.AGAEBPIEHLGGCDEGMHAOEICGBGCAJOGEEJMA();
				// The active index, when another one was sought, follows the table to its row.
				if ((object)GetActiveIndex() != (object)index)
				{
					FollowTableRow();
				}
			}
			finally
			{
				tableStorage.HIMKAGNKGAJHBKEKCDAMIIGECHJNNLACCEFP(tableStorage, index, true);
			}
		}

		/// <summary>
		/// The active index goes to the key of the table's current row and reads it, so it reads
		/// and moves on from the row the table stands on.
		/// </summary>
		private void FollowTableRow()
		{
			LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP active = GetActiveIndex() as LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP;
			if (active != null)
			{
				active.Context = active.HAEKBJMEGEINCBHLBNGLLFFONMADDGHJFPKM().KeyOf(GetStorage().FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG(), GetStorage().Conversion);
			}
		}

		/// <summary>
		/// Locks the storage tree and then the index tree, and unlocks them in reverse order. A
		/// null key returns false before the inner try, so no synchronization happens. On a miss,
		/// the result is true only when nearest is set and the index's final check returns false.
		/// Any exception, including one from SynchronizeStorage in the finally block, is wrapped
		/// with code 270.
		/// </summary>
		private bool TrySeek(Row key, IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index, bool partial, bool nearest, bool synchronize)
		{
			DataStorage tableStorage = GetStorage();
			tableStorage.LockTree();
			try
			{
				index.LockTree();
				try
				{
					if (key == null)
					{
						return false;
					}
					try
					{
						if (index.NFDLBFOJHPDECBOOFLKEPIPIHEFBELJEJGEB(key, partial))
						{
							return true;
						}
						if (!nearest)
						{
							index.MDKOGJINEHIMGGHNJOHONFMNNHICPINOODEO();
						}
						index.MAPNNFELOKFBOEDCNAHJIKNBNKLGGAPGBALF();
						return nearest && !index.NEIHBOBPHENDFINACCLEPDJINOLGHHNPJIKK();
					}
					finally
					{
						if (synchronize)
						{
							SynchronizeStorage(tableStorage, index);
						}
					}
				}
				catch (Exception exception)
				{
					throw new VistaDBException(exception, 270);
				}
				finally
				{
					index.UnlockTree(synchronize);
				}
			}
			finally
			{
				tableStorage.UnlockTree(synchronize);
			}
		}

		/// <summary>
		/// Divides free managed memory by weight + 1, so a weight of 0 still divides by 1. Example:
		/// 2,000,000 free with weight 3 gives 500,000; 3,000 free with weight 5 gives 500, which is
		/// below 1000 and becomes 5000.
		/// </summary>
		private ulong GetBatchSize(int weight)
		{
			ulong available = VistaDB.Diagnostic.dHolder.MaxFreeManagedMemory();
			ulong batchSize = available / (ulong)(weight + 1);
			if (batchSize < 1000)
			{
				batchSize = 5000uL;
			}
			return batchSize;
		}

		/// <summary>
		/// Everything runs under the owner's SyncRoot monitor and tree lock, with DirectRead and
		/// DirectWrite forced to true. The nested finally blocks restore both flags and release the
		/// locks in reverse order.
		/// </summary>
		internal void RebuildIndexes(bool closeAfter)
		{
			bool rebuildFailed = false;
			bool hasIndexes = false;
			DataStorage tableStorage = GetStorage();
			Database owner = GetStorage().DADEGCPDOMADLOMKOLCGIAILGGPLBALAACBA();
			object syncRoot = owner.IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO().SyncRoot;
			Monitor.Enter(syncRoot);
			try
			{
				owner.LockTree();
				bool savedFirstOption = owner.IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO().DirectRead;
				owner.IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO().DirectRead = true;
				bool savedSecondOption = owner.IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO().DirectWrite;
				owner.IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO().DirectWrite = true;
				GetStorage().NKGNBKHPKCOFCPGDMIIPBLNFHMNKHGGBEBEB(true);
				try
				{
					GetStorage().LockTree();
					try
					{
						uint rows = GetStorage().RowCount;
						bool needsRebuild = false;
						int totalWeight = 0;
						try
						{
							foreach (BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA value in Values)
							{
								if (value == null || value == tableStorage)
								{
									continue;
								}
								LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP index = (LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP)(object)value;
								int weight = 0;
								try
								{
									// Each index receives the row count and adds its weight to
									// totalWeight only when the call returns true; totalWeight
									// later sizes the batches.
									if (index.PIMGAENPHBCKHLICOBFHENPMHHAOKCPIKEIN(rows, ref weight))
									{
										totalWeight += weight;
									}
								}
								catch (Exception ex)
								{
									// A failing index is removed and disposed before the exception
									// continues, so it is not left in the dictionary.
									RemoveIndex(index);
									throw ex;
								}
								if (closeAfter)
								{
									index.PMEECPFBKKLIFIJEMLPEFBNFPPNAPDCLDGHH();
								}
							}
							// A rebuild runs only when the dictionary holds more than one entry.
							needsRebuild = Count > 1;
						}
						finally
						{
							owner.LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(!needsRebuild, closeAfter);
						}
						if (!needsRebuild)
						{
							return;
						}
						// Set before the work and cleared only after every index finishes, so the
						// finally block passes true to each index whenever the rebuild stopped
						// partway.
						rebuildFailed = true;
						GetStorage().AAKPMKKMOCNCELEPDCLKEHGBIJINOFIFFMGH();
						tableStorage.EJKECFEEOIGENNLGCMBLGMKKOEMNKGJJEHPB();
						tableStorage.HIMKAGNKGAJHBKEKCDAMIIGECHJNNLACCEFP(tableStorage, GetStorage(), true);
						tableStorage.LLAFNPOHBOOCCOCEKOKJAAFPLNAEMEBKEAPN();
						tableStorage.AGAEBPIEHLGGCDEGMHAOEICGBGCAJOGEEJMA();
						try
						{
							// Progress runs over the rows plus one fifth for finishing, shared
							// among the entries. Example: 1000 rows and Count 3 give finishStep
							// 200, totalSteps 1200, then finishStep 66. An empty table uses 1 so
							// the division stays defined.
							uint totalSteps = ((rows != 0) ? rows : 1);
							uint step = 0u;
							uint finishStep = totalSteps / 5;
							totalSteps += finishStep;
							finishStep /= (uint)Count;
							ulong batchLeft = GetBatchSize(totalWeight);
							while (!tableStorage.NEIHBOBPHENDFINACCLEPDJINOLGHHNPJIKK())
							{
								foreach (BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA value2 in Values)
								{
									if (value2 != null && value2 != tableStorage)
									{
										LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP index2 = (LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP)(object)value2;
										// Passes true only on the row where the batch counter has
										// reached zero. With a batch of 5000, row 5001 gets true,
										// then the counter refills.
										index2.DBOCALHFNMOGIALNBJGGCPPJJGAJDDAMAGHG(batchLeft == 0);
									}
								}
								tableStorage.LDNNMCHOBBLFPOHKPJNKIFCJLDPAJEMLBFBC();
								tableStorage.NKGNBKHPKCOFCPGDMIIPBLNFHMNKHGGBEBEB(false);
								GetStorage().LPEIPPDACFPEGFDNODHDBONKKEKNPBNBHFDF(step++ * 100 / totalSteps, VistaDBOperationStatusTypes.IndexOperation);
								if (batchLeft <= 0)
								{
									batchLeft = GetBatchSize(totalWeight);
								}
								batchLeft--;
							}
							tableStorage.NKGNBKHPKCOFCPGDMIIPBLNFHMNKHGGBEBEB(true);
							foreach (BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA value3 in Values)
							{
								if (value3 == null || value3 == tableStorage)
								{
									continue;
								}
								LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP index3 = (LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP)(object)value3;
								try
								{
									// Finishing failures also remove the index before rethrowing.
									index3.PJLDFEHODNENPMDDHLCNKJLIHBBHAJOEDCJO();
								}
								catch (Exception ex2)
								{
									RemoveIndex(index3);
									throw ex2;
								}
								step += finishStep;
								GetStorage().LPEIPPDACFPEGFDNODHDBONKKEKNPBNBHFDF(step * 100 / totalSteps, VistaDBOperationStatusTypes.IndexOperation);
								index3.NKGNBKHPKCOFCPGDMIIPBLNFHMNKHGGBEBEB(false);
							}
							rebuildFailed = false;
						}
						finally
						{
							tableStorage.CKMAHDKHDPCOKGJIHEKMAHGKLOPMFMJHBCKF();
							GetStorage().JLNAEOEEADKKMKKAJANLPOGFADLILHFENAEM();
							// uint.MaxValue is reported in every case, including failure, as the
							// final progress value.
							GetStorage().LPEIPPDACFPEGFDNODHDBONKKEKNPBNBHFDF(uint.MaxValue, VistaDBOperationStatusTypes.IndexOperation);
							foreach (BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA value4 in Values)
							{
								if (value4 != null && value4 != tableStorage)
								{
									((LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP)(object)value4).PMEECPFBKKLIFIJEMLPEFBNFPPNAPDCLDGHH(rebuildFailed ? true : closeAfter);
								}
							}
						}
						hasIndexes = Count > 1;
					}
					finally
					{
						GetStorage().UnlockTree(false);
						// hasIndexes stays false if an exception came before it was set, so the
						// storage and owner calls receive the no-index arguments.
						GetStorage().LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(!hasIndexes, hasIndexes);
					}
				}
				finally
				{
					owner.UnlockTree(false);
					owner.LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(!hasIndexes, hasIndexes);
					owner.IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO().DirectRead = savedFirstOption;
					owner.IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO().DirectWrite = savedSecondOption;
					foreach (BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA value5 in Values)
					{
						if (value5 != null)
						{
							value5.NKGNBKHPKCOFCPGDMIIPBLNFHMNKHGGBEBEB(true);
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(syncRoot);
			}
		}

		/// <summary>
		/// Does nothing unless status is SynchPosition. The tree is locked here only when the
		/// storage is not postponing synchronization. When the storage is itself the active index,
		/// no separate move is needed.
		/// </summary>
		private void SynchronizePosition()
		{
			if (status != Status.SynchPosition)
			{
				return;
			}
			bool postponedSynchronization = GetStorage().PostponedSynchronization;
			bool lockHere = !postponedSynchronization;
			if (lockHere)
			{
				GetStorage().LockTree();
			}
			try
			{
				GetActiveIndex().AGAEBPIEHLGGCDEGMHAOEICGBGCAJOGEEJMA();
				if ((object)GetActiveIndex() != (object)GetStorage())
				{
					SynchronizeStorage(GetStorage(), GetActiveIndex());
				}
			}
			finally
			{
				if (lockHere)
				{
					GetStorage().UnlockTree(true);
				}
			}
			// Runs after the lock is released; SetStatus takes the SynchPosition-to-NoAction path
			// and makes no storage call.
			SetStatus(Status.NoAction);
		}

		private string FormatRowInfo(uint rowId)
		{
			// Example: a storage named Orders and rowId 7 give a newline, "Table: 'Orders', RowId
			// = 7" and a newline.
			return "\nTable: '" + GetStorage().Name + "', RowId = " + rowId + "\n";
		}

		/// <summary>
		/// A false result raises code 250 unless SuppressErrors is set. The catch block wraps
		/// anything thrown in the try, including that exception, in another code 250. With
		/// SuppressErrors set, both kinds of failure are swallowed.
		/// </summary>
		private void ApplyWrite(bool first, bool second)
		{
			try
			{
				if (!GetStorage().FGDEKMNPALMBNPCLBPKHICJKGNBGCLKIKMMH(first, second) && !GetStorage().SuppressErrors)
				{
					throw new VistaDBException(250, FormatRowInfo(GetStorage().FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP().CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG()));
				}
			}
			catch (Exception exception)
			{
				if (!GetStorage().SuppressErrors)
				{
					throw new VistaDBException(exception, 250, FormatRowInfo(GetStorage().FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP().CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG()));
				}
			}
		}

		private void ApplyDelete(bool option)
		{
			// The row id is read before the delete call, so the message names the row that was
			// current when the deletion began.
			uint rowId = GetStorage().FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG().CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG();
			try
			{
				if (!GetStorage().HDBBJOHGKHHFLFKENLCDLLMOINIPPMOLLPAO(option) && !GetStorage().SuppressErrors)
				{
					throw new VistaDBException(251, FormatRowInfo(rowId));
				}
			}
			catch (Exception exception)
			{
				if (!GetStorage().SuppressErrors)
				{
					throw new VistaDBException(exception, 251, FormatRowInfo(rowId));
				}
			}
		}
	}
}
