/*
 * Drops tables, replaces column and relationship catalog entries, registers CLR procedures,
 * triggers and assemblies, and resolves hosted CLR methods, caching each resolved method in a
 * ClrHosting store. Each of the three registration methods runs InsertObject between LockTree and
 * UnlockTree(false), then calls LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO with success flags in its
 * finally block. The remaining members override DataStorage hooks. Lock notifications pass through
 * only for row 0xffffffff, low-level lock slices are shifted down by 255, free-cluster calls are
 * bracketed by a paired enter and leave call, and Destroy releases cached members before
 * base.Destroy. DPLDGJNIEKBCLBBELEELIJBLMLPIOBIAAOFC builds a Table.TableSchema from catalog rows
 * while holding the tree lock.
 */
namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    using System;
    using VistaDB;
    using VistaDB.DDA;
    using VistaDB.Diagnostic;

    internal partial class Database : DataStorage
    {
        /// <summary>
        /// Drops the table named ID through the slice-based overload. Error 122 is raised when
        /// PJNFIMONDCJCEOBJOPKILOMNHGEEIANFJOPE.FindTable returns an entry for ID. A name that
        /// LookupTable cannot resolve is ignored without error. When dropOriginal is set, a
        /// companion tombstone table is dropped first.
        /// </summary>
        void JHMFOBDBFHOMBADCBNPFMMKDNBNBCEGNGNLD(string ID, bool Factor, bool HB, bool checkInUse, bool dropOriginal)
        {
            if (PJNFIMONDCJCEOBJOPKILOMNHGEEIANFJOPE.FindTable(ID) != null)
                throw new VistaDBException(122, ID);
            try
            {
                string DatabaseName;

                Table.TableType TableType;

                // HB goes to LookupTable as its last argument. The returned slice locates the
                // table's storage, and TableType decides below whether dropOriginal is allowed.
                ulong StorageSlice = LookupTable(ID, out DatabaseName, out TableType, HB);

                // The Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ sentinel means no catalog entry, so
                // dropping a table that does not exist returns quietly.
                if (StorageSlice == Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ)
                    return;

                // This check runs only when the caller asks for it. Error 144 is raised when
                // OCHNBAFHNNBCBNLKIAPJDONNLFHGMFJKLMEE reports true for ID.
                if (checkInUse)
                    if (OCHNBAFHNNBCBNLKIAPJDONNLFHGMFJKLMEE(ID))
                        throw new VistaDBException(144);

                if (dropOriginal)
                {
                    // Only Default tables may have their companion dropped; any other type raises
                    // 209 before anything is deleted.
                    if (TableType != Table.TableType.Default)
                        throw new VistaDBException(209, ID);

                    string OID = DataStorage.NJPLNEDIHKFBGPEAOKBEIIAFAJFPKGECGGFD.EBAIAMKCLOCBDAHHFMOALIOLOFEEPNDCCEMC + ID;

                    // This lookup overwrites DatabaseName and TableType. The final drop still uses
                    // StorageSlice from the first lookup, so that value must not be reassigned
                    // here. The companion is dropped only when its entry exists and is typed
                    // Tombstone, and its third argument is always false rather than Factor.
                    ulong OStorageSlice = LookupTable(DataStorage.NJPLNEDIHKFBGPEAOKBEIIAFAJFPKGECGGFD.EBAIAMKCLOCBDAHHFMOALIOLOFEEPNDCCEMC + ID, out DatabaseName, out TableType, false);

                    if (TableType == Table.TableType.Tombstone)
                        if (OStorageSlice != Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ)
                            JHMFOBDBFHOMBADCBNPFMMKDNBNBCEGNGNLD(OID, OStorageSlice, false);
                }

                // The main table is dropped after its companion, with the caller's Factor.
                JHMFOBDBFHOMBADCBNPFMMKDNBNBCEGNGNLD(ID, StorageSlice, Factor);
            }
            catch (VistaDBException vstDBException)
            {
                // Error 126 triggers a DeleteObjects call that removes Table catalog entries
                // matching ID with the sentinel parent slice. The exception is then rethrown, so
                // the caller still sees the failure.
                if (vstDBException.ErrorId == 126)
                    DeleteObjects(VdbObjects.Table, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, ID, Factor);

                throw vstDBException;
            }

        }

        /// <summary>
        /// Replaces a column's catalog record in one ReplaceObject call. The old record is
        /// identified by the old name, RowIndex, caption and description. Kind is computed once
        /// from the new attributes and is written into both the old and the new record.
        /// </summary>
        void HFJKJHCHLEMNFADGKPLPHHMOONGBCKAOLGFK(IVistaDBColumnAttributes oldColumnAttributes, IVistaDBColumnAttributes newColumnAttributes, ulong StorageSlice, bool DDLTransaction)
        {
            ulong Kind = GetTypeSignature(newColumnAttributes);

            ReplaceObject(DDLTransaction, VdbObjects.Column, StorageSlice, oldColumnAttributes.Name, (ulong)oldColumnAttributes.RowIndex, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, (long)Kind, true, oldColumnAttributes.Caption, oldColumnAttributes.Description, null, null, VdbObjects.Column, StorageSlice, newColumnAttributes.Name, (ulong)newColumnAttributes.RowIndex, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, (long)Kind, true, newColumnAttributes.Caption, newColumnAttributes.Description, null, null);
        }

        /// <summary>
        /// Returns true only when ID is a key of the collection returned by
        /// MEDJHFGBEICGBPKFBNDHOGHIGEJECIEKIJGM, cast to GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.
        /// </summary>
        bool EODADMFOKEEOGMFCPMNFIEGCEEFAJFCDLOLI(DataStorage database, string ID)
        {
            var events = (GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO)MEDJHFGBEICGBPKFBNDHOGHIGEJECIEKIJGM();

            return events.ContainsKey(ID);
        }

        void HBCNGKMIFPDPKJAPMMDMHOKFIJCDOGAEMCDA(GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA oldRelation, GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA newRelation, bool DDLTransaction)
        {
            // Old and new relationship records use the same field layout: the OMLCJ value as
            // parent slice, name, zero, the BHBB and IHKL values, the foreign key and the
            // description. This lets ReplaceObject match the old row and write the new one.
            ReplaceObject(DDLTransaction, VdbObjects.Relationship, oldRelation.OMLCJAANDOMCJIKIMOPGGKPPILNDGCPCFLCC(), oldRelation.Name, 0, oldRelation.BHBBPMJLNIEAKGMEJDEAIDJMINLBEDNEPIBC(), oldRelation.IHKLCIPOGKEJDNLICOALFFOMJEEEPEADAAMN(), true, ((IVistaDBRelationshipInformation)oldRelation).ForeignKey, oldRelation.Description, null, null, VdbObjects.Relationship, newRelation.OMLCJAANDOMCJIKIMOPGGKPPILNDGCPCFLCC(), newRelation.Name, 0, newRelation.BHBBPMJLNIEAKGMEJDEAIDJMINLBEDNEPIBC(), newRelation.IHKLCIPOGKEJDNLICOALFFOMJEEEPEADAAMN(), true, ((IVistaDBRelationshipInformation)newRelation).ForeignKey, newRelation.Description, null, null);
        }

        /// <summary>
        /// Registers a CLR procedure with no parent slice. The combined Assembly and Method name,
        /// Class and the UTF-16 bytes of Namespace are stored in the catalog record.
        /// </summary>
        void PHLAEGBPPBIAELBEBBMPPKHNAIJCNAOFCPEK(string ID, string Assembly, string Namespace, string Class, string Method)
        {
            bool Success = false;

            LockTree();

            try
            {
                InsertObject(false, VdbObjects.CLRProcedure, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, ID, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, 0, true, ClrProcedureCollection.ClrProcedureInformation.CombineHostedName(Assembly, Method), Class, System.Text.Encoding.Unicode.GetBytes(Namespace), null);

                Success = true;
            }
            catch (Exception ex)
            {
                // Any failure, including an existing VistaDBException, is wrapped as error 386.
                // The finally block still runs UnlockTree and
                // LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO.
                throw new VistaDBException(ex, 386, ID);
            }
            finally
            {
                UnlockTree(false);
                // Receives (true, false) on failure and (false, true) on success, after the tree
                // lock has already been released.
                LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(!Success, Success);
            }
        }

        /// <summary>
        /// Returns the cached method for the given name, or loads it from the catalog and caches it
        /// in Store. Any Type other than CLRProcedure or CLRTrigger leaves both names null and
        /// falls through to error 383. Passing VdbObjects.Assembly, for example, raises 383.
        /// </summary>
        Hosting.ClrHosting.ClrMethod IBCCGAKPFOBMFOGHNOGCNCAPPPNIOAIMBPNJ(string WhatOfThisDatabse, Hosting.ClrHosting Store, VdbObjects Type)
        {
            Hosting.ClrHosting.ClrMethod Existence = Store.Find(WhatOfThisDatabse);

            if (Existence != null)
                return Existence;

            string AssemblyName = null;
            string ClassName = null;

            switch (Type)
            {
                case VdbObjects.CLRProcedure:
                    {
                        // A missing procedure registration raises 383, and a missing trigger
                        // registration raises 397.
                        ClrProcedureCollection Procedures = GetClrProcedures();

                        ClrProcedureCollection.ClrProcedureInformation RegProcedure = (ClrProcedureCollection.ClrProcedureInformation)Procedures[WhatOfThisDatabse];

                        if (RegProcedure == null)
                            throw new VistaDBException(383, WhatOfThisDatabse);

                        AssemblyName = RegProcedure.AssemblyName;
                        ClassName = RegProcedure.FullHostedName;

                        break;
                    }

                case VdbObjects.CLRTrigger:
                    {
                        EFLANGJGDABNGJLEPNAIIHPHKPJOHGGNEOAG Triggers = GetClrTriggers();

                        EFLANGJGDABNGJLEPNAIIHPHKPJOHGGNEOAG.GLEIJINECGGEBNIMEKHCABHGJINAPGDPEMBC Trigger = (EFLANGJGDABNGJLEPNAIIHPHKPJOHGGNEOAG.GLEIJINECGGEBNIMEKHCABHGJINAPGDPEMBC)Triggers[WhatOfThisDatabse];

                        if (Trigger == null)
                            throw new VistaDBException(397, WhatOfThisDatabse);

                        AssemblyName = Trigger.AIPNNLIFPAFGCODMMAFDPPDDDOLIJLNAPGFF();
                        ClassName = Trigger.JHKGPFHMCPKEKACEPIFNJEEEIGGENAEDBCIA();

                        break;
                    }
            }

            // This guards registrations whose stored assembly or class name is null, using the
            // same error code that the missing-registration case uses.
            if ((AssemblyName == null) || (ClassName == null))
                throw new VistaDBException((Type == VdbObjects.CLRTrigger) ? 397 : 383, WhatOfThisDatabse);

            // The true argument is passed to GetAssemblies as NotAllowNullReturn. The indexer
            // result may still be null when no assembly has that name.
            FABBKIKHAANOAALCPNOLHHMNNOKKBIAOEDMP.JHCJPLIDNCNHMLOOKHBBBFLKBOHPLJPBCNGP HostedAssembly = FCCIEGJGCDKLDNOMBMBEPBBBNDCAAICJNFAD(AssemblyName, true);

            if (HostedAssembly == null)
            {
                // When the hosted assembly is missing, the stale registration is removed unless
                // IsReadOnly returns true. The error is raised either
                // way.
                if (!IsReadOnly())
                    DeleteObjects(Type, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, WhatOfThisDatabse, true);

                throw new VistaDBException((Type == VdbObjects.CLRTrigger) ? 397 : 383, WhatOfThisDatabse);
            }

            // The method is built from the hosted class name and the assembly's HOIH value. It is
            // then added to Store, so the next call returns early from Find.
            Existence = Hosting.ClrHosting.CreateMethod(ClassName, HostedAssembly.HOIHDCFNBPIDADINCALJEPOLLPHAJMNJEHNN());

            Store.AddMethod(WhatOfThisDatabse, Existence);

            return Existence;
        }

        /// <summary>
        /// Stores an assembly's raw bytes in the catalog along with its runtime string and a
        /// combined name, filename and full-filename value. Failures are wrapped as error 391.
        /// </summary>
        void HPAFGMBLNJDIMAFPCGBAJOBPCICPGAHDJCHJ(string ID, byte[] Data, string CLRAssemblyName, string CLRAssemblyFilename, string CLRAssemblyFullFilename, string CLRAssemblyRuntime)
        {
            LockTree();

            bool Success = false;

            try
            {
                InsertObject(false, VdbObjects.Assembly, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, ID, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, 0, true, FABBKIKHAANOAALCPNOLHHMNNOKKBIAOEDMP.JHCJPLIDNCNHMLOOKHBBBFLKBOHPLJPBCNGP.CKMIMKBLADNNICNEEDGJJBIBDBGFOKPCFDIN(CLRAssemblyName, CLRAssemblyFilename, CLRAssemblyFullFilename), CLRAssemblyRuntime, null, Data);

                Success = true;
            }
            catch (Exception ex)
            {
                throw new VistaDBException(ex, 391, ID);
            }
            finally
            {
                UnlockTree(false);
                // Unlike the procedure and trigger registrations, the second argument here is
                // always true, even when the insert failed.
                LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(!Success, true);
            }
        }

        /// <summary>
        /// Looks up an assembly by name in the collection from GetAssemblies and casts it to the
        /// hosted-assembly type. The result can be null for an unknown name.
        /// </summary>
        FABBKIKHAANOAALCPNOLHHMNNOKKBIAOEDMP.JHCJPLIDNCNHMLOOKHBBBFLKBOHPLJPBCNGP FCCIEGJGCDKLDNOMBMBEPBBBNDCAAICJNFAD(string Name, bool NotAllowNullReturn)
        {
            IVistaDBAssemblyCollection Assemblies = GetAssemblies(NotAllowNullReturn);

            return (FABBKIKHAANOAALCPNOLHHMNNOKKBIAOEDMP.JHCJPLIDNCNHMLOOKHBBBFLKBOHPLJPBCNGP)Assemblies[Name];
        }

        void JDJHMJAKOIFPJJCMHJGIAMBGBFGLCFCDNNBM(string ID, string CLRAssemblyName, string CLRAssemblyClass, string TableName, TriggerAction TriggerAction, string CLRHostedName, string CLRAssemblyMethod)
        {
            bool success = false;

            LockTree();

            try
            {
                string ProgramTable;

                Table.TableType TableType;

                // The table's storage slice is resolved under the tree lock. The trigger record is
                // then inserted under that slice, so the trigger belongs to that table.
                ulong StorageSlice = LookupTable(TableName, out ProgramTable, out TableType, true);

                // TriggerAction is stored as an int in the numeric field. The assembly class name
                // is stored as UTF-16 bytes, as the procedure namespace is.
                InsertObject(false, VdbObjects.CLRTrigger, StorageSlice, ID, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ, (int)TriggerAction, true, ClrProcedureCollection.ClrProcedureInformation.CombineHostedName(CLRAssemblyName, CLRAssemblyMethod), CLRHostedName, System.Text.Encoding.Unicode.GetBytes(CLRAssemblyClass), null);

                success = true;
            }
            catch (Exception ex)
            {
                // Trigger registration failures are wrapped as 386, the same code that procedure
                // registration uses.
                throw new VistaDBException(ex, 386, ID);
            }
            finally
            {
                UnlockTree(false);
                LJEAHEMFNMMHPGGKAEPLDEPEKHPGCABCOGKO(!success, success);
            }
        }

        internal char PBNGMMECGFIDGMICCHFLKFBNAEKLKAAHHGLK()
        {
            return CNEHNHFONLKENOPIEMGPCBDGBGGJDOPMEIHK;
        }

        protected override bool OnNotifyChangedEnvironment(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN.Settings type, object message)
        {
            return PJNFIMONDCJCEOBJOPKILOMNHGEEIANFJOPE.ApplySetting(type, message);
        }

        /// <summary>
        /// Only the whole-storage lock, row 0xffffffff, reaches the base class; all other rows are
        /// ignored here. After a cancelled lock, the IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO cache is
        /// cleared unless FPINJHKHJPHJNKALOFIAIGLDFNKFPIHCKPFK is set, which OnCreateStorage does
        /// during creation.
        /// </summary>
        protected override void OnLockRow(uint row, bool locked, ref bool canceled)
        {
            if (row == 0xffffffff)
            {
                base.OnLockRow(row, locked, ref canceled);

                if (canceled && !FPINJHKHJPHJNKALOFIAIGLDFNKFPIHCKPFK)
                    IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO().ClearCache();
            }
        }

        protected override void OnUnlockRow(uint row, bool normal, bool transaction)
        {
            if (row == 0xffffffff)
                base.OnUnlockRow(row, normal, transaction);
        }

        protected override void OnLowLevelLockRow(uint headerSlice)
        {
            // Shifts the slice down by 255 before forwarding; for example, 300 becomes 45. Because
            // the value is unsigned, inputs below 255 wrap around.
            base.OnLowLevelLockRow(headerSlice - 255);
        }

        protected override void OnLowLevelUnlockRow(uint headerSlice)
        {
            base.OnLowLevelUnlockRow(headerSlice - 255);
        }

        internal override int IDIGJIKNIEDCJIPPLEODGJBOHKJOKHLBGNLD(int calculatedTotalRows)
        {
            return DLMAFEONLPHDEMMOBFJOJDIFLIPDAGEMMFPB(calculatedTotalRows);
        }

        protected override JKNLFDBMMIEJGNCAFOCOAGIOEPEIHNIGFPJD DoCreateHeaderInstance(int fieldCount, System.Globalization.CultureInfo cultureInfo, BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA encryptionKey)
        {
            // The type map is rebuilt with the requested culture before the header is created.
            // OnActivateHeader rebuilds it later from GetCulture().
            ENNIJDCGHCEFJCMAFAFLDNGELOIFHHFAGONK = new VistaDB.Engine.Core.DataTypeMap(cultureInfo);

            return DPHMNDFCKPPDOLGKEOFEDDDLBAFEIBIBCDCC.Create(this, fieldCount, cultureInfo);
        }

        protected override void OnActivateHeader(ulong headerSlice)
        {
            base.OnActivateHeader(headerSlice);

            ENNIJDCGHCEFJCMAFAFLDNGELOIFHHFAGONK = new VistaDB.Engine.Core.DataTypeMap(GetCulture());
        }

        protected override void OnCreateHeader(ulong headerSlice)
        {
            // The schema position comes from EncryptionKey.GetKey() when
            // PONLMHHLDDMNLHHDMHDFGKAKOLDKFEDCIFCK returns a value, and from a fixed constant
            // otherwise. It must be set before base.OnCreateHeader runs.
            if (PONLMHHLDDMNLHHDMHDFGKAKOLDKFEDCIFCK() == null)
                MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().SetSchemaPosition(IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.OMMABILLBJEPHJKFPDHNGEDKOFFKBJDNAAED.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM.GGBGDHGMPIDFCBOMIJJGIFMGOBJFLDEBJMMG);
            else
                MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().SetSchemaPosition(EncryptionKey.GetKey());

            base.OnCreateHeader(headerSlice);
        }
        protected override void OnDeclareNewStorage(object storageInterface)
        {
            // The supplied storageInterface is ignored, and the
            // CBDABBDGMGPOKBODMJKPHHONDGKADGOCHLMO result is declared instead.
            base.OnDeclareNewStorage(CBDABBDGMGPOKBODMJKPHHONDGKADGOCHLMO());
        }
        protected override void OnCreateStorage(VistaDB.IO.StorageFile.AccessOptions storageInterface, ulong diskPageSize)
        {
            // While this flag is set, a cancelled whole-storage lock in OnLockRow does not clear
            // the cache.
            FPINJHKHJPHJNKALOFIAIGLDFNKFPIHCKPFK = true;

            base.OnCreateStorage(storageInterface, diskPageSize);

            FPINJHKHJPHJNKALOFIAIGLDFNKFPIHCKPFK = false;
        }

        protected override void OnOpenStorage(VistaDB.IO.StorageFile.AccessOptions storageInterface, ulong diskPageSize)
        {
            // The cached object is disposed before the open. It is disposed again if the
            // OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK value changed during base.OnOpenStorage.
            CBDABBDGMGPOKBODMJKPHHONDGKADGOCHLMO().Dispose();

            int oldCurrentUserVersion = OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK();

            base.OnOpenStorage(storageInterface, diskPageSize);

            if (OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK() != oldCurrentUserVersion)
                CBDABBDGMGPOKBODMJKPHHONDGKADGOCHLMO().Dispose();
        }

        protected override void Destroy()
        {
            // Each cached member is cleared or disposed only if present, then set to null, so a
            // second Destroy skips them. base.Destroy runs last.
            OGHIHLLFLGPFJDFDNGPCFINHLGDCCLGMODOP();

            ENNIJDCGHCEFJCMAFAFLDNGELOIFHHFAGONK = null;

            if (CKLMEEHLEFJFEKHGFFCIECJOGPJMLGMDCDHH != null)
                CKLMEEHLEFJFEKHGFFCIECJOGPJMLGMDCDHH.ClearAll();

            CKLMEEHLEFJFEKHGFFCIECJOGPJMLGMDCDHH = null;

            if (KPPPAEEKIOKHOHMEHJIKHBGOFGDIGONOEGKK != null)
                KPPPAEEKIOKHOHMEHJIKHBGOFGDIGONOEGKK.Clear();

            KPPPAEEKIOKHOHMEHJIKHBGOFGDIGONOEGKK = null;

            if (PABJKNEKHJIBBLLFDKFCLIHLFFACOGFBLPCL != null)
                ((IDisposable)PABJKNEKHJIBBLLFDKFCLIHLFFACOGFBLPCL).Dispose();

            PABJKNEKHJIBBLLFDKFCLIHLFFACOGFBLPCL = null;

            if (ILAOLGAGLFHKBOCMMLEFICGNGMIFBGKFKKMN != null)
                ILAOLGAGLFHKBOCMMLEFICGNGMIFBGKFKKMN.Dispose();

            ILAOLGAGLFHKBOCMMLEFICGNGMIFBGKFKKMN = null;

            if (PJNFIMONDCJCEOBJOPKILOMNHGEEIANFJOPE != null)
                PJNFIMONDCJCEOBJOPKILOMNHGEEIANFJOPE.Clear();

            PJNFIMONDCJCEOBJOPKILOMNHGEEIANFJOPE = null;

            base.Destroy();
        }

        protected override ulong OnGetFreeCluster(int canTreatFreeSlicesAsBusy)
        {
            // The enter call comes before the try and the leave call sits in finally. The leave
            // call therefore runs even when the base call throws.
            EIGACLKAHPNPFPCJJFKBNODKMCMBBLMPCDAL();

            try
            {
                return base.OnGetFreeCluster(canTreatFreeSlicesAsBusy);
            }
            finally
            {
                AECHPLKNHCBALHFNHHCMGOFFBEIMNLMBAKAK();
            }
        }

        protected override void OnSetFreeCluster(ulong slice, int status)
        {
            EIGACLKAHPNPFPCJJFKBNODKMCMBBLMPCDAL();

            try
            {
                base.OnSetFreeCluster(slice, status);
            }
            finally
            {
                AECHPLKNHCBALHFNHHCMGOFFBEIMNLMBAKAK();
            }
        }

        /// <summary>
        /// Builds a table schema from catalog rows. A null ID returns the
        /// CBDABBDGMGPOKBODMJKPHHONDGKADGOCHLMO object, and an unknown table returns null. The tree
        /// is locked throughout and released with UnlockTree(true).
        /// </summary>
        internal Table.TableSchema DPLDGJNIEKBCLBBELEELIJBLMLPIOBIAAOFC(string ID, bool unchecked_)
        {
            if (ID == null)
                return (Table.TableSchema)CBDABBDGMGPOKBODMJKPHHONDGKADGOCHLMO();

            LockTree();

            try
            {
                string DatabaseName;

                Table.TableType TableType;

                ulong StorageSlice = LookupTable(ID, out DatabaseName, out TableType, true);

                if (StorageSlice == Row.HJCMKICCOLDDPMFDOECECNOKPBINEGAGKHCJ)
                    return null;

                Table.TableSchema Result = new Table.TableSchema(ID, TableType, DatabaseName, StorageSlice, this);

                Row StorageType = MNAHIHNNCPDOMOIECHPFJEPCDKPMCAMDFOED(StorageSlice, LEJCEGIAIHNIMHEKHIEHHPFPBOGNJBIJOAAO());

                // Each column of the catalog row becomes a schema column. The EIHL call then runs
                // after all columns are added and before indexes and the other parts are loaded.
                foreach (Row.Column MetaFile in StorageType)
                    Result.AIKADMGHONLGJFAPIAIINCOIBAFKIFLJJAJD(MetaFile.JGGFEGCMAKKKGNJKPPPJEDFHJDIDMFMAHPBH(false));

                Result.EIHLFHEDMJCACGAEGKKOLAKDNFFJAEJEILEN();

                DFKPBBLOLOADHIIBEPBOLILHNEOKGOGMFKGP(StorageSlice, ((IVistaDBTableSchema)Result).Indexes);

                GAEDPKLGFKBCLMJJMIGMGJINCKGGHBJBDKJP(StorageSlice, Result.IAJEPFLICPGADDONFKHNJDKOJBHFHDPOELOJ(), ID);
                AIJOAAEPMJKONFEJEBHDPBCAFDAPFLOGLBJO(StorageSlice, Result.EHMHHGHKANDIFPIKNEAINMOMEOJDILPEKNIJ());
                JKOJHHOOMAKINNJMEAOPGHKPELOCJBGCNDKC(StorageSlice, Result.MOBIINCHPGOBOFHJOLGMJDIPONMHDLMPJKGO());
                LoadTriggers(StorageSlice, Result.BPBIABBGCMKEFIEDLJGDGIJCBLCABNKDGDKB(), ID);

                // When unchecked_ is set, slice 0 is passed instead of the table's slice when
                // loading relationships.
                LoadRelationships(unchecked_ ? 0 : StorageSlice, Result.NINBMBDNGAHIEMPFJDMJPJLFBENFHFPMHHHO());

                return Result;
            }
            finally
            {
                UnlockTree(true);
            }
        }

        /// <summary>
        /// Returns true as soon as any index loaded for the table is marked Primary, and false when
        /// none is.
        /// </summary>
        internal bool IKJMKLOEMILAHNGKOAKBCOPOFJCPAMKJHNLG(string DatabaseName)
        {
            string TableName;

            Table.TableType TableType;

            ulong StorageSlice = LookupTable(DatabaseName, out TableName, out TableType, true);

            IVistaDBIndexCollection Result = new Table.TableSchema.OHPDDCJAPLPNFGLJMLMMAOCFPDDFGDDFJFCM();

            DFKPBBLOLOADHIIBEPBOLILHNEOKGOGMFKGP(StorageSlice, Result);

            foreach (IVistaDBIndexInformation Index in Result)
                if (Index.Primary)
                    return true;

            return false;
        }

        /// <summary>
        /// Copies schema parts onto the table in a fixed order: indexes, then column rules on its
        /// storage, then relationships, then identities and defaults.
        /// </summary>
        internal void CBMFEHBCGIJHDLNNOAPBHBKBGPKDEFFDJAAJ(Table Entity, IVistaDBTableSchema schemaTable)
        {
            AddIndexesFromSchema(Entity, schemaTable);
            AddColumnRulesFromSchema(Entity.GetStorage(), schemaTable);
            AddTableRelationshipsFromSchema(Entity, schemaTable);
            AddIdentitiesAndDefaults(Entity, schemaTable);
        }
    }
}
