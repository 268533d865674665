/*
 * Checks a database file header when it is activated, and keeps a stack of tables that can be
 * disposed together. On activation the header compares the stored key state with the database's
 * encryption settings. It then checks the file version against the engine version and raises the
 * database's upgrade flags when needed. Finally it either takes on a larger stored page size or
 * rebuilds its columns. An error handler responds to the first error 105 that wraps an
 * ArgumentOutOfRangeException: it swaps in a header rebuilt into a new column order and marks it
 * converted, which later activations treat as requiring an upgrade.
 */
using System;

using System.Collections;
using System.Reflection;
using System.Collections.Generic;


namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal partial class Database : DataStorage
    {

        /// <summary>
        /// Values are explicit and start at 1, so a zero value matches no member.
        /// </summary>
        internal enum VdbObjects
        {
            Table = 1,
            Index = 2,
            Column = 3,
            Constraint = 4,
            DefaultValue = 5,
            Identity = 6,
            Relationship = 7,
            Trigger = 8,
            Description = 9,
            View = 10,
            CLRProcedure = 11,
            Assembly = 12,
            CLRTrigger = 13,
            StoredProcedure = 14,
            UDF = 15
        }

        internal partial class DPHMNDFCKPPDOLGKEOFEDDDLBAFEIBIBCDCC : DNFCLLMIMCHABJINFMFCJGDPIDKOOCHBCIJA
        {
            /// <summary>
            /// Runs the external initializer before any instance exists, then builds
            /// DefaultDescription from the engine version parts 4.0 and the provider parts 4.0.14.
            /// </summary>
            static DPHMNDFCKPPDOLGKEOFEDDDLBAFEIBIBCDCC() {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                DefaultDescription = "VistaDB " + string.Format("{0}.{1}", "4", "0") + " (C) 2009 VistaDB Software, Inc. All rights reserved. Provider: " + string.Format("{0}.{1}.{2}", "4", "0", "14");
            }

            #region Overrides

            /// <summary>
            /// Returns true in two cases: the stored size exceeds the buffer length, in which case
            /// that size is first pushed to storage as the page size, or the rebuilt columns need
            /// more than the buffer. It returns false only after the buffer has been passed to
            /// HNBH... at offset 0.
            /// </summary>
            protected override bool OnActivateSchema() {
                
                Database database = (Database)INIKHDLHPLEIELOBJBPOCGHCGHIAAENFGHHB();

                // Both branches throw error 116 with the file name. This branch throws when the
                // database has a non-empty password. The other branch throws when storage rejects
                // the database's key.
                if (GetSchemaPosition().LPLBMAGPJNMNMKMHEJGMOLFEFJPMHDEDEKDJ())
                {
                    // A null password and an empty password both pass; only a length above zero is
                    // refused.
                    if (database.EncryptionKey.GetPassword() != null)
                        if (database.EncryptionKey.GetPassword().Length > 0)
                            throw new VistaDB.Diagnostic.VistaDBException(116, database.FileName);
                    database.DBLEOLFBCJIBDFADPLBNCABEEOAPGAKDHCEK();
                }
                else
                {
                    IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.OMMABILLBJEPHJKFPDHNGEDKOFFKBJDNAAED.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM storage = GetSchemaPosition();
                    if (!storage.ANGLIFCPBAPMNFJEMNAAGGKIDDDOBKLJDMEO(database.EncryptionKey.GetKey()))
                        throw new VistaDB.Diagnostic.VistaDBException(116, database.FileName);
                }

                // A zero version is rejected as corrupt before any comparison, so a zeroed header
                // is never treated as merely old.
                if (GetVersion() == 0)
                    throw new VistaDB.Diagnostic.VistaDBException(105, "Database file header reports invalid file version.  Database is corrupt.");

                // For example, a stored version 3 with an engine version 4 gives true.
                bool upgradeRequired = GetVersion() < FNCILPJEIDBAKEDKFAHGEFPBDLJMCKGHMJKN;
                
                // ORs in the converted flag, so a header rebuilt by the error handler forces an
                // upgrade even when the versions match.
                KCPOPMMPNCIELCEDDINJMGBAAPCOCHPIGNDH(ref upgradeRequired);

                if (upgradeRequired == true)
                {
                    // An upgrade proceeds only if the database allows it; otherwise error 50 is
                    // thrown.
                    if (database.PKEOOJFLGADBNNCJNBAADKCPNOPJOFHHOKKI == false)
                        throw new VistaDB.Diagnostic.VistaDBException(50);

                    // The newer-file check below runs only when no upgrade is needed, so an
                    // upgrade never reaches error 54.
                    database.EIDAPCEOBBPOFHDLEHHLOBOBPJALOOHGKLCH = true;
                    database.MBIMOJGEEKDMEONIMDAGLJLHIIEHEMDCNLMI = true;
                }
                else if (GetVersion() > FNCILPJEIDBAKEDKFAHGEFPBDLJMCKGHMJKN)
                    throw new VistaDB.Diagnostic.VistaDBException(54, "Engine version does not support this file version");

                HPMENMICMBDFNHJPDAFNJFBOFCIHLMAMBENJ();

                int byteCount = (FIDHIENIGDDPGAAFHICGICIPEHGAMJKGAAJG()).Length;
                // For example, a stored size of 8192 against a 4096-byte buffer sets the page size
                // and returns early, skipping the column rebuild.
                if (OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK() > byteCount)
                {
                    INIKHDLHPLEIELOBJBPOCGHCGHIAAENFGHHB().IGFDHHJEJMDCDHLGNOHMEGDGEPKIKBLIOIEO().SetPageSize(OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK());
                    return true;
                }

                // Adds one placeholder column for each counted column, with zero and null
                // arguments, before the size comparison.
                for (int i = 0, count = GetColumnCount(); i < count; i++)
                    AddSchemaColumn(0, 0, 0, true, true, true, true, null, false);

                if (this.GetMemoryApartment(null) <= byteCount)
                {
                    HNBHEJIIKOBOKMJLOEDLLCLGNAIHNJJIJGFB(FIDHIENIGDDPGAAFHICGICIPEHGAMJKGAAJG(), 0, null);
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Each registration gives the database a new random GUID.
            /// </summary>
            protected override void OnRegisterSchema(VistaDB.DDA.IVistaDBTableSchema e) {
                SetDatabaseGuid(System.Guid.NewGuid());
            }

            #endregion // Overrides

            #region Helpers

            /// <summary>
            /// True only when the stored version equals the engine version exactly.
            /// </summary>
            private bool KPCDKDOLLKGAPDIJNGDALCLOIFIFOJKMAIAE() {
                return (GetVersion() == FNCILPJEIDBAKEDKFAHGEFPBDLJMCKGHMJKN);
            }

            #endregion // Helpers

            #region Static

            /// <summary>
            /// The parameter is replaced at once by a new header built from the old one's values.
            /// Every read below therefore comes from the fresh instance, which is already marked
            /// converted.
            /// </summary>
            private static DPHMNDFCKPPDOLGKEOFEDDDLBAFEIBIBCDCC DFFGAPPJBJBBDODFEMFEKIIMKOJBCEAPBBOM(DPHMNDFCKPPDOLGKEOFEDDDLBAFEIBIBCDCC e) {
                e = new DPHMNDFCKPPDOLGKEOFEDDDLBAFEIBIBCDCC(e.INIKHDLHPLEIELOBJBPOCGHCGHIAAENFGHHB(), (EGMDGFLBGIDCGJENMOAMAJLCHCODAKCLAIND.HeaderId)e.CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG(), (NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI.Type)e.JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD(), e.OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK(), e.GetCulture());
                e.GAOCCJLKMGGGBJLEKHEMCNMAKLCDFIPCPIII(true);

                // Columns are captured by their recorded indices before removal, because
                // RemoveRange shifts the list. Three of them also take the column that follows.
                Row.Column pkeyRecord = e[e.HJCMDHOPAEOLHAENEPILPFAGPKJBCAOHPLKO];
                Row.Column pkeyNextRecord = e[e.HJCMDHOPAEOLHAENEPILPFAGPKJBCAOHPLKO + 1];
                Row.Column schemaRecord = e[e.JGLPNAGCHBKCIPNNPOBLKAMOMIGDDKFKDDHB];
                Row.Column secondaryRecord = e[e.IDJEOCDDKHELCILFENMLLAJMOLBAGEIHFKFP];
                Row.Column auxiliaryRecord = e[e.HDAGIOPAPCFAEIMEGLOMLCHCNICGLGNHCJOB];
                Row.Column auxiliaryNextRecord = e[e.HDAGIOPAPCFAEIMEGLOMLCHCNICGLGNHCJOB + 1];
                Row.Column indexRecord = e[e.GKJMBNMELNFKNOAFCDCDBICFIFLAGNDOJPJP];
                Row.Column indexNextRecord = e[e.GKJMBNMELNFKNOAFCDCDBICFIFLAGNDOJPJP + 1];
                Row.Column uniqueRecord = e[e.LMKNIPHONNBNMJKNMGHHPBINCIEBCEHKLHKC];

                // Drops every column from the BKL... index to the end; the captured columns
                // survive through the locals.
                e.RemoveRange(e.BKLAIAPLHDEGOGAEFAGLJDIFEBDDNCPLLBIE, (e.Count - e.BKLAIAPLHDEGOGAEFAGLJDIFEBDDNCPLLBIE));
                e.MOANOIHKNBCNGKHOOILIGHBCGGNLICKOHANF = -1;
                // OLIO... appends a column and returns its new index. Each "next" column is
                // appended right after its partner, so index + 1 still finds it.
                e.JGLPNAGCHBKCIPNNPOBLKAMOMIGDDKFKDDHB = e.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(schemaRecord);
                e.HJCMDHOPAEOLHAENEPILPFAGPKJBCAOHPLKO = e.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(pkeyRecord);
                e.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(pkeyNextRecord);
                e.IDJEOCDDKHELCILFENMLLAJMOLBAGEIHFKFP = e.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(secondaryRecord);
                e.HDAGIOPAPCFAEIMEGLOMLCHCNICGLGNHCJOB = e.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(auxiliaryRecord);
                e.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(auxiliaryNextRecord);
                e.GKJMBNMELNFKNOAFCDCDBICFIFLAGNDOJPJP = e.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(indexRecord);
                e.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(indexNextRecord);
                // A new zero-valued column goes between the index pair and the unique column,
                // which moves the unique column one slot later.
                e.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(new PIHHFMOILGLPFMBBBPAPFENCMKGMJDKFMEIE(0L));
                e.LMKNIPHONNBNMJKNMGHHPBINCIEBCEHKLHKC = e.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(uniqueRecord);
                // The end of the rebuilt list becomes the new boundary for any later strip.
                e.PBBEILMANPHCNMNCDOBABDFOODOKFLPHHDID = e.Count;

                return e;
            }

            #endregion // Static

            /// <summary>
            /// Records the current count as the point from which a rebuild strips columns.
            /// </summary>
            private void NPHBICJHICMAACGAGGGIEMEFOFODPCNGINDE() {
                BKLAIAPLHDEGOGAEFAGLJDIFEBDDNCPLLBIE = Count;
            }

            internal bool ODODIBEAKMPGAMMDKNDLOLHADPLOOJGKAEDJ() {
                return OAFGLKKECCFDKDHHAIJJKELMNPIJDJNJIOGF;
            }

            private void GAOCCJLKMGGGBJLEKHEMCNMAKLCDFIPCPIII(bool value) {
                OAFGLKKECCFDKDHHAIJJKELMNPIJDJNJIOGF = value;
            }

            /// <summary>
            /// Reports unhandled unless the error is engine error 105 with an inner
            /// ArgumentOutOfRangeException. The first such error replaces the header in storage
            /// with a rebuilt one and calls ADBK... with the id. A second one throws error 51, so a
            /// header is rebuilt at most once.
            /// </summary>
            private void MGJIMAKPJKKFIBEHNNLPGFEDJBPCHCFIFKBA(ulong id, Exception exception, ref bool handled) {
                VistaDB.Diagnostic.VistaDBException dbException = exception as VistaDB.Diagnostic.VistaDBException;
                handled = false;
                if (dbException == null)
                    return;

                if (dbException.ErrorId == 105 && exception.InnerException is ArgumentOutOfRangeException)
                {
                    if (!ODODIBEAKMPGAMMDKNDLOLHADPLOOJGKAEDJ())
                    {
                        ((DataStorage)INIKHDLHPLEIELOBJBPOCGHCGHIAAENFGHHB()).AOFCOMBEJNNOJLJCJEKOLAMLNACLOEMLFHDH(DFFGAPPJBJBBDODFEMFEKIIMKOJBCEAPBBOM(this));
                        ((DataStorage)INIKHDLHPLEIELOBJBPOCGHCGHIAAENFGHHB()).MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().ADBKADLCEELBLMKIFFOIAFIICGMJIOCCIMME(id);
                        handled = true;
                        return;
                    }
                    else
                        throw new VistaDB.Diagnostic.VistaDBException(51);
                }
            }

            /// <summary>
            /// Can only set the flag, never clear it.
            /// </summary>
            private void KCPOPMMPNCIELCEDDINJMGBAAPCOCHPIGNDH(ref bool upgrade) {
                upgrade = upgrade | ODODIBEAKMPGAMMDKNDLOLHADPLOOJGKAEDJ();
            }


        }

        /// <summary>
        /// Tables pushed here are owned by the stack: popping one disposes it, and Dispose disposes
        /// every table still held, then clears the stack.
        /// </summary>
        private class BNBDHEMLEADNHLNLOLCBICEFOMEJODFMADLF : Stack, IDisposable
        {

            private bool OLICBPGOKJLIPOOFLGEHDDPFEMFPFJGEOFGA = false;

            internal void EBHBIDLAFMLBHGENDBDANIHLEBAGLPNJONKH(Table record) {
                this.Push(record);
            }

            internal void BPKCPECCGDBOOHLLHDFBGLEFLINMGOMPOBPL() {
                // Stack.Pop throws InvalidOperationException when the stack is empty.
                Table record = (Table)this.Pop();
                record.Dispose();
            }

            #region IDisposable Members

            public void Dispose() {
                // The flag makes repeated Dispose calls do nothing.
                if (!OLICBPGOKJLIPOOFLGEHDDPFEMFPFJGEOFGA)
                {
                    OLICBPGOKJLIPOOFLGEHDDPFEMFPFJGEOFGA = true;
                    GC.SuppressFinalize(this);
                    foreach (Table item in this)
                    {
                        item.Dispose();
                    }
                    base.Clear();
                }
            }

            #endregion
        }

        private delegate bool PCGGPNBAEGEPBGEFHKFDBBABAIMPNEFIGEDN(Row p0,params object[] hints);


    }

}
