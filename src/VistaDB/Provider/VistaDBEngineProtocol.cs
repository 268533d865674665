/*
 * Adds to the database object table-level operations that open a table, work on it and release it,
 * plus XML export and import through an ADO.NET DataSet, and upkeep of views and CLR procedures
 * stored as rows of the object tree. _SeekRow and _AddConstraint open through _OpenTable, lock
 * only when the table belongs to another provider, and call ReleaseObjectLocks in finally. The
 * view and CLR methods run between LockTree and UnlockTree. The view list is cached in
 * IMPNCCEEJMHICLBMKFINOIPBJAAPCHJPOCNJ against the value of
 * MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD(), and every view write resets that cache to null so
 * GetViews rebuilds it.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Xml;
using VistaDB.DDA;
using VistaDB.Diagnostic;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class Database : DataStorage
	{
		/// <summary>
		/// Opens the table read-only when the database is read-only. It locks the table through the
		/// caller's lock provider only when that provider is not the table's own, passing the
		/// negation of the table's IsExclusive flag. The seek itself is left to the table.
		/// </summary>
		internal bool _SeekRow( DataStorage connection, Row key, string tableName, string indexName )
		{
			Table table = (Table) _OpenTable(tableName, IsReadOnly());
			// The finally block makes ReleaseObjectLocks run even when the seek throws, so a
			// temporary unshared table is still disposed.
			try
			{
				if (connection != table.GetProvider())
					connection.GetLockProvider().Lock(table, !((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG)table).IsExclusive);
				
				return table.IOGDMHMDJALHPMFPNFFENOHMNNKDOLDGKJHM(key, indexName);
			}
			finally
			{
				ReleaseObjectLocks(table);
			}
		}
		
		
		/// <summary>
		/// Uses the same open, lock and release pattern, but the lock provider is the
		/// relationship's parent rowset. Only a Cascade rule outside initialization takes the first
		/// table call. Every other case goes to the second call with the rule passed along, for
		/// example Cascade with isInitializing true.
		/// </summary>
		internal void _AddConstraint( bool isInitializing, NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.LBOMAGLKGMLAIHBALPIKGGNGGNOGFBHGNBLP relationship, string tableName, string keyName, VistaDBReferentialIntegrity referentialIntegrity )
		{
			DataStorage parent = (DataStorage)relationship.ParentRowset;
			Table table = (Table) _OpenTable(tableName, IsReadOnly());
			try
			{
				if (table.GetProvider() != parent)
					parent.GetLockProvider().Lock(table, !((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG)table).IsExclusive);
				if (!isInitializing && referentialIntegrity == VistaDBReferentialIntegrity.Cascade)
					table.ABKPCIFJHHAHPBMLDLJOHJFAJNPFMCBLEJOI(relationship, keyName);
				else
					table.EJMHMBGMFMPKMFPBEPLLEIDCKEGCJHFONOCE(relationship, keyName, referentialIntegrity);
			}
			finally
			{
				ReleaseObjectLocks(table);
			}
		}
		
		
		/// <summary>
		/// A table already found by FindTable is reused and only gets EnableOptimizations.
		/// Otherwise a new one is opened with the cached flag passed through.
		/// </summary>
		internal LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG _OpenTable( string name, bool readOnly, bool cached )
		{
			Table table = PJNFIMONDCJCEOBJOPKILOMNHGEEIANFJOPE.FindTable(name, readOnly);
			if (table == null)
				table = (Table) FEMDGNIIGEFOFFBEKFMIAFODDBFEAONFMPHC(name, false, readOnly, cached);
			else
				table.EnableOptimizations();
			return table;
		}
		
		
		/// <summary>
		/// Defaults cached to true.
		/// </summary>
		internal LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG _OpenTable( string name, bool readOnly )
		{
			return _OpenTable(name, readOnly, true);
		}
		
		
		/// <summary>
		/// As _OpenTable; openedHere tells that no one held the table open, so the operation that
		/// opened it closes it again through ReleaseObjectLocks(table, openedHere).
		/// </summary>
		internal LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG _OpenTable( string name, bool readOnly, bool cached, out bool openedHere )
		{
			// Evaluated before the open, so it records whether the lookup found the table before
			// this call did anything.
			openedHere = PJNFIMONDCJCEOBJOPKILOMNHGEEIANFJOPE.FindTable(name, readOnly) == null;
			return _OpenTable(name, readOnly, cached);
		}
		
		
		/// <summary>
		/// Releases first and then disposes only a table this operation opened itself. A null table
		/// skips both steps.
		/// </summary>
		internal void ReleaseObjectLocks( LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG table, bool openedHere )
		{
			ReleaseObjectLocks(table);
			if (openedHere && table != null)
				((Table) table).Dispose();
		}
		
		
		/// <summary>
		/// Disposes only a non-null table that is temporary and whose provider is not shared. Every
		/// other table is left open for its other users.
		/// </summary>
		internal void ReleaseObjectLocks( LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG table )
		{
			if (table == null) 
				return;
			Table st = (Table) table;
			if (!st.IsTemporary())
				return;
			if (st.GetProvider().IsShared())
				return;
			st.Dispose();
		}
		
		
		/// <summary>
		/// The DataSet is named after the database's own FileName, not the output file, with the
		/// extension stripped. For example "Sales.vdb" becomes "Sales". The length test keeps a
		/// name that is only the extension, such as ".vdb", unchanged.
		/// </summary>
		internal void ExportXml( string fileName, VistaDBXmlWriteMode mode )
		{
			FileInfo fileInfo = new FileInfo(FileName);
			string dataSetName = fileInfo.Name;
			if (dataSetName.Length > fileInfo.Extension.Length && dataSetName.EndsWith(fileInfo.Extension))
				dataSetName = dataSetName.Remove(dataSetName.Length - fileInfo.Extension.Length);
			DataSet dataSet = new DataSet(dataSetName);
			BuildSchemaDataSet(dataSet);
			// SchemaOnly writes before any rows are read. DataOnly writes rows without schema, and
			// any other mode writes both.
			if (mode == VistaDBXmlWriteMode.SchemaOnly)
			{
				dataSet.WriteXml(fileName, XmlWriteMode.WriteSchema);
				return;
			}
			ReadTableData(dataSet);
			dataSet.WriteXml(fileName, mode == VistaDBXmlWriteMode.DataOnly ? XmlWriteMode.IgnoreSchema : XmlWriteMode.WriteSchema);
		}
		
		
		/// <summary>
		/// A read-only database throws 337 before the file is opened. DataOnly takes its schema
		/// from this database, with constraints switched off so ReadXml does not throw on rows that
		/// break them while loading. Other modes take the schema from the file and build it with
		/// CreateDataSet first. CopyData runs on both paths.
		/// </summary>
		internal void ImportXml( string fileName, VistaDBXmlReadMode mode, bool haltOnError )
		{
			if (IsReadOnly())
				throw new VistaDBException(337, FileName);
			DataSet dataSet = new DataSet();
			if (mode == VistaDBXmlReadMode.DataOnly)
			{
				dataSet.EnforceConstraints = false;
				BuildSchemaDataSet(dataSet);
				using (XmlReader reader = CreateSafeXmlReader(fileName))
					dataSet.ReadXml(reader, XmlReadMode.IgnoreSchema);
			}
			else
			{
				using (XmlReader reader = CreateSafeXmlReader(fileName))
					dataSet.ReadXml(reader, XmlReadMode.ReadSchema);
				CreateDataSet(dataSet);
			}
			CopyData(dataSet);
		}
		
		
		private static XmlReader CreateSafeXmlReader( string fileName )
		{
			// With DTD processing prohibited, a file containing a DTD makes the reader throw. A
			// null resolver means no external resources are fetched.
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.DtdProcessing = DtdProcessing.Prohibit;
			settings.XmlResolver = null;
			return XmlReader.Create(fileName, settings);
		}
		
		
		/// <summary>
		/// Follows the same mode logic as the file overload. The reader is neither created nor
		/// disposed here, so its settings and lifetime stay with the caller.
		/// </summary>
		internal void ImportXml( XmlReader reader, VistaDBXmlReadMode mode, bool haltOnError )
		{
			DataSet dataSet = new DataSet();
			if (mode == VistaDBXmlReadMode.DataOnly)
			{
				dataSet.EnforceConstraints = false;
				BuildSchemaDataSet(dataSet);
				dataSet.ReadXml(reader, XmlReadMode.IgnoreSchema);
			}
			else
			{
				dataSet.ReadXml(reader, XmlReadMode.ReadSchema);
				CreateDataSet(dataSet);
			}
			CopyData(dataSet);
		}
		
		
		internal void RegisterTableName( string tableName )
		{
			// Upper-cases with the database culture so names that differ only in case share one
			// entry. A duplicate returns without change. A new name gets the current count as its
			// id, so the first name gets 0 and the second 1.
			string upperName = tableName.ToUpper(GetCulture());
			if (CKLMEEHLEFJFEKHGFFCIECJOGPJMLGMDCDHH.ContainsName(upperName))
				return;
			CKLMEEHLEFJFEKHGFFCIECJOGPJMLGMDCDHH.AddTable(upperName, (ulong) CKLMEEHLEFJFEKHGFFCIECJOGPJMLGMDCDHH.GetTableCount());
		}
		
		
		internal void ClearTableNames()
		{
			CKLMEEHLEFJFEKHGFFCIECJOGPJMLGMDCDHH.ClearAll();
		}
		
		
		internal void _CreateView( LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HLIPGAFFEPCFEKDNMKPFJGDGDAGPJPIHCBJO view )
		{
			LockTree();
			try
			{
				// Splits the expression at the MaxLength of the script value column. For example,
				// with MaxLength 10 and "SELECT  a FROM t", head is "SELECT  a " and expression
				// becomes "SELECT  a". The trimmed space moves to the front of the tail, giving "
				// FROM t", so the two stored parts still join to the full text. A tail is stored
				// as Unicode bytes, and is null when the expression fits.
				int maxLength = MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN()[scriptValueColumnIndex].MaxLength;
				string expression, expressionTail;
				if (view.Expression.Length > maxLength)
				{
					string head = view.Expression.Substring(0, maxLength);
					expression = head.TrimEnd();
					expressionTail = view.Expression.Substring(maxLength);
					int trimmed = head.Length - expression.Length;
					if (trimmed > 0)
						expressionTail = head.Substring(expression.Length) + expressionTail;
				}
				else
				{
					expression = view.Expression;
					expressionTail = null;
				}
				
				// Deletes any view of the same name first, so creating a view replaces an existing
				// one.
				DeleteObjects(VdbObjects.View, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, view.Name, false);

				InsertObject(true, VdbObjects.View, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, view.Name, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, 0L,
					true, expression, view.Description, null, expressionTail == null ? null : Encoding.Unicode.GetBytes(expressionTail));
				// The cached view list no longer holds every view: it is read again on next use.
				IMPNCCEEJMHICLBMKFINOIPBJAAPCHJPOCNJ.Update(MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD(), null);

			}
			finally
			{
				// UnlockTree(true) runs in finally, so the tree is unlocked even if the insert
				// throws.
				UnlockTree(true);
			}
		}
		
		
		internal void _DropView( LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HLIPGAFFEPCFEKDNMKPFJGDGDAGPJPIHCBJO view )
		{
			LockTree();
			try
			{
				// Resets the view cache after deletion, just as _CreateView does.
				DeleteObjects(VdbObjects.View, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, view.Name, true);
				IMPNCCEEJMHICLBMKFINOIPBJAAPCHJPOCNJ.Update(MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD(), null);
			}
			finally
			{
				UnlockTree(true);
			}
		}
		
		
		internal LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.BDNFLOBALEMGOPBJOBDPMBMEDADPDFAJBKGF GetViews()
		{
			LockTree();
			try
			{
				// Returns the cached list only while it is current for the present value.
				// Otherwise LoadReferences fills a fresh ViewList, passed as o[0], for each view
				// object, and the result is cached with that value.
				if (IMPNCCEEJMHICLBMKFINOIPBJAAPCHJPOCNJ.IsCurrent(MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD()))
					return IMPNCCEEJMHICLBMKFINOIPBJAAPCHJPOCNJ.GetList();
				
				ViewList views = new ViewList();
				PCGGPNBAEGEPBGEFHKFDBBABAIMPNEFIGEDN callback = new PCGGPNBAEGEPBGEFHKFDBBABAIMPNEFIGEDN(LoadReferences);
				object[] o = new object[1];
				o[0] = views;
				
				IterateObjects(VdbObjects.View, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, callback, o);
				
				IMPNCCEEJMHICLBMKFINOIPBJAAPCHJPOCNJ.Update(MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD(), views);
				return views;
			}
			finally
			{
				UnlockTree(true);
			}
		}
		
		
		internal void ValidateClrProcedureName( string procedureName )
		{
			// Checks names in order: CLR procedures give 381, while stored procedures and UDFs
			// both give 400. A name that clashes in several places therefore reports 381.
			ClrProcedureCollection procedures = GetClrProcedures();
			if (procedures.ContainsKey(procedureName))
				throw new VistaDBException(381, procedureName);
			
			LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.JBBDKLPBDGDHBEIMEDJFEAEOMBKEBPOKAMMM storedProcedures = GetStoredProcedures();
			if (storedProcedures.ContainsKey(procedureName))
				throw new VistaDBException(400, procedureName);
			
			LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CCEKCJGNEEMADLMNDJMLNJNHBKIFCHDPHGOA functions = GetUdfs();
			if (functions.ContainsKey(procedureName))
				throw new VistaDBException(400, procedureName);
		}
		
		
		internal void _RegisterClrProcedure( string procedureName, string fullMethodName, string assemblyName, string description )
		{
			bool registered = false;
			LockTree();
			try
			{
				try
				{
					// The in-memory registry is checked before the persisted collections.
					if (KPPPAEEKIOKHOHMEHJIKHBGOFGDIGONOEGKK.Contains(procedureName))
						throw new VistaDBException(381, procedureName);
					
					ValidateClrProcedureName(procedureName);
					
					FABBKIKHAANOAALCPNOLHHMNNOKKBIAOEDMP.JHCJPLIDNCNHMLOOKHBBBFLKBOHPLJPBCNGP assembly = FCCIEGJGCDKLDNOMBMBEPBBBNDCAAICJNFAD(assemblyName, true);
					if (assembly == null)
						throw new VistaDBException(390, assemblyName);
					
					// The method is resolved before anything is persisted, so a bad method name
					// leaves no row behind.
					Hosting.ClrHosting.ClrMethod dee = Hosting.ClrHosting.CreateMethod(fullMethodName, assembly.HOIHDCFNBPIDADINCALJEPOLLPHAJMNJEHNN());
					
					InsertObject(false, VdbObjects.CLRProcedure, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, procedureName, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, 0L, true,
						ClrProcedureCollection.ClrProcedureInformation.CombineHostedName(fullMethodName, dee.GetMethod().ToString()), description,
						Encoding.Unicode.GetBytes(assemblyName), null);
					
					// Added to the in-memory map only after InsertObject succeeds, and registered
					// becomes true only after that.
					KPPPAEEKIOKHOHMEHJIKHBGOFGDIGONOEGKK.Add(procedureName, dee);
					registered = true;
				}
				catch (Exception ex)
				{
					// Every failure is rethrown as 386 with the original as the inner exception,
					// including the 381 and 390 thrown above.
					throw new VistaDBException(ex, 386, procedureName);
				}
			}
			finally
			{
				UnlockTree(false);
				// Runs after UnlockTree(false), with both flags derived from whether registration
				// finished.
				LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(!registered, registered);
			}
		}
		
		
		internal void _UnregisterClrProcedure( string procedureName, bool commit, IVistaDBClrProcedureInformation procedureInformation )
		{
			bool unregistered = false;
			LockTree();
			try
			{
				try
				{
					// A procedure held in memory is removed from the map. If it is not in memory,
					// persisted information is looked up unless the caller supplied it. Missing
					// from both gives 383, which is then wrapped as 387.
					Hosting.ClrHosting.ClrMethod dee = KPPPAEEKIOKHOHMEHJIKHBGOFGDIGONOEGKK.Find(procedureName);
					if (dee != null)
						KPPPAEEKIOKHOHMEHJIKHBGOFGDIGONOEGKK.Remove(procedureName);
					else if (procedureInformation == null)
					{
						IVistaDBClrProcedureCollection coll = GetClrProcedures();
						procedureInformation = coll[procedureName];
						if (procedureInformation == null)
							throw new VistaDBException(383, procedureName);
					}
					
					// Runs on every path that has not thrown, so the persisted row is deleted
					// whether the procedure was in memory or not.
					DeleteObjects(VdbObjects.CLRProcedure, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, procedureName, false);
					unregistered = true;
				}
				catch (Exception ex)
				{
					throw new VistaDBException(ex, 387, procedureName);
				}
			}
			finally
			{
				UnlockTree(false);
				// Passes !unregistered and the caller's commit flag.
				LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(!unregistered, commit);
			}
		}
		
		
		internal ClrProcedureCollection GetClrProcedures()
		{
			LockTree();
			try
			{
				ClrProcedureCollection coll = new ClrProcedureCollection();
				PCGGPNBAEGEPBGEFHKFDBBABAIMPNEFIGEDN callback = new PCGGPNBAEGEPBGEFHKFDBBABAIMPNEFIGEDN(AddClrProcedureInformation);
				// The callback receives the collection, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ
				// and the object kind through this array.
				object[] o = new object[3];
				o[0] = coll;
				o[1] = Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ;
				o[2] = VdbObjects.CLRProcedure;
				
				IterateObjects(VdbObjects.CLRProcedure, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, callback, o);
				
				return coll;
			}
			finally
			{
				UnlockTree(true);
			}
		}
		
		
		internal EFLANGJGDABNGJLEPNAIIHPHKPJOHGGNEOAG GetClrTriggers()
		{
			LockTree();
			try
			{
				EFLANGJGDABNGJLEPNAIIHPHKPJOHGGNEOAG coll = new EFLANGJGDABNGJLEPNAIIHPHKPJOHGGNEOAG();
				PCGGPNBAEGEPBGEFHKFDBBABAIMPNEFIGEDN callback = new PCGGPNBAEGEPBGEFHKFDBBABAIMPNEFIGEDN(AddClrTriggerInformation);

				// Unlike GetClrProcedures, o[1] here carries long.MaxValue, and iteration passes
				// 0UL.
				object[] o = new object[3];
				o[0] = coll;
				o[1] = long.MaxValue;
				o[2] = VdbObjects.CLRTrigger;
				IterateObjects(VdbObjects.CLRTrigger, 0UL, callback, o);
				return coll;
			}
			finally
			{
				UnlockTree(true);
			}
		}
		
		
		internal EFLANGJGDABNGJLEPNAIIHPHKPJOHGGNEOAG GetTriggers( string tableName )
		{
			LockTree();
			try
			{
				EFLANGJGDABNGJLEPNAIIHPHKPJOHGGNEOAG coll;
				// A null name collects every CLR trigger, and GetClrTriggers takes and releases
				// its own tree lock inside this one. The result is then passed through
				// ODAHLPPOLFGCGNPBHBMIEGMBLHPDHCANIMGO with the table-name map and the null name.
				if (tableName == null)
				{
					coll = GetClrTriggers();
					TableNameCollection tableIdMap = BMAMJMIDKODHLDCOCHOMFJJPGDOODNGBPDKI();
					coll.ODAHLPPOLFGCGNPBHBMIEGMBLHPDHCANIMGO(tableIdMap, tableName);
					return coll;
				}
				else
				{
					string name;
					Table.TableType childType;
					// The table's id from LookupTable selects which triggers LoadTriggers adds.
					ulong childId = LookupTable(tableName, out name, out childType, true);
					
					coll = new EFLANGJGDABNGJLEPNAIIHPHKPJOHGGNEOAG();
					LoadTriggers(childId, coll, tableName);
					return coll;
				}
			}
			finally
			{
				UnlockTree(true);
			}
		}
		
		
		internal bool _FindClrProcedure( string procedureName, out Hosting.ClrHosting.ClrMethod methodElement )
		{
			// Only the in-memory map is searched, not the persisted objects. On a miss,
			// methodElement is set to null and false is returned.
			object obj = KPPPAEEKIOKHOHMEHJIKHBGOFGDIGONOEGKK.Find(procedureName);
			if (obj != null)
			{
				methodElement = (Hosting.ClrHosting.ClrMethod) obj;
				return true;
			}
			else
			{
				methodElement = null;
				return false;
			}
		}
		
		
		internal Hosting.ClrHosting.ClrMethod _GetClrProcedureElement( string procedureName )
		{
			// Passes the in-memory map and the CLR procedure kind to
			// IBCCGAKPFOBMFOGHNOGCNCAPPPNIOAIMBPNJ.
			return IBCCGAKPFOBMFOGHNOGCNCAPPPNIOAIMBPNJ(procedureName, KPPPAEEKIOKHOHMEHJIKHBGOFGDIGONOEGKK, VdbObjects.CLRProcedure);
		}
		
		
		internal object _ExecuteQuantumClrProcedure( string procedureName, bool checkReadOnly, params object[] parameters )
		{
			try
			{
				Hosting.ClrHosting.ClrMethod _dee = _GetClrProcedureElement(procedureName);
				return checkReadOnly ? _dee.Invoke(parameters) : _dee.Invoke(parameters);
			}
			catch (Exception ex)
			{
				// Lookup failures and invocation failures alike are wrapped as 388, keeping the
				// original exception as the inner one.
				throw new VistaDBException(ex, 388, procedureName);
			}
		}
	}
}
