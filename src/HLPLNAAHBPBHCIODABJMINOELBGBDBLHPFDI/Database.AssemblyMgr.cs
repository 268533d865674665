/*
 * Maintains the database catalog entries for CLR assemblies, CLR triggers and stored procedures,
 * and copies views, SQL routines and CLR objects in from another Database. Most mutating methods
 * share one shape: LockTree, work inside try, wrap any failure in a VistaDBException with an
 * operation-specific code, then in finally call UnlockTree(false) and
 * LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO, whose first argument is true when the operation did not
 * reach its success flag. Assembly changes also reach the hosted CLR layer: updates re-create the
 * methods of dependent procedures and triggers, and drops remove or refuse those dependents first.
 * Name registries IKKEMIBJKMOABLAABJIAMJEACPHHMHMPJCDL and KPPPAEEKIOKHOHMEHJIKHBGOFGDIGONOEGKK
 * are checked alongside the stored catalog.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Reflection;
using System.Text;
using VistaDB;
using VistaDB.DDA;
using VistaDB.Diagnostic;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class Database : DataStorage
	{
		#region Internal Methods

		/// <summary>
		/// Registers an assembly image under name; commit is passed through as the second argument
		/// of the finally call, so callers such as UpdateAssembly can pass false.
		/// </summary>
		internal void AddAssembly(string name, byte[] image, string description, bool commit)
		{
			LockTree();
			bool added = false;

			try
			{
				// A name is rejected with code 389 if either the hosted registry or the stored
				// catalog already has it.
				if (KPPPAEEKIOKHOHMEHJIKHBGOFGDIGONOEGKK.ContainsAssembly(name)) 				{
					throw new VistaDBException(389, name); 				}

				IVistaDBAssemblyCollection assemblies = GetAssemblies(false);
				if (assemblies.ContainsKey(name)) 				{
					throw new VistaDBException(389, name); 				}

				Assembly assembly;
				try 				{
					// If the image's dependencies cannot be found, the image is loaded
					// reflection-only instead, which still gives its full name and references but
					// cannot run its code.
					assembly = Hosting.ClrHosting.LoadAssembly(image, LOECNOMGDECJDBPKJNNFHOJHLFPPPNCDPNAG()); 				}
				catch (FileNotFoundException) 				{
					assembly = Assembly.ReflectionOnlyLoad(image); 				}
	    
				string runtimeVersion = string.Empty;
				foreach (AssemblyName reference in assembly.GetReferencedAssemblies()) 				{
					if (reference.Name.Equals("VistaDB.4") ||
						reference.Name.Equals("VistaDB.NET20")) 					{
						runtimeVersion = reference.Version.ToString(); 						break;
					}
				}

				// The row goes under the root parent id, with an info object built from the full
				// name, image runtime version and VistaDB runtime version as its metadata, and the
				// raw image as its data.
				InsertObject(false, Database.VdbObjects.Assembly, 
					Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, 
					name, 
					Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, 
					Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, 
					0L, 
					true, 
                    Database.FABBKIKHAANOAALCPNOLHHMNNOKKBIAOEDMP.JHCJPLIDNCNHMLOOKHBBBFLKBOHPLJPBCNGP.CKMIMKBLADNNICNEEDGJJBIBDBGFOKPCFDIN(assembly.FullName, assembly.ImageRuntimeVersion, runtimeVersion), 
					description, 
					null, 
					image);

				added = true;
			}
			catch (Exception error) 			{
				// Every failure, including the 389 duplicate errors above, reaches the caller
				// wrapped with code 391.
				throw new VistaDBException(error, 391, name); 			}
			finally 			{
				UnlockTree(false); 				LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(!added, commit); 			}
		}

		/// <summary>
		/// Replaces an assembly's image, or adds it when no assembly with that name is stored yet.
		/// </summary>
		internal void UpdateAssembly(string name, byte[] image, string description)
		{
			LockTree();
			bool updated = false;

			try 			{
				IVistaDBAssemblyCollection assemblies = GetAssemblies(false);
				if (!assemblies.ContainsKey(name)) 				{
					// The nested add passes false as its commit argument; this method's finally
					// then passes true as its own second argument because updated is set.
					AddAssembly(name, image, description, false);
					updated = true;
					return; 				}

				Assembly assembly;
				try 				{
					assembly = Hosting.ClrHosting.LoadAssembly(image, LOECNOMGDECJDBPKJNNFHOJHLFPPPNCDPNAG()); 				}
				catch (FileNotFoundException) 				{
					assembly = Assembly.ReflectionOnlyLoad(image); 				}
				catch (Exception loadError) 				{
					// Load failures other than FileNotFoundException are wrapped with code 392
					// here and again by the outer catch.
					throw new VistaDBException(loadError, 392, name); 				}

				string runtimeVersion = string.Empty;
				foreach (AssemblyName reference in assembly.GetReferencedAssemblies()) 				{
					if (reference.Name.Equals("VistaDB.4") ||
						reference.Name.Equals("VistaDB.NET20")) 					{
						runtimeVersion = reference.Version.ToString(); 						break;
					}
				}

				{
					// Each CLR procedure and trigger bound to this assembly has its hosted method
					// re-created against the new image before the row is rewritten, so a method
					// missing from the new image fails the update before the catalog changes.
					IVistaDBClrProcedureCollection procedures = GetClrProcedures();
					foreach (IVistaDBClrProcedureInformation procedure in procedures) 					{
						if (Hosting.ClrHosting.NamesEqual(procedure.AssemblyName, name)) 						{
							Hosting.ClrHosting.CreateMethod(procedure.FullHostedName, assembly); 						}
					}

					{
						IVistaDBClrTriggerCollection triggers = GetClrTriggers();
						foreach (IVistaDBClrTriggerInformation trigger in triggers) 						{
							if (Hosting.ClrHosting.NamesEqual(trigger.AssemblyName, name)) 							{
								Hosting.ClrHosting.CreateMethod(trigger.FullHostedName, assembly); 							}
						}

						UpdateObject(false, Database.VdbObjects.Assembly, 
							Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, 
							name, 
							Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, 
							Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, 
							0L, 
							true,
							Database.FABBKIKHAANOAALCPNOLHHMNNOKKBIAOEDMP.JHCJPLIDNCNHMLOOKHBBBFLKBOHPLJPBCNGP.CKMIMKBLADNNICNEEDGJJBIBDBGFOKPCFDIN(assembly.FullName, assembly.ImageRuntimeVersion, runtimeVersion), 
							description, 
							null, 
							image);

						updated = true;
					}
				}
			}
			catch (Exception error) 			{
				throw new VistaDBException(error, 392, name); 			}
			finally 			{
				UnlockTree(false); 				LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(!updated, updated); 			}
		}

		/// <summary>
		/// Removes an assembly; without force any dependent CLR procedure (385) or trigger (398)
		/// stops the drop, with force each dependent is removed first.
		/// </summary>
		internal void DropAssembly(string name, bool force)
		{
			LockTree();
			bool dropped = false;

			try 			{
				IVistaDBClrProcedureCollection procedures = GetClrProcedures();
				foreach (IVistaDBClrProcedureInformation procedure in procedures) 				{
					if (Hosting.ClrHosting.NamesEqual(procedure.AssemblyName, name)) 					{
						if (!force) 						{
							throw new VistaDBException(385, procedure.Name); 						}

						// Dependents are removed with commit false, leaving the final call to this
						// method's finally.
						_UnregisterClrProcedure(procedure.Name, false, procedure); 					}
				}

				{
					IVistaDBClrTriggerCollection triggers = GetClrTriggers();
					foreach (IVistaDBClrTriggerInformation trigger in triggers) 					{
						if (Hosting.ClrHosting.NamesEqual(trigger.AssemblyName, name)) 						{
							if (!force) 							{
								throw new VistaDBException(398, trigger.Name); 							}

							DropClrTrigger(trigger.Name, false, trigger); 						}
					}

					{
						// The existence check comes after dependents are handled, so with force,
						// procedures and triggers naming an unknown assembly are still removed
						// before error 390 is raised.
						FABBKIKHAANOAALCPNOLHHMNNOKKBIAOEDMP.JHCJPLIDNCNHMLOOKHBBBFLKBOHPLJPBCNGP assemblyInfo = FCCIEGJGCDKLDNOMBMBEPBBBNDCAAICJNFAD(name, false);
						if (assemblyInfo == null) 						{
							throw new VistaDBException(390, name); 						}

						DeleteObjects(Database.VdbObjects.Assembly, 
							Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, 	
							name, 
							false);

						dropped = true;
					}
				}
			}
			catch (Exception error) 			{
				throw new VistaDBException(error, 393, name); 			}
			finally 			{
				UnlockTree(false); 				LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(!dropped, dropped); 			}
		}

		/// <summary>
		/// Builds a collection of every stored assembly by iterating Assembly objects under the
		/// root parent id; fullLoad is handed to the collection's constructor.
		/// </summary>
		internal IVistaDBAssemblyCollection GetAssemblies(bool fullLoad)
		{
			LockTree();
			FABBKIKHAANOAALCPNOLHHMNNOKKBIAOEDMP collection;
            IVistaDBAssemblyCollection result;

			try 			{
				collection = new Database.FABBKIKHAANOAALCPNOLHHMNNOKKBIAOEDMP(fullLoad); 
				int objectType = (int)Database.VdbObjects.Assembly;
				UInt64 parentId = Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ; 
				// The loader delegate receives args, so each visited row is added to this
				// collection.
				PCGGPNBAEGEPBGEFHKFDBBABAIMPNEFIGEDN loader = new Database.PCGGPNBAEGEPBGEFHKFDBBABAIMPNEFIGEDN(FGIJEOILGNGGKOIMOKOPFNLIEGGECIKHLEHE); 
				object[] args = new object[] { collection };

				IterateObjects((Database.VdbObjects)objectType, parentId, loader, args); 
				result = collection; 			}
			finally 			{
				// Unlike the mutating methods, this unlock passes true.
				UnlockTree(true); 			}
			return result; 		}

		#endregion
		#region Internal Methods- Views

		/// <summary>
		/// Copies each source view into this database, checking it first when the source has
		/// PABJKNEKHJIBBLLFDKFCLIHLFFACOGFBLPCL set; with that member null every view is copied
		/// unchecked.
		/// </summary>
		internal void CopyViewsFrom(Database source)
		{
            LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.BDNFLOBALEMGOPBJOBDPMBMEDADPDFAJBKGF views = source.GetViews();
			bool isValid;
			HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.MDDJFPFIDAJGKMEAEOPKHAPMBBMDPFPFEPDJ query;
			foreach (LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HLIPGAFFEPCFEKDNMKPFJGDGDAGPJPIHCBJO view in views) 			{
				isValid = true;
				if (source.PABJKNEKHJIBBLLFDKFCLIHLFFACOGFBLPCL != null) 				{
					try 					{
                        // Building and preparing a query from the view expression is the validity
                        // test; the query is disposed whether or not preparation succeeds.
                        query = source.PABJKNEKHJIBBLLFDKFCLIHLFFACOGFBLPCL.OHBOPLIICDCOKFPMFGGKPGGCMMAMHGIGCKLN(view.Expression, 0L); 
						try
						{
							query.PrepareQuery();
						}
						finally
						{
							if (query != null)
								((IDisposable)query).Dispose();
						}
                        
					}
					catch (VistaDBException vistaError) 					{
						// A view that fails the test is reported through the source's status call
						// with ViewOperation and skipped rather than aborting the copy.
						source.LPEIPPDACFPEGFDNODHDBONKKEKNPBNBHFDF(0u, 
							VistaDBOperationStatusTypes.ViewOperation, view.Name, "Unable to create view due to: " + vistaError.Message); 
						isValid = false; 					}
					catch (Exception error) 					{
						source.LPEIPPDACFPEGFDNODHDBONKKEKNPBNBHFDF(0u, 
							VistaDBOperationStatusTypes.ViewOperation, view.Name, "Unable to create view due to: " + error.Message); 
                        isValid = false; 
                    }

				}

				if (isValid) 
					_CreateView(view); 			}
		}

		/// <summary>
		/// Copies stored procedures first, then UDFs; there is no catch here, so the first failing
		/// item stops the copy with its own wrapped error.
		/// </summary>
		internal void CopySqlRoutinesFrom(Database source)
		{
            LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.JBBDKLPBDGDHBEIMEDJFEAEOMBKEBPOKAMMM procedures = source.GetStoredProcedures();
			foreach (VistaDB.Engine.Internal.IVistaDBObject procedure in procedures) 			{
				AddStoredProcedure(procedure); 			}

            LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CCEKCJGNEEMADLMNDJMLNJNHBKIFCHDPHGOA routines = source.GetUdfs();
			foreach (VistaDB.Engine.Internal.IVistaDBProcedure routine in routines) 			{
				CreateUdf(routine); 			}
		}

		#endregion

		/// <summary>
		/// Copies assemblies, then the CLR procedures and triggers whose assembly exists in the
		/// source collection.
		/// </summary>
		internal void CopyClrObjectsFrom(Database source)
		{
			IVistaDBAssemblyCollection assemblies = source.GetAssemblies(false);
			string runtimeVersion; Assembly loaded;
			foreach (IVistaDBAssemblyInformation assemblyInfo in assemblies) 			{
				runtimeVersion = string.Empty;
				// A stored runtime version is used as is; only when it is null is the image loaded
				// reflection-only and its references scanned, as in AddAssembly.
				if (assemblyInfo.VistaDBRuntimeVersion == null) 				{
					loaded = Assembly.ReflectionOnlyLoad(assemblyInfo.COFFImage);
					foreach (AssemblyName reference in loaded.GetReferencedAssemblies())
					{
						if (reference.Name.Equals("VistaDB.4") ||
							reference.Name.Equals("VistaDB.NET20"))
						{
							runtimeVersion = reference.Version.ToString(); 
							break;
						}
					}
				}
				else 				{
					runtimeVersion = assemblyInfo.VistaDBRuntimeVersion; 				}

                if (!string.IsNullOrEmpty(runtimeVersion) && !runtimeVersion.StartsWith("4.0."))
                {
                    source.LPEIPPDACFPEGFDNODHDBONKKEKNPBNBHFDF(
                        0u,
                        VistaDBOperationStatusTypes.SqlProcOperation,
                        assemblyInfo.Name,
                        "Assembly is bound to a different verison of VistaDB [" + runtimeVersion + "] and will need to be replaced to run in this version [4.0]."
                        );
                }

                HPAFGMBLNJDIMAFPCGBAJOBPCICPGAHDJCHJ(assemblyInfo.Name, ((FABBKIKHAANOAALCPNOLHHMNNOKKBIAOEDMP.JHCJPLIDNCNHMLOOKHBBBFLKBOHPLJPBCNGP)assemblyInfo).COFFImage, 
                    assemblyInfo.FullName, assemblyInfo.ImageRuntimeVersion, runtimeVersion, assemblyInfo.Description); 			}
			IVistaDBAssemblyInformation procedureAssembly, triggerAssembly;
			{
				IVistaDBClrProcedureCollection procedures = source.GetClrProcedures();
				foreach (IVistaDBClrProcedureInformation procedure in procedures) 				{
					// Procedures whose assembly name is absent from the source collection are
					// silently skipped; the same applies to triggers below.
					procedureAssembly = assemblies[procedure.AssemblyName]; if (procedureAssembly != null) 					{
						PHLAEGBPPBIAELBEBBMPPKHNAIJCNAOFCPEK(procedure.Name, procedure.FullHostedName, procedure.AssemblyName, procedure.Description, procedure.Signature); 					}
				}

				{
					IVistaDBClrTriggerCollection triggers = source.GetTriggers(null);
					foreach (IVistaDBClrTriggerInformation trigger in triggers) 					{
						triggerAssembly = assemblies[trigger.AssemblyName]; if (triggerAssembly != null) 						{
							JDJHMJAKOIFPJJCMHJGIAMBGBFGLCFCDNNBM(trigger.Name, trigger.FullHostedName, trigger.AssemblyName, trigger.TableName, 
								trigger.TriggerAction, trigger.Description, trigger.Signature); 						}
					}
				}
			}
		}

		/// <summary>
		/// Registers a CLR trigger on a table; action must include at least one of AfterDelete,
		/// AfterUpdate or AfterInsert, e.g. AfterInsert combined with other flags passes, while an
		/// action with none of the three raises 399 before any lock is taken.
		/// </summary>
		internal void AddClrTrigger(string name, string fullHostedName, string assemblyName, string tableName, TriggerAction action, string description)
		{
			if ((action & TriggerAction.AfterDelete) != TriggerAction.AfterDelete && 
				(action & TriggerAction.AfterUpdate) != TriggerAction.AfterUpdate && 
				(action & TriggerAction.AfterInsert) != TriggerAction.AfterInsert)
			{
				throw new VistaDBException(399, action.ToString()); 
			}

			bool added = false;
			LockTree();

			try 			{
				string resolvedTableName;
				Table.TableType tableType;
                // Resolves the table id the trigger row is stored under; its other outputs are not
                // used here.
                UInt64 tableId = LookupTable(tableName, out resolvedTableName, out tableType, true);

				// Duplicates are checked against both the hosted registry and the catalog, each
				// raising 394.
				if (IKKEMIBJKMOABLAABJIAMJEACPHHMHMPJCDL.ContainsMethod(name))
				{
					throw new VistaDBException(394, name); 
				}

				IVistaDBClrTriggerCollection triggers = GetClrTriggers();
				if (triggers.ContainsKey(name)) 				{
					throw new VistaDBException(394, name); 				}

				FABBKIKHAANOAALCPNOLHHMNNOKKBIAOEDMP.JHCJPLIDNCNHMLOOKHBBBFLKBOHPLJPBCNGP assemblyInfo = FCCIEGJGCDKLDNOMBMBEPBBBNDCAAICJNFAD(assemblyName, true);
				if (assemblyInfo == null) 				{
					throw new VistaDBException(390, assemblyName); 				}

                // Creating the hosted method before the insert means a hosted name that cannot be
                // resolved in the assembly fails without writing a row.
                Hosting.ClrHosting.ClrMethod trigger = Hosting.ClrHosting.CreateMethod(fullHostedName, assemblyInfo.HOIHDCFNBPIDADINCALJEPOLLPHAJMNJEHNN()); 				

				// The action is stored as its integer value, the hosted name is combined with the
				// method's signature text, and the assembly name is stored as UTF-16 bytes.
				InsertObject(false, 
					Database.VdbObjects.CLRTrigger, 
					tableId, 
					name, 
					Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, 
					Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, 
					(int)action, 
					true, 
                    Database.ClrProcedureCollection.ClrProcedureInformation.CombineHostedName(fullHostedName, trigger.GetMethod().ToString()), 
					description, 
                    Encoding.Unicode.GetBytes(assemblyName), 
					null);

                // The method joins the hosted registry only after the row is inserted.
                IKKEMIBJKMOABLAABJIAMJEACPHHMHMPJCDL.AddMethod(name, trigger); 
				added = true;
			}
			catch (Exception error) 			{
				throw new VistaDBException(error, 395, name); 			}
			finally 			{
				UnlockTree(false); 				LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(!added, added); 			}
		}

		/// <summary>
		/// Removes a CLR trigger; triggerInfo may be null, in which case it is looked up by name.
		/// </summary>
		internal void DropClrTrigger(string name, bool commit, IVistaDBClrTriggerInformation triggerInfo)
		{
			bool dropped = false;
			LockTree();

			try 			{
				// The hosted method is removed before the catalog is checked, so a drop that later
				// fails with 397 has still removed it from the registry.
				Hosting.ClrHosting.ClrMethod trigger = IKKEMIBJKMOABLAABJIAMJEACPHHMHMPJCDL.Find(name);
				if (trigger != null)
				{
					IKKEMIBJKMOABLAABJIAMJEACPHHMHMPJCDL.RemoveMethod(name); 
				}

				if (triggerInfo == null) 				{
					IVistaDBClrTriggerCollection triggers = GetClrTriggers();
					// Without trigger info, a missing catalog entry raises error 397.
					if (!triggers.ContainsKey(name)) 					{
						throw new VistaDBException(397, name); 					}
					triggerInfo = triggers[name];
				}

				// The id passed as the parent comes from the trigger info, which must be the
				// engine's own implementation for this cast to succeed.
				DeleteObjects(Database.VdbObjects.CLRTrigger, 
					((Database.EFLANGJGDABNGJLEPNAIIHPHKPJOHGGNEOAG.GLEIJINECGGEBNIMEKHCABHGJINAPGDPEMBC)triggerInfo).IHIJFJGMNHGFBDILAMLFAEFOBNNLHGBHIKLD(), 
					name, 
					false);
				dropped = true; 			}
			catch (Exception error) 			{
				throw new VistaDBException(error, 396, name); 			}
			finally 			{
				UnlockTree(false); 				LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(!dropped, commit); 			}
		}

		internal Hosting.ClrHosting.ClrMethod GetClrTrigger(string name)
		{
			// Resolution is delegated with the hosted trigger registry and the CLRTrigger object
			// type.
			return IBCCGAKPFOBMFOGHNOGCNCAPPPNIOAIMBPNJ(name, 
				IKKEMIBJKMOABLAABJIAMJEACPHHMHMPJCDL, 
				Database.VdbObjects.CLRTrigger); 		}

		internal void OpenClrTrigger(string name)
		{
			try 			{
				Hosting.ClrHosting.ClrMethod trigger = GetClrTrigger(name);
				// Any failure, including one from the lookup or the trigger's own code, is wrapped
				// with code 388.
				trigger.Invoke(); 			}
			catch (Exception error) 			{
				throw new VistaDBException(error, 388, name); 			}
		}

		/// <summary>
		/// Stores a SQL stored procedure, using its compiled statement as the row's data.
		/// </summary>
		internal void AddStoredProcedure(VistaDB.Engine.Internal.IVistaDBObject procedure)
		{
			bool added = false;
			LockTree();

			try 			{
				// The name is checked with the CLR procedure validator before the insert.
				ValidateClrProcedureName(procedure.Name);
				InsertObject(false,
					Database.VdbObjects.StoredProcedure, 
					Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, 
					procedure.Name, 
					Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, 
					Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, 
					0L, 
					true, 
					null, 
					procedure.Description, 
					null, 
					procedure.GetCompiledStatement());
				// Runs after a successful insert with the result of
				// MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD(); a failure here still counts as a failed
				// add.
				BLEDJFMBODJOKECJMHKGAPPMNCOCJNGMCOHF.Update(MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD(), null);
				added = true; 			}
			catch (Exception error) 			{
				throw new VistaDBException(error, 401, procedure.Name); 			}
			finally 			{
				UnlockTree(false); 				LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(!added, added); 			}
		}

		/// <summary>
		/// Deletes the stored procedure row by name, runs the same update call as
		/// AddStoredProcedure, and wraps failures with code 387.
		/// </summary>
		internal void DropStoredProcedure(string name, bool commit)
		{
			bool dropped = false;
			LockTree();

			try 			{
				DeleteObjects(Database.VdbObjects.StoredProcedure, 
					Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, 
					name, 
					false);
				BLEDJFMBODJOKECJMHKGAPPMNCOCJNGMCOHF.Update(MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD(), null);
				dropped = true; 			}
			catch (Exception error) 			{
				throw new VistaDBException(error, 387, name); 			}
			finally 			{
				UnlockTree(false); 				LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(!dropped, commit); 			}
		}
	}
}
