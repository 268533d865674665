/*
 * Defines a database header that is stored as one row of typed columns, plus equality rules for
 * the relationship entries of a nested collection. The header constructor appends fixed columns in
 * a set order and keeps the index each append returns; the getters and setters then read and write
 * those positions. Some values span two long columns, and one long packs two 32-bit counters.
 * After the fixed part, OnCreateSchema writes nine descriptor columns for each table column, and
 * OnAllocateDefaultRow reads them back in the same order to rebuild a row.
 */
namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI {
    internal partial class Database : DataStorage {
        internal partial class GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO : LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HBDLEHMEKJOLODCNEBEIBIIFCKNIHJFGNKKA<string, VistaDB.DDA.IVistaDBRelationshipInformation>, VistaDB.DDA.IVistaDBKeyedCollection<string, VistaDB.DDA.IVistaDBRelationshipInformation>, VistaDB.DDA.IVistaDBRelationshipCollection, System.Collections.Generic.ICollection<VistaDB.DDA.IVistaDBRelationshipInformation>, System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<VistaDB.DDA.IVistaDBRelationshipInformation> {
            internal partial class LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA : Database.DatabaseObject, VistaDB.DDA.IVistaDBRelationshipInformation, VistaDB.DDA.IVistaDBDatabaseObject {
                /// <summary>
                /// The delete rule sits in bits 8 to 11 of the packed field: for 0x0300, shifting
                /// right by 8 and masking with 15 gives 3, which is cast to the enum.
                /// </summary>
                VistaDB.DDA.VistaDBReferentialIntegrity VistaDB.DDA.IVistaDBRelationshipInformation.DeleteIntegrity { get {
                    return (VistaDB.DDA.VistaDBReferentialIntegrity)(IHLLFNPCOHACNCDELMONHMOMANPMOIHEFLJK >> 8 & 15);
                } }
                /// <summary>
                /// Because &amp;&amp; short-circuits, the casts only run after base.Equals has
                /// returned true. The name is compared with string.Compare's default rules, which
                /// are culture-sensitive and case-sensitive.
                /// </summary>
                public override bool Equals(object obj) {
                    return base.Equals(obj) && IHLLFNPCOHACNCDELMONHMOMANPMOIHEFLJK == ((Database.GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA)obj).IHLLFNPCOHACNCDELMONHMOMANPMOIHEFLJK && BFDNHEIBIDGBJCLHKOKKJHMMBBHEGKIDIODH == ((Database.GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA)obj).BFDNHEIBIDGBJCLHKOKKJHMMBBHEGKIDIODH && HPAFLEENAJPMJFPHJKPMLOJJNIDHFAOECNAH == ((Database.GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA)obj).HPAFLEENAJPMJFPHJKPMLOJJNIDHFAOECNAH && string.Compare(JJIFBDBJKEMPMAJGCILJMPOMLLNOOJLIFFKH, ((Database.GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO.LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA)obj).JJIFBDBJKEMPMAJGCILJMPOMLLNOOJLIFFKH) == 0;
                }
                /// <summary>
                /// Objects that are equal must already pass base.Equals, so reusing the base hash
                /// stays consistent with this stricter Equals.
                /// </summary>
                public override int GetHashCode() {
                    return base.GetHashCode();
                }
            }
        }
        internal partial class DPHMNDFCKPPDOLGKEOFEDDDLBAFEIBIBCDCC : DataStorage.DNFCLLMIMCHABJINFMFCJGDPIDKOOCHBCIJA {
            private const short HeaderRevision = 10;
            /// <summary>
            /// Written into the signature column when the header is built, and compared by
            /// HasValidSignature.
            /// </summary>
            private const int SignatureValue = 1945218526;
            /// <summary>
            /// Initial text of the 120-character description column, which uses code page 1252.
            /// </summary>
            internal static readonly string DefaultDescription;
            /// <summary>
            /// These indexes are the return values of OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC as each
            /// fixed column is appended. The schema position and the GUID each span two adjacent
            /// long columns, so index + 1 is also read and written.
            /// </summary>
            private int versionIndex;
            private int columnCountIndex;
            private int schemaPositionIndex;
            private int sequenceIndex;
            private int guidIndex;
            /// <summary>
            /// Cache for GetDatabaseGuid; Guid.Empty means it has not been loaded yet.
            /// </summary>
            private System.Guid databaseGuid;
            private int transactionIndex;
            /// <summary>
            /// Id of the transaction open in this instance, held in memory only; it is 0 when none
            /// is open.
            /// </summary>
            private uint currentTransactionId;
            /// <summary>
            /// Index of the first schema descriptor column, which comes after all the fixed header
            /// columns.
            /// </summary>
            private int firstSchemaColumnIndex;
            private int signatureIndex;
            private int reservedIndex;
            private bool reservedFlag;
            /// <summary>
            /// Builds the header with the DATABASE_HEADER id and the Unique type, so callers only
            /// supply the database, page size and culture.
            /// </summary>
            internal static Database.DPHMNDFCKPPDOLGKEOFEDDDLBAFEIBIBCDCC Create(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA database, int pageSize, System.Globalization.CultureInfo culture) {
                return new Database.DPHMNDFCKPPDOLGKEOFEDDDLBAFEIBIBCDCC(database, EGMDGFLBGIDCGJENMOAMAJLCHCODAKCLAIND.HeaderId.DATABASE_HEADER, NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI.Type.Unique, pageSize, culture);
            }
            protected DPHMNDFCKPPDOLGKEOFEDDDLBAFEIBIBCDCC(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA database, EGMDGFLBGIDCGJENMOAMAJLCHCODAKCLAIND.HeaderId headerId, NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI.Type type, int pageSize, System.Globalization.CultureInfo culture) : base(database, headerId, type, pageSize, culture) {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                // Clearing the cache before any column exists makes the first GetDatabaseGuid call
                // read the stored columns.
                databaseGuid = System.Guid.Empty;
                NPHBICJHICMAACGAGGGIEMEFOFODPCNGINDE();
                OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(new IEDLKOOOIKPBNJMCPGCEAPKKMENFNMLHOHMK((short)0));
                // This long and the one appended next hold the two parts of the schema position.
                schemaPositionIndex = OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(new PIHHFMOILGLPFMBBBPAPFENCMKGMJDKFMEIE(0L));
                OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(new PIHHFMOILGLPFMBBBPAPFENCMKGMJDKFMEIE(0L));
                versionIndex = OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(new IEDLKOOOIKPBNJMCPGCEAPKKMENFNMLHOHMK((short)FNCILPJEIDBAKEDKFAHGEFPBDLJMCKGHMJKN));
                columnCountIndex = OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(new IEDLKOOOIKPBNJMCPGCEAPKKMENFNMLHOHMK((short)0));
                sequenceIndex = OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(new PIHHFMOILGLPFMBBBPAPFENCMKGMJDKFMEIE(0L));
                OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(new CJCPGFKDDJHMJNEFCDADIIFLCOEMDBMOOIBJ(DefaultDescription, 120, 1252, System.Globalization.CultureInfo.InvariantCulture, false));
                // The GUID's 16 bytes are split across this long and the next.
                guidIndex = OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(new PIHHFMOILGLPFMBBBPAPFENCMKGMJDKFMEIE(0L));
                OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(new PIHHFMOILGLPFMBBBPAPFENCMKGMJDKFMEIE(0L));
                signatureIndex = OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(new OIJKJONIKLIMHBEBHDIHFHOFKPBIFOCFNADO(SignatureValue));
                // Low 32 bits hold the last transaction id and high 32 bits the active transaction
                // count, both starting at zero.
                transactionIndex = OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(new PIHHFMOILGLPFMBBBPAPFENCMKGMJDKFMEIE(0L));
                // Taken after every fixed column has been appended, so schema descriptors appended
                // later start exactly here.
                firstSchemaColumnIndex = Count;
            }
            [System.Runtime.CompilerServices.SpecialName]
            internal ushort GetVersion() {
                // The short is cast to ushort so negative stored values read as large versions: -1
                // comes back as 65535.
                return (ushort)(short)base[versionIndex].Value;
            }
            [System.Runtime.CompilerServices.SpecialName]
            internal IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.OMMABILLBJEPHJKFPDHNGEDKOFFKBJDNAAED.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM GetSchemaPosition() {
                // Rebuilt from the two adjacent long columns, in the same order that
                // SetSchemaPosition writes them.
                return new IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.OMMABILLBJEPHJKFPDHNGEDKOFFKBJDNAAED.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM((long)base[schemaPositionIndex].Value, (long)base[schemaPositionIndex + 1].Value);
            }
            [System.Runtime.CompilerServices.SpecialName]
            internal void SetSchemaPosition(IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK.OMMABILLBJEPHJKFPDHNGEDKOFFKBJDNAAED.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM position) {
                base[schemaPositionIndex].Value = position.FODHGMCPBFPHGBCEGBDNBLAFONHNEGACEOMP();
                base[schemaPositionIndex + 1].Value = position.JGJKPAHOODFOLLCEKIOMOJNFNLCBLDNMMILE();
                // Passes true to GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM, as the other setters do
                // after a write.
                GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM(true);
            }
            [System.Runtime.CompilerServices.SpecialName]
            internal int GetColumnCount() {
                return (short)base[columnCountIndex].Value;
            }
            [System.Runtime.CompilerServices.SpecialName]
            internal void SetColumnCount(int count) {
                // The comparison reads the old count before it is overwritten, so the flag passed
                // on is true only when the value really changes.
                GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM(!(GetColumnCount() == count));
                // Stored as a 16-bit short, so a count has to fit in the short range to read back
                // unchanged.
                base[columnCountIndex].Value = (short)count;
            }
            [System.Runtime.CompilerServices.SpecialName]
            internal ulong GetSequence() {
                // The value is kept as a signed long and reinterpreted on read and write, so a
                // ulong above long.MaxValue round-trips by its bit pattern.
                return (ulong)(long)base[sequenceIndex].Value;
            }
            [System.Runtime.CompilerServices.SpecialName]
            internal void SetSequence(ulong value) {
                base[sequenceIndex].Value = (long)value;
                GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM(true);
            }
            [System.Runtime.CompilerServices.SpecialName]
            internal int GetNameLength() {
                // A quarter of what OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK returns: 512 gives 128.
                // AddSchemaColumn uses this as the name column length.
                return OJKMCJMCOBKCDGIGEGHFCLLFEHLECDHBLNMK() / 4;
            }
            [System.Runtime.CompilerServices.SpecialName]
            internal uint GetCurrentTransactionId() {
                return currentTransactionId;
            }
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Guid GetDatabaseGuid() {
                if (databaseGuid != System.Guid.Empty) {
                    return databaseGuid;
                }
                // Each long is written little-endian into its own half of the 16 bytes, the low
                // half from guidIndex and the high half from guidIndex + 1.
                byte[] bytes = new byte[16];
                VistaDB.Engine.Internal.ResponseInfo.WriteLittleEndian((ulong)(long)base[guidIndex].Value, bytes, 0, 8);
                VistaDB.Engine.Internal.ResponseInfo.WriteLittleEndian((ulong)(long)base[guidIndex + 1].Value, bytes, 8, 8);
                databaseGuid = new System.Guid(bytes);
                return databaseGuid;
            }
            [System.Runtime.CompilerServices.SpecialName]
            internal void SetDatabaseGuid(System.Guid value) {
                databaseGuid = value;
                // BitConverter.ToInt64 reads in the machine's byte order, while GetDatabaseGuid
                // rebuilds the bytes with WriteLittleEndian.
                byte[] bytes = value.ToByteArray();
                base[guidIndex].Value = System.BitConverter.ToInt64(bytes, 0);
                base[guidIndex + 1].Value = System.BitConverter.ToInt64(bytes, 8);
            }
            [System.Runtime.CompilerServices.SpecialName]
            internal bool HasValidSignature() {
                // A negative signatureIndex counts as a valid signature.
                if (signatureIndex < 0) {
                    return true;
                }
                return (int)base[signatureIndex].Value == SignatureValue;
            }
            /// <summary>
            /// Appends one schema descriptor as nine columns in this order: type, max length, code
            /// page, allow-null, packed, read-only, encrypted, flags, name. OnAllocateDefaultRow
            /// reads them back by position, so the order must match there.
            /// </summary>
            private void AddSchemaColumn(byte type, short maxLength, int codePage, bool columnAllowNull, bool columnPacked, bool columnReadOnly, bool columnEncrypted, string columnName, bool isSync) {
                bool allowNull = true;
                bool readOnly = true;
                // The flags and name columns are marked encrypted only when
                // PONLMHHLDDMNLHHDMHDFGKAKOLDKFEDCIFCK returns a non-null value.
                bool encrypted = !(INIKHDLHPLEIELOBJBPOCGHCGHIAAENFGHHB().PONLMHHLDDMNLHHDMHDFGKAKOLDKFEDCIFCK() == null);
                bool packed = false;
                HLFGPDMCOMEPLHBCBIBJMFKOHDLMINGMCGCL typeColumn = (HLFGPDMCOMEPLHBCBIBJMFKOHDLMINGMCGCL)INIKHDLHPLEIELOBJBPOCGHCGHIAAENFGHHB().CreateEmptyColumn(VistaDB.VistaDBType.TinyInt);
                typeColumn.Value = type;
                OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(typeColumn);
                IEDLKOOOIKPBNJMCPGCEAPKKMENFNMLHOHMK lengthColumn = (IEDLKOOOIKPBNJMCPGCEAPKKMENFNMLHOHMK)INIKHDLHPLEIELOBJBPOCGHCGHIAAENFGHHB().CreateEmptyColumn(VistaDB.VistaDBType.SmallInt);
                lengthColumn.Value = maxLength;
                OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(lengthColumn);
                OIJKJONIKLIMHBEBHDIHFHOFKPBIFOCFNADO codePageColumn = (OIJKJONIKLIMHBEBHDIHFHOFKPBIFOCFNADO)INIKHDLHPLEIELOBJBPOCGHCGHIAAENFGHHB().CreateEmptyColumn(VistaDB.VistaDBType.Int);
                codePageColumn.Value = codePage;
                OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(codePageColumn);
                BooleanDataType allowNullColumn = (BooleanDataType)INIKHDLHPLEIELOBJBPOCGHCGHIAAENFGHHB().CreateEmptyColumn(VistaDB.VistaDBType.Bit);
                allowNullColumn.Value = columnAllowNull;
                OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(allowNullColumn);
                BooleanDataType packedColumn = (BooleanDataType)INIKHDLHPLEIELOBJBPOCGHCGHIAAENFGHHB().CreateEmptyColumn(VistaDB.VistaDBType.Bit);
                packedColumn.Value = columnPacked;
                OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(packedColumn);
                BooleanDataType readOnlyColumn = (BooleanDataType)INIKHDLHPLEIELOBJBPOCGHCGHIAAENFGHHB().CreateEmptyColumn(VistaDB.VistaDBType.Bit);
                readOnlyColumn.Value = columnReadOnly;
                OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(readOnlyColumn);
                BooleanDataType encryptedColumn = (BooleanDataType)INIKHDLHPLEIELOBJBPOCGHCGHIAAENFGHHB().CreateEmptyColumn(VistaDB.VistaDBType.Bit);
                encryptedColumn.Value = columnEncrypted;
                OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(encryptedColumn);
                PIHHFMOILGLPFMBBBPAPFENCMKGMJDKFMEIE flagsColumn = (PIHHFMOILGLPFMBBBPAPFENCMKGMJDKFMEIE)INIKHDLHPLEIELOBJBPOCGHCGHIAAENFGHHB().CreateEmptyColumn(VistaDB.VistaDBType.BigInt);
                // The flags column is appended before its attributes and value are set. When
                // isSync is false it keeps its empty value, which OnAllocateDefaultRow reads as 0.
                OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(flagsColumn);
                flagsColumn.EMEMGELIPGFDNIJDJPFNAABPPAMMMHGCPPDE(null, allowNull, readOnly, encrypted, packed);
                if (isSync) {
                    // Bit 0 of flags marks a sync column.
                    flagsColumn.Value = 1;
                }
                // The name column uses the length from GetNameLength and the NCharField code page
                // constant, not the column's own code page.
                NCharField nameColumn = (NCharField)INIKHDLHPLEIELOBJBPOCGHCGHIAAENFGHHB().KLHCIMBFLJLANCHHBGADPEFIDFANKHPDLOLP(VistaDB.VistaDBType.NChar, (short)GetNameLength(), NCharField.AKFMFPOGLNCFJAKPMAIGIFOCFDCIDLGEDNPF, true, false);
                nameColumn.Value = columnName;
                nameColumn.EMEMGELIPGFDNIJDJPFNAABPPAMMMHGCPPDE(null, allowNull, readOnly, encrypted, packed);
                OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(nameColumn);
            }
            [System.Runtime.CompilerServices.SpecialName]
            private uint GetLastTransactionId() {
                // The cast to uint keeps only the low 32 bits, the last transaction id.
                return (uint)(long)base[transactionIndex].Value;
            }
            [System.Runtime.CompilerServices.SpecialName]
            private void SetLastTransactionId(uint value) {
                // The uint widens to long without sign extension, so the count shifted into the
                // high half is kept: id 5 with count 2 gives 0x0000000200000005.
                base[transactionIndex].Value = value | (long)GetActiveTransactionCount() << 32;
                GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM(true);
            }
            [System.Runtime.CompilerServices.SpecialName]
            internal uint GetActiveTransactionCount() {
                // Shifting right by 32 moves the count down from the high half, and the cast to
                // uint drops anything above it.
                uint count = (uint)((long)base[transactionIndex].Value >> 32);
                return count;
            }
            [System.Runtime.CompilerServices.SpecialName]
            internal void SetActiveTransactionCount(uint value) {
                base[transactionIndex].Value = GetLastTransactionId() | (long)value << 32;
                GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM(true);
            }
            internal void BeginTransaction() {
                // Ids run 1, 3, 5, and so on: the first is 1 when the stored id is 0, and each
                // later one adds 2 to the stored id, so every id is odd.
                currentTransactionId = GetLastTransactionId() == 0u ? 1u : GetLastTransactionId() + 2u;
                // The new id is saved before the count changes, and each setter rebuilds the
                // packed long from the other half.
                SetLastTransactionId(currentTransactionId);
                SetActiveTransactionCount(GetActiveTransactionCount() + 1u);
            }
            internal void CommitTransaction() {
                // Only the in-memory id is cleared; the stored last id stays, so the next
                // BeginTransaction keeps counting up from it.
                currentTransactionId = 0u;
                SetActiveTransactionCount(GetActiveTransactionCount() - 1u);
            }
            /// <summary>
            /// Does the same as CommitTransaction: it clears the current id and lowers the active
            /// count by one.
            /// </summary>
            internal void RollbackTransaction() {
                currentTransactionId = 0u;
                SetActiveTransactionCount(GetActiveTransactionCount() - 1u);
            }
            protected override void OnActivate(ulong rowId) {
                // HMGJPDEHICIKFNFNJFPCINFNKEPKLDHDHMKM(0) runs before the base activation.
                HMGJPDEHICIKFNFNJFPCINFNKEPKLDHDHMKM(0ul);
                try {
                    base.OnActivate(rowId);
                } catch (VistaDB.Diagnostic.VistaDBException exception) {
                    bool handled = false;
                    // A VistaDBException is passed to MGJIMAKPJKKFIBEHNNLPGFEDJBPCHCFIFKBA, which
                    // can set handled. The bare throw rethrows it with its stack trace when
                    // handled stays false.
                    MGJIMAKPJKKFIBEHNNLPGFEDJBPCHCFIFKBA(rowId, exception, ref handled);
                    if (!handled) {
                        throw;
                    }
                }
                // Reached only when activation succeeded or its exception was handled.
                DLHCGAJIACCMCIPHBLFPMIFGFOIJKKIIBGMA();
            }
            /// <summary>
            /// Rebuilds the table row from GetColumnCount descriptor groups of nine columns each,
            /// starting at firstSchemaColumnIndex. With two columns it reads positions first
            /// through first + 17.
            /// </summary>
            protected override Row OnAllocateDefaultRow(Row row) {
                int index = 0;
                int position = firstSchemaColumnIndex;
                Row.Column typeColumn, lengthColumn, codePageColumn, allowNullColumn, packedColumn, readOnlyColumn, encryptedColumn, flagsColumn;
                long flags;
                bool isSync;
                Row.Column nameColumn, column;
                for (; index < GetColumnCount(); index++) {
                    typeColumn = base[position++];
                    lengthColumn = base[position++];
                    codePageColumn = base[position++];
                    allowNullColumn = base[position++];
                    packedColumn = base[position++];
                    readOnlyColumn = base[position++];
                    encryptedColumn = base[position++];
                    flagsColumn = base[position++];
                    // An empty flags column reads as 0, so the column is not sync.
                    flags = flagsColumn.IsNull ? 0L : (long)flagsColumn.Value;
                    isSync = (flags & 1L) == 1L;
                    nameColumn = base[position++];
                    // The stored type byte is cast back to VistaDBType, mirroring the (byte)(int)
                    // cast in OnCreateSchema.
                    column = INIKHDLHPLEIELOBJBPOCGHCGHIAAENFGHHB().KLHCIMBFLJLANCHHBGADPEFIDFANKHPDLOLP((VistaDB.VistaDBType)(byte)typeColumn.Value, (short)lengthColumn.Value, (int)codePageColumn.Value, true, isSync);
                    // The attributes are passed in the order name, allow-null, read-only,
                    // encrypted, packed, which differs from the storage order, so each stored
                    // column is mapped by name.
                    column.EMEMGELIPGFDNIJDJPFNAABPPAMMMHGCPPDE((string)nameColumn.Value, (bool)allowNullColumn.Value, (bool)readOnlyColumn.Value, (bool)encryptedColumn.Value, (bool)packedColumn.Value);
                    row.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(column);
                }
                row.CNJHMDIEOPMACEGJLLMLLLAEGALJDPMEFKFL();
                int[] order = row.JOFKFKCAGLOKGPLHLFLOBMJJAOJDHDBAOCBI();
                order[0] = 1;
                order[1] = 2;
                order[2] = 3;
                // The catalog key is these three columns; the others are not compared (the
                // row id orders rows of one key), so values held in pages never decide a seek.
                System.Array.Clear(order, 3, order.Length - 3);
                return row;
            }
            protected override void OnCreateSchema(VistaDB.DDA.IVistaDBTableSchema schema) {
                // The count is stored before any descriptor is appended, and OnAllocateDefaultRow
                // loops over exactly this count.
                SetColumnCount(schema.ColumnCount);
                foreach (Row.Column column in schema) {
                    // Extended and fixed types store 0 as their max length; other types store
                    // their MaxLength cast to short.
                    AddSchemaColumn((byte)(int)column.Type, column.ExtendedType || column.FixedType ? (short)0 : (short)column.MaxLength, column.CodePage, column.AllowNull, column.Packed, column.ReadOnly, column.Encrypted, column.Name, column.IsSync);
                }
            }
        }
    }
}
