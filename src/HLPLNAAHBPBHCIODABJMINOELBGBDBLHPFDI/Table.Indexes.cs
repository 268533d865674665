/*
 * Holds the index and row-change operations of the Table partial class, which is itself a
 * dictionary of indexes keyed by name. PostChanges flushes a pending row change: under a lock on a
 * storage-supplied object it dispatches on the current status to DeleteRow, ApplyDelete or
 * ApplyWrite, then restores a saved storage flag, resets the status and, on commit, advances a
 * shared counter into rowCount. CreateIndex checks and builds an index and adds it to the
 * dictionary; drop, rename and update calls change the storage first and then the dictionary.
 * CopyDataTo copies rows into another table's storage, either row by row along the primary index
 * or through one storage call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using VistaDB;
using VistaDB.Diagnostic;
using VistaDB.DDA;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
internal partial class Table : Dictionary<string, NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI>, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG, IVistaDBTable, IDisposable
{
	/// <summary>
	/// Position is synchronized first, so the row id read below belongs to the current row and can
	/// be named in any error.
	/// </summary>
	private void DeleteRow(bool commit)
	{
		SynchronizePosition();
		DataStorage table = GetStorage();

		uint rowId = table.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG().CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG();

		try
		{
			// The 252 thrown on a false result is caught by the handler below, which wraps it
			// again. With SuppressErrors set, both that and any real failure are swallowed, and
			// the index resync below still runs.
			if(!table.KJHGOOPEPGDLLHOOPNBNPDIFMJCILGODDCOB(commit))
				throw new VistaDBException(252, FormatRowInfo(rowId));
		}
		catch(Exception ex)
		{
			if(!table.SuppressErrors)
				throw new VistaDBException(ex, 252, FormatRowInfo(rowId));
		}

		BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA index = GetActiveIndex();
				
		// Reference comparison: when the active index is the storage itself, there is no separate
		// index to bring back in line.
		if((object)index != (object)table)
		{
			if(!index.MAPNNFELOKFBOEDCNAHJIKNBNKLGGAPGBALF() && !index.NEIHBOBPHENDFINACCLEPDJINOLGHHNPJIKK())
				index.LDNNMCHOBBLFPOHKPJNKIFCJLDPAJEMLBFBC();

			SynchronizeStorage(table, index);
		}
	}

	public void PrepareTriggers(TriggerAction e)
	{
		GetStorage().JLADAKFFAPECIHAEAJBBMOJEJOACICECDOHD(e);
	}

	public void ExecuteTriggers(TriggerAction e, bool i)
	{
		GetStorage().OPPHLKHEOKLONILNALBMPKAFOPIEJNCLNFOH(e, i);
	}

	/// <summary>
	/// A status of NoAction returns before the read-only check, so posting with nothing pending
	/// never throws error 208.
	/// </summary>
	private void PostChanges(bool commit, bool owner)
	{
		lock(GetStorage().DADEGCPDOMADLOMKOLCGIAILGGPLBALAACBA())
		{
			if(status == Status.NoAction)
				return;

			if(status == Status.SynchPosition)
			{
				SynchronizePosition();
				return;
			}

			if(!GetStorage().POBEAPHHINGCCIDBMOAEIBNELPPJKNPBFMHA() && GetStorage().GABCBDLBCEFAKCCBJIHHOIBNNIODAIJOACKP())
				throw new VistaDBException(208, GetStorage().Name);

            // The current flag is saved so that the owner value set next applies only to this
            // post; the finally block puts it back.
            bool flag = GetStorage().HMCJBLDFBBGHAODNFEPOEJADOAFIIEHCNHCE();
			GetStorage().GCHLHHOKBHIBPAAIBJHLEAOLGOAJKEEGKLIJ(owner);

			try
			{
				switch(status)
				{
					case Status.Delete:
						DeleteRow(commit);
						break;

					case Status.Update:
						ApplyDelete(commit);
						break;

					case Status.Insert:
						ApplyWrite(commit, false);
						break;

					case Status.InsertBlank:
						ApplyWrite(commit, true);
						break;
				}

				// The active index follows the row written, whose key may have moved in it.
				if(status != Status.Delete)
					FollowTableRow();
			}
			finally
			{
				GetStorage().GCHLHHOKBHIBPAAIBJHLEAOLGOAJKEEGKLIJ(flag);
				// The status is reset even when the write throws, so a failed change is not posted
				// again by a later call.
				SetStatus(Status.NoAction);

				if (commit)
					GetStorage().DADEGCPDOMADLOMKOLCGIAILGGPLBALAACBA().LFMODJFIAKMBKGGMOPAHJKHDJOAIFGCOCEMK();
			}

			// Runs only when the block above finished without an exception. The counter is reached
			// through the type name, so it is shared and rowCount takes the shared value. For
			// example, if it stood at 41, both it and rowCount become 42.
			if(commit)
				rowCount = ++DataStorage.GGFIIHMMPEDJAMBOFBPDLBDDNEOGHKHELHPF;
		}
	}

	/// <summary>
	/// When the active index is not the storage itself, the storage tree is locked first and
	/// released last. When they are the same object, only one lock is taken, so it is never taken
	/// twice.
	/// </summary>
	private void DeleteKey(Row _key)
	{
		NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI i = GetActiveIndex();

		if((object)GetStorage() != (object)i)
			GetStorage().LockTree();

		try
		{
			i.LockTree();
			try
			{
				i.NFDLBFOJHPDECBOOFLKEPIPIHEFBELJEJGEB(_key, true);
			}
			catch(Exception ex)
			{
				// Any failure in the key call surfaces as error 271, with the original exception
				// kept as the inner one.
				throw new VistaDBException(ex, 271);
			}
			finally
			{
				i.UnlockTree(true);
			}
		}
		finally
		{
			if((object)GetStorage() != (object)i)
				GetStorage().UnlockTree(true);
		}
	}

	private void PutColumn(VistaDB.Engine.Internal.IVistaDBValue e, string i)
	{
		// The column is looked up by name; an unknown name makes the call do nothing.
		Row.Column _field = GetStorage().BKDHEONNECHLPMJJBGOPCFLKHPMJOPBOMPAC(i);

		if(_field == null)
			return;

		Put(e, _field.RowIndex);
	}

	private void PutColumn(object e, int i)
	{
		VistaDB.Engine.Internal.IVistaDBValue editable = GetStorage().FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP()[i];

		if(editable == null)
			return;

		// A null keeps the column's existing value object, and so its type, and only clears its
		// content.
		if(e == null)
		{
			editable.Value = null;
			Put(editable, i);
			return;
		}

		VistaDBType _type = HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.BPDHEFNGGNHFCHDJCHCLKBKAPKJKONEJFJDI(e.GetType());

		// The VistaDB type is derived from the CLR type of the value. When it matches the column's
		// type, the existing value object is reused; otherwise a new empty value of the derived
		// type carries the data.
		VistaDB.Engine.Internal.IVistaDBValue edit = _type == editable.Type ? editable : storage.DADEGCPDOMADLOMKOLCGIAILGGPLBALAACBA().CreateEmptyColumn(_type);

		edit.Value = e;
		Put(edit, i);
	}

    /// <summary>
    /// Creates an index on the given table
    /// </summary>
    /// <param name="name">Name of the index to create</param>
    /// <param name="indexExpression">Index expression using the columns of the table</param>
    /// <param name="key">If the index should be a primary KEY on the table</param>
    /// <param name="unique">If the index should enforce unique values in the column or expression</param>
    internal void CreateIndex(string name, string indexExpression, string filter, bool key, bool unique, bool detailed, bool cil, bool cas, bool descending, bool lazy, int culture)
    {
        // The name is normalized first, so the duplicate check and the dictionary key use the same
        // form.
        name = Row.Column.PKCIBONMIGAHPEDANPLKBNOEAOPEHHCCLHFB(name);

        if (ContainsKey(name))
            throw new VistaDBException(146, GetStorage().Name + "." + name);

        // Only one key index is allowed per table.
        if (key && GetKeyIndexAlias() != null)
            throw new VistaDBException(143);

        if (descending && AnyIndexFlagged())
            throw new VistaDBException(156);

        if(indexExpression == null || indexExpression.Length == 0)
            throw new VistaDBException(280);

        indexExpression = NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI.IBHPLFOGOMMNEBLKJLKFLNFFLNEPKHDIMIAP(indexExpression);

        if(!lazy)
        {
            // Only non-lazy indexes are checked part by part. Parts are counted against a database
            // limit and compared upper-cased in the database culture, so "Name;NAME" fails with
            // 147.
            string[] strs = indexExpression.Split(';');

            if(strs.Length > database.GJLCONFDCPFKOOAFNKOKAOHJFDFNBKCBPNJE())
                throw new VistaDBException(154, database.GJLCONFDCPFKOOAFNKOKAOHJFDFNBKCBPNJE().ToString());

            List<string> vs = new List<string>();

            foreach(string str in strs)
            {
                if(vs.Contains(database.GetCulture().TextInfo.ToUpper(str)))
                    throw new VistaDBException(147, str + "cannot contain occur more than once in index " + name);

                vs.Add(database.GetCulture().TextInfo.ToUpper(str));
            }
        }

        // A culture of 0 means the storage's own culture.
        CultureInfo cultureInfo = culture == 0 ? GetStorage().GetCulture() : new CultureInfo(culture);
        NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP index = NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP.NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK("", name, indexExpression, descending, GetStorage(), GetTableSchema(), GetStorage().DADEGCPDOMADLOMKOLCGIAILGGPLBALAACBA(), cultureInfo, GetStorage().PONLMHHLDDMNLHHDMHDFGKAKOLDKFEDCIFCK());

        // Unique is passed as true whenever key is set, so a key index is always unique.
        IVistaDBIndexInformation ind = new TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM.IndexInformation("", name, indexExpression, unique ? true : key, key, false, cil, cas, descending, lazy, 0ul, index.INPAANMMCCDFPCAPHABHGPKMJNBOHLHCNMAP());
        index.OCDJMOCNDLAEMNDLMLAMEFLJMFADLIPGOAIH(ind);
        // The entry is keyed by the index's Alias rather than by the name argument.
        AddIndex(index.Alias, index);
    }

	internal void AddIndex(string n, string e, string i, bool p, bool @as, bool by, bool b, bool @do, bool ex, bool id)
	{
        // Forwards with culture 0, then rebuilds the indexes so the new one is filled with rows.
        CreateIndex(n, e, i, p, @as, by, b, @do, ex, id, 0);
        RebuildIndexes(false);
	}

	internal void AddIndex(string n, string e, string i, bool @as)
	{
		// A non-key index with the detailed flag set and every other option off, followed by a
		// rebuild.
		CreateIndex(n, e, i, false, @as, true, false, false, false, false, 0);
        RebuildIndexes(false);
	}

	internal void DropIndex(string n, bool e)
	{
		BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA i = FindIndex(n);

		// A name that resolves to the storage itself cannot be dropped.
		if((object)GetStorage() == (object)i)
			throw new VistaDBException(127, n);

		GetStorage().AJMLELOPLFJINPNPJNPOKJHGDNCBNJNMACDH((NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP)(object)i, e);
        RemoveIndex((NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP)(object)i);
	}

	private void DropMarkedIndex()
	{
        // Only the first flagged index is dropped per call. Returning at once also avoids
        // enumerating Values after RemoveIndex has changed the dictionary, which would throw.
        foreach (NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI i in Values)
        {
            if (i.NCONENLIMBENEDDEOOGIEKGBNNHNKACKDHDA())
            {
                GetStorage().AJMLELOPLFJINPNPJNPOKJHGDNCBNJNMACDH((NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP)(object)i, true);
                RemoveIndex((NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP)(object)i);
                return;
            }
        }
	}

	private void RenameIndex(string e, string i)
	{
		e = Row.Column.PKCIBONMIGAHPEDANPLKBNOEAOPEHHCCLHFB(e);
		i = Row.Column.PKCIBONMIGAHPEDANPLKBNOEAOPEHHCCLHFB(i);

		// Renaming to an equal name, or a name that resolves to the storage, is a silent no-op.
		if(Database.DatabaseObject.EqualNames(e, i))
			return;

		NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index = FindIndex(e);

		if((object)GetStorage() == (object)index)
			return;

		GetStorage().EOCEAGPNBJGBFPGEKLDHJDELDIFHHLENICCG((NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP)(object)index, e, i, true);

		// The dictionary is re-keyed only after the storage has accepted the new name.
		Remove(e);
		Add(i, index);
	}

	internal void UpdateIndex(string n, bool e)
	{
		NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP i = (NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP)(object)FindIndex(n);
        GetStorage().MACEJNJLLGMPAGAHAAKIIEMBICMMEFMKKDNP(this, i, n, e);
        RemoveIndex(i);
	}

    internal NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI GetIndex(string n, bool detailed)
    {
        return FindIndex(n, detailed);
    }

	/// <summary>
	/// For a non-null argument, the result is the sharedText field, not the argument passed in.
	/// </summary>
	private string AddMarkerColumn(string e)
	{
		if(e == null)
			return null;

		GetStorage().BMAMJJOMGGFJFHFMMFIKAFHACEHJOKGBDNCL(sharedText, e, 1, GetStorage(), false);
		return sharedText;
	}

	private void RemoveMarkerColumn(string e)
	{
		if(e == null)
			return;

		GetStorage().DBDNMIHAEKINFOKHANNKEKAJJDKPNDOAGMHE(e);
	}

	/// <summary>
	/// This function copies data from the source to the destination.
	/// </summary>
	internal void CopyDataTo(Table operation, string s, bool bLockErrors, bool primary)
	{
		// Marker stays null until AddMarkerColumn runs, so the removal in finally is a no-op if an
		// earlier step throws.
		string marker = null;

		GetStorage().CODOFNPMKJIEPHMIIEFGONNCJMHKJAGJCNNK(operation.GetStorage());
		GetStorage().EJKECFEEOIGENNLGCMBLGMKKOEMNKGJJEHPB();

        DataStorage table = operation.GetStorage();

        // The destination's SuppressErrors value is replaced by bLockErrors for the copy and
        // restored in the finally block.
        bool lastSuppressErrors = table.SuppressErrors;

        uint num = 0;

		List<ulong> arrayKey = new List<ulong>();
		List<string> arrayIndex = new List<string>();

		try
		{
            table.SuppressErrors = bLockErrors;

            table.AAKPMKKMOCNCELEPDCLKEHGBIJINOFIFFMGH();

			marker = operation.AddMarkerColumn(s);

			if(primary)
			{
				using(IVistaDBTableSchema schema = database.DPLDGJNIEKBCLBBELEELIJBLMLPIOBIAAOFC(GetTableName(), false))
				{
					foreach(IVistaDBIndexInformation i in schema.Indexes)
					{
						// Only the first primary index in the schema is added and made active.
						if(i.Primary)
						{
							database.AddIndexFromTable(this, i);
							((IVistaDBTable)this).ActiveIndex = i.Name;
							break;
						}
					}
				}

				table.LLAFNPOHBOOCCOCEKOKJAAFPLNAEMEBKEAPN();
                table.AGAEBPIEHLGGCDEGMHAOEICGBGCAJOGEEJMA();

                GetActiveIndex().LLAFNPOHBOOCCOCEKOKJAAFPLNAEMEBKEAPN();
                GetActiveIndex().AGAEBPIEHLGGCDEGMHAOEICGBGCAJOGEEJMA();

				First();

                // The row count is read once and is also the divisor for progress. The count > 0
                // test keeps the division from dividing by zero. For example, with 250 rows, the
                // 125th row reports 50.
                uint count = GetActiveIndex().RowCount;

				while(count > 0 && !EndOfTable)
				{
					arrayKey.Add(GetCurrentRow().CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG());
					arrayIndex.Add(GetActiveIndex().FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG()[0].ToString());

                    GetStorage().IIMKAINACNCGNKFDFOIJCELEJELNDJMHNJMP(GetCurrentRow(), table.FGBBPLNJFFGMAPKPELMLOBKFMCIECHMNCMJP());
                    table.FGDEKMNPALMBNPCLBPKHICJKGNBGCLKIKMMH(true, false);

					Next();

                    table.LPEIPPDACFPEGFDNODHDBONKKEKNPBNBHFDF((++num) * 100 / count, VistaDBOperationStatusTypes.DataExportOperation);
				}
			}
			else
				GetStorage().DDJBHGNOJEPFDHBIEEBPFEHFGHEJGKPPEFID(table, !table.SuppressErrors);
		}
		finally
		{
			GetStorage().CKMAHDKHDPCOKGJIHEKMAHGKLOPMFMJHBCKF();
			GetStorage().MNFOJEAPMKGEEMAJAKNJKEBOMOBBNKBDEICC();
			operation.RemoveMarkerColumn(marker);

            table.JLNAEOEEADKKMKKAJANLPOGFADLILHFENAEM();
            table.SuppressErrors = lastSuppressErrors;
		}
	}
}
}
