/*
 * Keeps the database's catalog of CLR triggers, stored CLR assemblies and table relationships as
 * keyed collections of named entries. Each entry derives from the database object base class and
 * exposes its data through the matching read-only information interface. Trigger entries pack the
 * hosted member name and its signature into one string split on a null character, while assembly
 * entries pack the full name and runtime versions the same way. Assembly entries can defer loading
 * their stored image until procedures or triggers are first requested, then cache the lists they
 * get. Relationship entries hold table ids and start with their table names unset; setters fill
 * them in later.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using VistaDB;
using VistaDB.Diagnostic;
using VistaDB.DDA;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI {
    internal partial class Database : DataStorage {
        internal partial class EFLANGJGDABNGJLEPNAIIHPHKPJOHGGNEOAG : LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HBDLEHMEKJOLODCNEBEIBIIFCKNIHJFGNKKA<string, VistaDB.DDA.IVistaDBClrTriggerInformation>, VistaDB.DDA.IVistaDBClrTriggerCollection {
            /// <summary>
            /// Builds a fresh entry from an existing trigger and stores it under the trigger's
            /// name. The hosted name and signature are recombined into one string for the
            /// constructor to split again, and the assembly name is encoded to UTF-16 bytes here
            /// and decoded back in the constructor.
            /// </summary>
            internal void IPJADHBMADPBBEBHBMGJOAJCIHNPKCDBJEGA(Database.EFLANGJGDABNGJLEPNAIIHPHKPJOHGGNEOAG.GLEIJINECGGEBNIMEKHCABHGJINAPGDPEMBC trigger) {
                this.Add(trigger.Name, new GLEIJINECGGEBNIMEKHCABHGJINAPGDPEMBC(trigger.Name, Database.ClrProcedureCollection.ClrProcedureInformation.CombineHostedName(trigger.JHKGPFHMCPKEKACEPIFNJEEEIGGENAEDBCIA(), trigger.JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD()), trigger.Description, Encoding.Unicode.GetBytes(trigger.AIPNNLIFPAFGCODMMAFDPPDDDOLIJLNAPGFF()), trigger.DKCLAFKAJDPHFHIKAEEAEMINHBDPLMEJDIBJ(), trigger.IHIJFJGMNHGFBDILAMLFAEFOBNNLHGBHIKLD(), (long)((IVistaDBClrTriggerInformation)trigger).TriggerAction));
            }

            /// <summary>
            /// Removes only the first trigger whose full hosted name matches, compared with the
            /// hosting name rule. The loop breaks right after the removal because changing the
            /// collection while enumerating its values would break the enumerator.
            /// </summary>
            internal void LPCLKBCGKHIMKIOANMHHLAHHMGDEKINDNFCG(string hostedName) {
                foreach (GLEIJINECGGEBNIMEKHCABHGJINAPGDPEMBC trigger in this.Values) {
                    if (Hosting.ClrHosting.NamesEqual(trigger.JHKGPFHMCPKEKACEPIFNJEEEIGGENAEDBCIA(), hostedName)) {
                        this.Remove(trigger.Name);
                        break;
                    }
                }
            }

            /// <summary>
            /// Brings each trigger's cached table name up to date from its table id. When tableName
            /// is given, triggers whose table name differs are dropped. When it is null, all
            /// triggers are kept and only their names are refreshed.
            /// </summary>
            internal void ODAHLPPOLFGCGNPBHBMIEGMBLHPDHCANIMGO(Database.TableNameCollection database, string tableName) {
                // Names to drop are gathered first and removed in a second pass, so the collection
                // is never changed while it is being enumerated.
                List<string> toRemove = new List<string>();

                foreach (GLEIJINECGGEBNIMEKHCABHGJINAPGDPEMBC trigger in this.Values) {
                    var currentTable = database.GetName(trigger.IHIJFJGMNHGFBDILAMLFAEFOBNNLHGBHIKLD());
                    if(tableName != null && !Database.DatabaseObject.EqualNames(tableName, currentTable)) {
                        toRemove.Add(trigger.Name);
                    } else {
                        trigger.KAGFGMNCOKECEGHJOHLDEPFODHIGGNNAKOFN(currentTable);
                    }
                }

                foreach (var name in toRemove) {
                    this.Remove(name);
                }
            }

            /// <summary>
            /// A CLR trigger entry: the hosted member, its signature, the owning assembly name, the
            /// active flag and the table it is bound to. The table name stays null until the owning
            /// collection's refresh method sets it.
            /// </summary>
            internal class GLEIJINECGGEBNIMEKHCABHGJINAPGDPEMBC : Database.DatabaseObject, IVistaDBClrTriggerInformation, IVistaDBDatabaseObject {
                private string signature;
                private string fullHostedName;
                private bool isActive;
                private string assemblyName;
                /// <summary>
                /// Table id as stored; it is resolved to a name by the collection's refresh method,
                /// not by the entry itself.
                /// </summary>
                private ulong tableId;
                private string tableName;
                /// <summary>
                /// Raw action value; the interface property casts it to TriggerAction without
                /// checking it.
                /// </summary>
                private long triggerAction;

                /// <summary>
                /// Public path for building a trigger: fixes the object kind to CLRTrigger, then
                /// stores the table binding and action after the shared setup has run.
                /// </summary>
                internal GLEIJINECGGEBNIMEKHCABHGJINAPGDPEMBC(string name, string hostedSignature, string description, byte[] assemblyName, bool isActive, ulong tableId, long triggerAction)
                    : this(VdbObjects.CLRTrigger, name, hostedSignature, description, assemblyName, isActive) {
                        LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                        this.tableId = tableId;
                        this.triggerAction = triggerAction;
                }

                /// <summary>
                /// Shared setup. hostedSignature must contain a null character, because the split
                /// relies on it. The assemblyName bytes are read as UTF-16, so a null array throws
                /// before any field is set.
                /// </summary>
                protected GLEIJINECGGEBNIMEKHCABHGJINAPGDPEMBC(VdbObjects type, string name, string hostedSignature, string description, byte[] assemblyName, bool isActive)
                    : base(type, name, description) {
                        LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                        this.SplitHostedSignature(hostedSignature);
                        this.assemblyName = Encoding.Unicode.GetString(assemblyName, 0, assemblyName.Length);
                        this.isActive = isActive;
                }
               
                string IVistaDBClrTriggerInformation.Name {
                    get {
                        return this.Name;
                    }
                }

                string IVistaDBClrTriggerInformation.Signature {
                    get {
                        return this.signature;
                    }
                }

                string IVistaDBClrTriggerInformation.AssemblyName {
                    get {
                        return this.assemblyName;
                    }
                }
                string IVistaDBClrTriggerInformation.FullHostedName {
                    get {
                        return this.fullHostedName;
                    }
                }
                string IVistaDBClrTriggerInformation.TableName {
                    get {
                        return this.tableName;
                    }
                }
                VistaDB.TriggerAction IVistaDBClrTriggerInformation.TriggerAction {
                    get {
                        return (VistaDB.TriggerAction)this.triggerAction;
                    }
                }

                string IVistaDBDatabaseObject.Name {
                    get {
                        return this.Name;
                    }
                }

                string IVistaDBDatabaseObject.Description {
                    get {
                        return this.Description;
                    }
                }

                internal ulong IHIJFJGMNHGFBDILAMLFAEFOBNNLHGBHIKLD() {
                    return this.tableId;
                }

                internal void KAGFGMNCOKECEGHJOHLDEPFODHIGGNNAKOFN(string value) {
                    this.tableName = value;
                }

                public string JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD() {
                    return signature;
                }

                public string AIPNNLIFPAFGCODMMAFDPPDDDOLIJLNAPGFF() {
                    return this.assemblyName;
                }

                public string JHKGPFHMCPKEKACEPIFNJEEEIGGENAEDBCIA() {
                    return this.fullHostedName;
                }             

                /// <summary>
                /// Joins the two parts with a null character, which SplitHostedSignature reverses.
                /// For example, "Ns.T.M" and "(int)" become "Ns.T.M\0(int)".
                /// </summary>
                internal static string HEIJOOIFINGDJLDCOCCINKHJHIMFMBMCGLMD(string hostedName, string signature) {
                    return hostedName + '\0' + signature;
                }

                /// <summary>
                /// Splits at the first null character only. The hosted name therefore cannot
                /// contain one, but the signature may. Without a separator, IndexOf returns -1 and
                /// Substring throws.
                /// </summary>
                private void SplitHostedSignature(string value) {
                    int separator = value.IndexOf('\0');
                    fullHostedName = value.Substring(0, separator);
                    signature = value.Substring(separator + 1);
                }

                internal bool DKCLAFKAJDPHFHIKAEEAEMINHBDPLMEJDIBJ() {
                    return this.isActive;
                }

                /// <summary>
                /// Beyond the base comparison, two triggers match only with case-sensitive equal
                /// signatures, equal assembly names under the hosting name rule and equal full
                /// hosted names. The active flag, table and action are not compared.
                /// </summary>
                public override bool Equals(object obj) {
                    return base.Equals(obj) && String.Compare(this.signature, ((GLEIJINECGGEBNIMEKHCABHGJINAPGDPEMBC)obj).signature, false) == 0
                        && Hosting.ClrHosting.NamesEqual(this.assemblyName, ((GLEIJINECGGEBNIMEKHCABHGJINAPGDPEMBC)obj).assemblyName)
                        && String.Compare(this.fullHostedName, ((GLEIJINECGGEBNIMEKHCABHGJINAPGDPEMBC)obj).fullHostedName) == 0;
                }

                /// <summary>
                /// Uses only the base hash, which stays consistent with Equals because equal
                /// triggers must already be equal by the base comparison.
                /// </summary>
                public override int GetHashCode() {
                    return base.GetHashCode();
                }
            }
        }

        internal partial class FABBKIKHAANOAALCPNOLHHMNNOKKBIAOEDMP : LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HBDLEHMEKJOLODCNEBEIBIIFCKNIHJFGNKKA<string, VistaDB.DDA.IVistaDBAssemblyInformation>, VistaDB.DDA.IVistaDBAssemblyCollection {
            /// <summary>
            /// Passed to every assembly entry added here; it decides whether the image is loaded at
            /// once or only when procedures or triggers are first asked for.
            /// </summary>
            private bool loadAssemblies;

            /// <summary>
            /// Adds an assembly entry under the given name. With loading enabled, the entry's
            /// constructor may throw on a version mismatch, and in that case nothing is added.
            /// </summary>
            internal void KLAJBLPJLBEOLCBCKPAFOAGKCLCCLPLABDBO(string name, byte[] image, string versionInfo, string description, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LDDLHFCKEFDBCPCAPDFHCMGMFIHBOMEHOCAM resolver) {
                this.Add(name, new JHCJPLIDNCNHMLOOKHBBBFLKBOHPLJPBCNGP(name, image, loadAssemblies, versionInfo, description, resolver));
            }

            /// <summary>
            /// A stored assembly: its raw image, the version details parsed from one packed string,
            /// a resolver used when loading, and lazily built procedure and trigger lists.
            /// </summary>
            internal class JHCJPLIDNCNHMLOOKHBBBFLKBOHPLJPBCNGP : Database.DatabaseObject, IVistaDBAssemblyInformation, IVistaDBDatabaseObject {
                private string fullName;
                private string imageRuntimeVersion;
                private string runtimeVersion;
                private LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LDDLHFCKEFDBCPCAPDFHCMGMFIHBOMEHOCAM resolver;
                private IVistaDBClrProcedureCollection procedures;
                private IVistaDBClrTriggerCollection triggers;
                private Assembly assembly;
                private byte[] coffImage;

                /// <summary>
                /// versionInfo is parsed before the load check because the check reads
                /// runtimeVersion. A missing or empty runtime version passes the check, and so does
                /// any value starting with "4.0.". When load is false, the assembly stays null and
                /// is loaded on first use.
                /// </summary>
                internal JHCJPLIDNCNHMLOOKHBBBFLKBOHPLJPBCNGP(string name, byte[] image, bool load, string versionInfo, string description, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LDDLHFCKEFDBCPCAPDFHCMGMFIHBOMEHOCAM resolver)
                    : base(VdbObjects.Assembly, name, description) {
                        LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                        this.resolver = resolver;
                        this.ParseVersionInfo(versionInfo);
                        this.coffImage = image;

                        if (load && !String.IsNullOrEmpty(this.runtimeVersion) && !this.runtimeVersion.StartsWith("4.0.")) {
                            throw new VistaDBException(390, "Assembly " + this.Name + " references as different version of VistaDB and cannot be loaded.");
                        }
                        this.assembly = !load ? null : Hosting.ClrHosting.LoadAssembly(image, resolver);
                }

                internal Assembly HOIHDCFNBPIDADINCALJEPOLLPHAJMNJEHNN() {
                    return this.assembly;
                }

                /// <summary>
                /// Hands out a copy so that callers cannot change the stored image, which is also
                /// the source for any later load.
                /// </summary>
                public byte[] COFFImage {
                    get {
                        byte[] copy = new byte[this.coffImage.Length];
                        this.coffImage.CopyTo(copy, 0);
                        return copy;
                    }
                }

                public string FullName {
                    get {
                        return this.fullName;
                    }
                }

                public string ImageRuntimeVersion {
                    get {
                        return this.imageRuntimeVersion;
                    }
                }

                public string VistaDBRuntimeVersion {
                    get {
                        return this.runtimeVersion;
                    }
                }

                /// <summary>
                /// Built once and then cached. If the assembly was not loaded in the constructor,
                /// it is loaded here after the same runtime-version check, and it stays loaded for
                /// the Triggers property too.
                /// </summary>
                public IVistaDBClrProcedureCollection Procedures {
                    get {
                        if (this.procedures != null) {
                            return this.procedures;
                        }

                        if (this.assembly == null) {
                            if (!String.IsNullOrEmpty(this.runtimeVersion) && !this.runtimeVersion.StartsWith("4.0.")) {
                                throw new VistaDBException(390, "Assembly " + this.Name + " references as different version of VistaDB and cannot be loaded.");
                            }
                            this.assembly = Hosting.ClrHosting.LoadAssembly(this.coffImage, this.resolver);
                        }

                        this.procedures = Hosting.ClrHosting.ListProcedures(this.Name, this.assembly);
                        return this.procedures;
                    }
                }

                /// <summary>
                /// Works like Procedures with its own cache. Both share the loaded assembly, so
                /// whichever runs first does the loading.
                /// </summary>
                public IVistaDBClrTriggerCollection Triggers {
                    get {
                        if (this.triggers != null) {
                            return this.triggers;
                        }

                        if (this.assembly == null) {
                            if (!String.IsNullOrEmpty(this.runtimeVersion) && !this.runtimeVersion.StartsWith("4.0.")) {
                                throw new VistaDBException(390, "Assembly " + this.Name + " references as different version of VistaDB and cannot be loaded.");
                            }
                            this.assembly = Hosting.ClrHosting.LoadAssembly(this.coffImage, this.resolver);
                        }

                        this.triggers = Hosting.ClrHosting.ListTriggers(this.Name, this.assembly);
                        return this.triggers;
                    }
                }

                /// <summary>
                /// Packs the version details with null-character separators, leaving out the third
                /// part when runtimeVersion is null. For example, "Lib", "v2", "4.0.1" gives
                /// "Lib\0v2\04.0.1", while "Lib", "v2", null gives "Lib\0v2".
                /// </summary>
                internal static string CKMIMKBLADNNICNEEDGJJBIBDBGFOKPCFDIN(string fullName, string imageVersion, string runtimeVersion) {
                    return runtimeVersion == null ? fullName + '\0' + imageVersion : fullName + '\0' + imageVersion + '\0' + runtimeVersion;
                }

                /// <summary>
                /// Reverses the packing. At least two parts are required, or indexing parts[1]
                /// throws. A missing third part leaves runtimeVersion null, and the load check
                /// treats that as allowed.
                /// </summary>
                private void ParseVersionInfo(string value) {
                    string[] parts = value.Split('\0');
                    this.fullName = parts[0];
                    this.imageRuntimeVersion = parts[1];

                    if (parts.Length > 2) {
                        this.runtimeVersion = parts[2];
                    }
                }

                /// <summary>
                /// Compares the base data, the full name and the image runtime version, all
                /// case-sensitive. The VistaDB runtime version and the image bytes are not part of
                /// equality.
                /// </summary>
                public override bool Equals(object obj) {
                    return base.Equals(obj) && 0 == String.Compare(this.fullName, ((JHCJPLIDNCNHMLOOKHBBBFLKBOHPLJPBCNGP)obj).fullName, false) && 0 == String.Compare(this.imageRuntimeVersion, ((JHCJPLIDNCNHMLOOKHBBBFLKBOHPLJPBCNGP)obj).imageRuntimeVersion, false);
                }

                public override int GetHashCode() {
                    return base.GetHashCode();
                }
            }
        }

        internal partial class GKCMEBLDLEMDBELEBJBNBNNBEKAKOHIKMDIO : LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HBDLEHMEKJOLODCNEBEIBIIFCKNIHJFGNKKA<string, VistaDB.DDA.IVistaDBRelationshipInformation>, VistaDB.DDA.IVistaDBRelationshipCollection {
            internal partial class LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA : Database.DatabaseObject, IVistaDBRelationshipInformation {
                /// <summary>
                /// Foreign table id, kept alongside the foreign table's name, which starts null.
                /// </summary>
                private ulong BFDNHEIBIDGBJCLHKOKKJHMMBBHEGKIDIODH;
                private string GBCAPGFODAJIMPFKJDDBAMJGBFHIIFLFDGPI;
                private string JJIFBDBJKEMPMAJGCILJMPOMLLNOOJLIFFKH;
                /// <summary>
                /// Primary table id; its name field below also starts null until its setter runs.
                /// </summary>
                private ulong HPAFLEENAJPMJFPHJKPMLOJJNIDHFAOECNAH;
                private string KAJABCLICONIJBOJMOKKPENJJDNNNIGFOODE;
                private string APLPFHAAEPDEOCAFEFOPNIHFGKKDGDODOBPE;
                /// <summary>
                /// Packed referential-integrity options, in the layout that the static packing
                /// method produces.
                /// </summary>
                private int IHLLFNPCOHACNCDELMONHMOMANPMOIHEFLJK;

                /// <summary>
                /// Stores the ids, the foreign key and the options. All three string name fields
                /// start null and are filled in later through their setters.
                /// </summary>
                internal LBNBMOBAOACAGOHLOLEOKOAADHPOGKEMFIMA(string name, ulong foreignTableId, string foreignKey, ulong primaryTableId, int options, string description)
                    : base(VdbObjects.Relationship, name, description) {
                        LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                        this.BFDNHEIBIDGBJCLHKOKKJHMMBBHEGKIDIODH = foreignTableId;
                        this.GBCAPGFODAJIMPFKJDDBAMJGBFHIIFLFDGPI = null;
                        this.JJIFBDBJKEMPMAJGCILJMPOMLLNOOJLIFFKH = foreignKey;
                        this.HPAFLEENAJPMJFPHJKPMLOJJNIDHFAOECNAH = primaryTableId;
                        this.KAJABCLICONIJBOJMOKKPENJJDNNNIGFOODE = null;
                        this.APLPFHAAEPDEOCAFEFOPNIHFGKKDGDODOBPE = null;
                        this.IHLLFNPCOHACNCDELMONHMOMANPMOIHEFLJK = options;
                }

                /// <summary>
                /// Packs the update rule into the low bits and the delete rule shifted left by 8.
                /// For example, update 1 and delete 2 give 1 | 512 = 513.
                /// </summary>
                internal static int NLNGMNLCDFLBCIMJNLKCEDBDIIPNPEFKMFDD(VistaDBReferentialIntegrity updateIntegrity, VistaDBReferentialIntegrity deleteIntegrity) {
                    return (int)updateIntegrity | ((int)deleteIntegrity << 8);
                }

                internal string OJDLELGCKBDEMAGAKCGGAJKAJANALBOKNMAK() {
                    return this.GBCAPGFODAJIMPFKJDDBAMJGBFHIIFLFDGPI;
                }

                internal void IIJLKEBBPDDPEHFHCDAGICFDAOIAEHFCCALL(string value) {
                    this.GBCAPGFODAJIMPFKJDDBAMJGBFHIIFLFDGPI = value;
                }

                internal string FOFDJPLEOKAOIECJBNIEOBDBMDCBHJALAEMG() {
                    return this.KAJABCLICONIJBOJMOKKPENJJDNNNIGFOODE;
                }

                internal void MMANLAMAMFBCMHGIPFGKDFDDFMHCCDIIPIHH(string value) {
                    this.KAJABCLICONIJBOJMOKKPENJJDNNNIGFOODE = value;
                }

                internal string NLLGFGBIBFBGNELAEDPAPLMNCOGJBOFCPJLF() {
                    return this.APLPFHAAEPDEOCAFEFOPNIHFGKKDGDODOBPE;
                }

                internal void AIGCIENFNIPJNOOMLEKIGMOAJJOHINDNKLEO(string value) {
                    this.APLPFHAAEPDEOCAFEFOPNIHFGKKDGDODOBPE = value;
                }

                internal ulong BHBBPMJLNIEAKGMEJDEAIDJMINLBEDNEPIBC() {
                    return this.HPAFLEENAJPMJFPHJKPMLOJJNIDHFAOECNAH;
                }

                internal ulong OMLCJAANDOMCJIKIMOPGGKPPILNDGCPCFLCC() {
                    return this.BFDNHEIBIDGBJCLHKOKKJHMMBBHEGKIDIODH;
                }

                /// <summary>
                /// Only the foreign table id can be changed after construction; the primary table
                /// id has a getter only.
                /// </summary>
                internal void GKKPNEFJFCBMANHPHJKCBGHKNNENFEAGANDD(ulong value) {
                    this.BFDNHEIBIDGBJCLHKOKKJHMMBBHEGKIDIODH = value;
                }

                internal string IIJIGAEFDCBGLPGBENPEDDNKDFFHICJNENOG() {
                    return this.JJIFBDBJKEMPMAJGCILJMPOMLLNOOJLIFFKH;
                }

                internal void DHPJLJPMKHOOHKHJNBDAINHAAHFCCHFNBPBN(string value) {
                    this.JJIFBDBJKEMPMAJGCILJMPOMLLNOOJLIFFKH = value;
                }

                internal int IHKLCIPOGKEJDNLICOALFFOMJEEEPEADAAMN() {
                    return this.IHLLFNPCOHACNCDELMONHMOMANPMOIHEFLJK;
                }

                /// <summary>
                /// Returns null until the matching setter has filled in the name.
                /// </summary>
                string IVistaDBRelationshipInformation.ForeignTable {
                    get {
                        return this.GBCAPGFODAJIMPFKJDDBAMJGBFHIIFLFDGPI;
                    }
                }

                string IVistaDBRelationshipInformation.PrimaryTable {
                    get {
                        return this.KAJABCLICONIJBOJMOKKPENJJDNNNIGFOODE;
                    }
                }

                string IVistaDBRelationshipInformation.ForeignKey {
                    get {
                        return this.JJIFBDBJKEMPMAJGCILJMPOMLLNOOJLIFFKH;
                    }
                }

                /// <summary>
                /// Reads the low four bits of the packed options. For example, 513 &amp; 0xF gives
                /// 1, the update rule packed above.
                /// </summary>
                VistaDBReferentialIntegrity IVistaDBRelationshipInformation.UpdateIntegrity {
                    get {
                        return (VistaDBReferentialIntegrity)(this.IHLLFNPCOHACNCDELMONHMOMANPMOIHEFLJK & 0xF);
                    }
                }
            }
        }
    }
}
