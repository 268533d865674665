/*
 * Nested helpers of Database keep an in-memory catalog of schema objects: table names, stored
 * procedures, user-defined functions, CLR procedures and CLR triggers, each filled through an
 * internal Add method. TableNameCollection keeps two indexes side by side, one from id to name and
 * one from upper-cased name to name, and shows them to callers as read-only collections.
 * CachedList and CachedMap hold snapshots tagged with a version. They accept a snapshot only while
 * a Database.DPHMNDFCKPPDOLGKEOFEDDDLBAFEIBIBCDCC stamp carries the same version and a timestamp
 * at most ten seconds old. A CLR procedure stores its hosted name and signature joined by a NUL
 * character and splits them apart when it is built.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using VistaDB.DDA;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal partial class Database : DataStorage
    {
        internal partial class TableNameCollection
            : IVistaDBTableNameCollection
            , IEnumerable<KeyValuePair<ulong, string>>
            , ICollection<string>
            , System.Collections.IEnumerable
            , IEnumerable<string>
        {
            /// <summary>
            /// Records a table in both indexes: namesById under its id, and nameIndex under the
            /// name upper-cased with the collection's culture, so "Orders" is filed under "ORDERS".
            /// The two indexes stay in step only for tables that come in through this method,
            /// because AddName touches nameIndex alone.
            /// </summary>
            internal void AddTable(string name, ulong id)
            {
                namesById.Add(id, name);
                nameIndex.Add(culture.TextInfo.ToUpper(name), name);
            }

            /// <summary>
            /// Adds a name to the name index without an id. It then shows up in
            /// ICollection&lt;string&gt; Contains, Count and enumeration, but not in ContainsName,
            /// ContainsId, GetTableCount or the id/name enumerator. Null or empty names are
            /// ignored.
            /// </summary>
            internal void AddName(string name)
            {
                if (string.IsNullOrEmpty(name) == true)
                    return;

                nameIndex.Add(culture.TextInfo.ToUpper(name), name);
            }

            /// <summary>
            /// Empties both indexes together, so no name is left behind without its id and no id
            /// without its name.
            /// </summary>
            internal void ClearAll()
            {
                namesById.Clear();
                nameIndex.Clear();
            }

            internal bool ContainsName(string name)
            {
                // Passes the name unchanged to namesById, while ICollection<string>.Contains
                // upper-cases it first and checks nameIndex, so the two can answer differently for
                // the same input.
                return namesById.ContainsValue(name);
            }

            internal bool ContainsId(ulong id)
            {
                return namesById.ContainsKey(id);
            }

            internal int GetTableCount()
            {
                // Counts only tables registered with an id. The ICollection<string>.Count view
                // also includes names added through AddName.
                return namesById.Count;
            }

            /// <summary>
            /// The public collection view is read-only; changes go only through AddTable, AddName
            /// and ClearAll.
            /// </summary>
            void ICollection<string>.Add(string item)
            {
                throw new NotSupportedException();
            }

            void ICollection<string>.Clear()
            {
                throw new NotSupportedException();
            }

            bool ICollection<string>.Contains(string item)
            {
                // Upper-cases the candidate with the same culture used when adding, so the check
                // ignores case as that culture defines it.
                return nameIndex.ContainsKey(culture.TextInfo.ToUpper(item));
            }

            void ICollection<string>.CopyTo(string[] array, int arrayIndex)
            {
                // Copies the names as originally spelled, not the upper-cased keys.
                nameIndex.Values.CopyTo(array, arrayIndex);
            }

            int ICollection<string>.Count
            {
                get { return nameIndex.Count; }
            }

            bool ICollection<string>.IsReadOnly
            {
                get { return true; }
            }

            bool ICollection<string>.Remove(string item)
            {
                // Reports that nothing was removed instead of throwing, in line with IsReadOnly
                // returning true.
                return false;
            }

            IEnumerator<string> IEnumerable<string>.GetEnumerator()
            {
                // Yields the names as originally spelled, stored as nameIndex values, including
                // those added by AddName.
                return (IEnumerator<string>)nameIndex.Values.GetEnumerator();
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return (System.Collections.IEnumerator)nameIndex.Values.GetEnumerator();
            }

            /// <summary>
            /// Yields id/name pairs from namesById only, so names added without an id are not
            /// visited.
            /// </summary>
            public IEnumerator<KeyValuePair<ulong, string>> GetEnumerator()
            {
                return (IEnumerator<KeyValuePair<ulong, string>>)namesById.GetEnumerator();
            }
        }

        /// <summary>
        /// Holds one enumerable snapshot together with the version it was built for. IsCurrent
        /// decides whether the snapshot may be reused, and Update replaces it.
        /// </summary>
        private class CachedList<T>
            where T : System.Collections.IEnumerable
        {
            private int version;

            private T list;

            public CachedList()
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            }

            public int GetVersion()
            {
                return this.version;
            }

            private void SetVersion(int value)
            {
                this.version = value;
            }

            public T GetList()
            {
                return this.list;
            }

            private void SetList(T value)
            {
                this.list = value;
            }

            /// <summary>
            /// Reuse needs three things: a list has been stored, its version equals the stamp's
            /// version, and the stamp's timestamp is at most ten seconds old. The age comes from
            /// the stamp, not from when Update ran. For example, a stamp with a matching version
            /// and a timestamp 12 seconds ago gives false, while one 9 seconds old gives true.
            /// </summary>
            public bool IsCurrent(Database.DPHMNDFCKPPDOLGKEOFEDDDLBAFEIBIBCDCC stamp)
            {
                if (this.GetList() == null)
                    return false;

                if (this.GetVersion().Equals(stamp.GetVersion()) == false ||
                    DateTime.Now.Subtract(stamp.GetTimestamp()).TotalSeconds > 10)
                    return false;

                return true;
            }

            /// <summary>
            /// Takes the version from the stamp and stores the list as given; no time is recorded
            /// here.
            /// </summary>
            public void Update(Database.DPHMNDFCKPPDOLGKEOFEDDDLBAFEIBIBCDCC stamp, T list)
            {
                this.SetVersion(stamp.GetVersion());
                this.SetList(list);
            }
        }

        /// <summary>
        /// Maps an id to a versioned snapshot of a dictionary. Each entry is checked against a
        /// Database.DPHMNDFCKPPDOLGKEOFEDDDLBAFEIBIBCDCC before its items are copied out.
        /// </summary>
        private class CachedMap<T>
            : Dictionary<ulong, Database.CachedMap<T>.Entry>
            where T : System.Collections.IDictionary
        {
            /// <summary>
            /// Pairs a version with a dictionary snapshot; both fields are set only by the
            /// constructor.
            /// </summary>
            internal struct Entry
            {
                private int version;
                private T items;

                public Entry(int version, T items)
                {
                    LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                    this.version = version;
                    this.items = items;
                }

                public int GetVersion()
                {
                    return version;
                }

                public T GetItems()
                {
                    return items;
                }

                /// <summary>
                /// Adds every key/value pair of the snapshot into target through IDictionary.Add
                /// without clearing target first. Under the standard IDictionary contract, a key
                /// already present in target makes Add throw.
                /// </summary>
                public void CopyTo(T target)
                {
                    foreach (object key in items.Keys)
                        target.Add(key, items[key]);
                }
            }

            /// <summary>
            /// Returns false when the key has no entry, or when the entry is stale by the same
            /// rules as CachedList.IsCurrent: the versions differ or the stamp's timestamp is over
            /// ten seconds old. Target is filled only when the result is true.
            /// </summary>
            public bool TryFill(ulong key, Database.DPHMNDFCKPPDOLGKEOFEDDDLBAFEIBIBCDCC stamp, T target)
            {
                Database.CachedMap<T>.Entry entry;

                if (this.TryGetValue(key, out entry) == false)
                    return false;

                if (entry.GetVersion().Equals(stamp.GetVersion()) == false ||
                    DateTime.Now.Subtract(stamp.GetTimestamp()).TotalSeconds > 10)
                    return false;

                entry.CopyTo(target);
                return true;
            }

            /// <summary>
            /// Overwrites any entry for the key with a new one tagged with the stamp's version, and
            /// returns true in every case. The stamp's timestamp is not stored, so freshness in
            /// TryFill is judged from the stamp passed at that time.
            /// </summary>
            public bool Store(ulong key, Database.DPHMNDFCKPPDOLGKEOFEDDDLBAFEIBIBCDCC stamp, T items)
            {
                if (this.ContainsKey(key) == true)
                    this[key] = new Database.CachedMap<T>.Entry(stamp.GetVersion(), items);
                else
                    this.Add(key, new Database.CachedMap<T>.Entry(stamp.GetVersion(), items));

                return true;
            }

            public CachedMap()
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            }
        }

        internal partial class StoredProcedureCollection
            : LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HBDLEHMEKJOLODCNEBEIBIIFCKNIHJFGNKKA<string, VistaDB.Engine.Internal.IVistaDBObject>
                , IVistaDBKeyedCollection<string, VistaDB.Engine.Internal.IVistaDBObject>
                , LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.JBBDKLPBDGDHBEIMEDJFEAEOMBKEBPOKAMMM
                , ICollection<VistaDB.Engine.Internal.IVistaDBObject>
                , System.Collections.IEnumerable
                , IEnumerable<VistaDB.Engine.Internal.IVistaDBObject>
        {
            internal void AddProcedure(string name, byte[] statement, string description, bool flag)
            {
                // Wraps the procedure in a StoredProcedureInformation and adds it keyed by its
                // name, so the name is both the collection key and the object name.
                this.Add(name, new StoredProcedureInformation(name, statement, description, flag));
            }

            internal partial class StoredProcedureInformation
                : Database.DatabaseObject
                , IVistaDBDatabaseObject
                , VistaDB.Engine.Internal.IVistaDBObject
            {
                /// <summary>
                /// Source text kept as given; GetCompiledStatement derives bytes from it on each
                /// call.
                /// </summary>
                private string statement;

                /// <summary>
                /// Protected so that subclasses such as UserDefinedFunctionInformation can pass
                /// their own VdbObjects type. The internal constructor fixes the type to
                /// StoredProcedure.
                /// </summary>
                protected StoredProcedureInformation(VdbObjects type, string name, string statement, string description)
                    : base(type, name, description)
                {
                    LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                    this.statement = statement;
                }

                internal StoredProcedureInformation(string name, string statement, string description)
                    : this(VdbObjects.StoredProcedure, name, statement, description)
                {
                    LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                }

                string VistaDB.Engine.Internal.IVistaDBObject.Statement
                {
                    get { return this.statement; }
                }

                byte[] VistaDB.Engine.Internal.IVistaDBObject.GetCompiledStatement()
                {
                    // Encodes the statement as UTF-16 little-endian without a byte order mark, so
                    // "AB" gives 41 00 42 00. Nothing is compiled here, and each call builds a new
                    // array.
                    return Encoding.Unicode.GetBytes(this.statement);
                }
            }
        }

        internal partial class UserDefinedFunctionCollection
            : LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HBDLEHMEKJOLODCNEBEIBIIFCKNIHJFGNKKA<string, VistaDB.Engine.Internal.IVistaDBProcedure>
                , IVistaDBKeyedCollection<string, VistaDB.Engine.Internal.IVistaDBProcedure>
                , LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CCEKCJGNEEMADLMNDJMLNJNHBKIFCHDPHGOA
                , ICollection<VistaDB.Engine.Internal.IVistaDBProcedure>
                , System.Collections.IEnumerable
                , IEnumerable<VistaDB.Engine.Internal.IVistaDBProcedure>
        {
            internal void AddFunction(string name, byte[] statement, bool scalarValued, string description, bool flag)
            {
                // Wraps the function in a UserDefinedFunctionInformation and adds it keyed by its
                // name, passing the scalar-valued choice along.
                this.Add(name, new UserDefinedFunctionInformation(name, statement, scalarValued, description, flag));
            }

            internal partial class UserDefinedFunctionInformation
                : StoredProcedureCollection.StoredProcedureInformation
                , VistaDB.Engine.Internal.IVistaDBProcedure
                , VistaDB.Engine.Internal.IVistaDBObject
                , IVistaDBDatabaseObject
            {
                private bool scalarValued;

                /// <summary>
                /// Reuses the stored-procedure base with VdbObjects.UDF, so a function gets the
                /// same statement handling as a procedure. ScalarValued reports the argument passed
                /// here.
                /// </summary>
                internal UserDefinedFunctionInformation(string name, string statement, bool scalarValued, string description)
                    : base(VdbObjects.UDF, name, statement, description)
                {
                    LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                    this.scalarValued = true;
                    this.scalarValued = scalarValued;
                }

                bool VistaDB.Engine.Internal.IVistaDBProcedure.ScalarValued
                {
                    get { return this.scalarValued; }
                }
            }
        }

        /// <summary>
        /// Catalog of CLR procedures keyed by name, with a load flag that only outside callers set.
        /// </summary>
        internal class ClrProcedureCollection
            : LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HBDLEHMEKJOLODCNEBEIBIIFCKNIHJFGNKKA<string, IVistaDBClrProcedureInformation>
                , IVistaDBKeyedCollection<string, IVistaDBClrProcedureInformation>
                , IVistaDBClrProcedureCollection
                , ICollection<IVistaDBClrProcedureInformation>
                , System.Collections.IEnumerable
                , IEnumerable<IVistaDBClrProcedureInformation>
        {
            /// <summary>
            /// Starts false, and this class never changes it except through SetInitialized.
            /// </summary>
            private bool initialized;

            internal bool IsInitialized()
            {
                return this.initialized;
            }

            internal void SetInitialized(bool value)
            {
                this.initialized = value;
            }

            internal void AddProcedure(string name, string hostedName, string description, byte[] assemblyName, bool flag)
            {
                this.Add(name, new ClrProcedureInformation(name, hostedName, description, assemblyName, flag));
            }

            /// <summary>
            /// Removes at most one procedure: the first whose FullHostedName matches under
            /// Hosting.ClrHosting.NamesEqual. Leaving the loop right after Remove means the
            /// enumeration over Values is not advanced after the collection changes. A name with no
            /// match leaves the collection unchanged.
            /// </summary>
            internal void RemoveByHostedName(string fullHostedName)
            {
                foreach (IVistaDBClrProcedureInformation procedure in this.Values)
                {
                    if (Hosting.ClrHosting.NamesEqual(procedure.FullHostedName, fullHostedName))
                    {
                        this.Remove(procedure.Name);
                        break;
                    }
                }
            }

            /// <summary>
            /// Describes one CLR procedure by its hosted method name, its signature and its
            /// assembly name, all fixed at construction.
            /// </summary>
            internal class ClrProcedureInformation
                : Database.DatabaseObject
                , IVistaDBClrProcedureInformation
                , IVistaDBDatabaseObject
            {
                private string signature;

                private string fullHostedName;

                private bool flag;

                private string assemblyName;

                /// <summary>
                /// hostedName must hold the NUL-separated form built by CombineHostedName, and
                /// assemblyName arrives as UTF-16 bytes.
                /// </summary>
                internal ClrProcedureInformation(string name, string hostedName, string description, byte[] assemblyName, bool flag)
                    : this(VdbObjects.CLRProcedure, name, hostedName, description, assemblyName, flag)
                {
                    LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                }

                protected ClrProcedureInformation(VdbObjects type, string name, string hostedName, string description, byte[] assemblyName, bool flag)
                    : base(type, name, description)
                {
                    LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                    this.ParseHostedName(hostedName);
                    // Reverses the UTF-16 little-endian encoding over the whole array, so bytes 41
                    // 00 42 00 give "AB".
                    this.assemblyName = Encoding.Unicode.GetString(assemblyName, 0, assemblyName.Length);
                    this.flag = flag;
                }

                public string Signature
                {
                    get { return signature; }
                }

                public string AssemblyName
                {
                    get { return this.assemblyName; }
                }

                public string FullHostedName
                {
                    get { return this.fullHostedName; }
                }

                /// <summary>
                /// Builds the stored form that ParseHostedName splits: the full hosted name, a NUL
                /// character, then the signature. For example, "Ns.T.M" and "(int)" give
                /// "Ns.T.M\0(int)".
                /// </summary>
                internal static string CombineHostedName(string fullHostedName, string signature)
                {
                    return string.Concat(fullHostedName, '\0', signature);
                }

                /// <summary>
                /// Splits at the first NUL: the text before it becomes fullHostedName, and
                /// everything after it becomes the signature, which may itself contain further
                /// NULs. With no NUL, IndexOf returns -1 and Substring(0, -1) throws
                /// ArgumentOutOfRangeException, so construction fails.
                /// </summary>
                private void ParseHostedName(string value)
                {
                    int separator = value.IndexOf('\0');
                    this.fullHostedName = value.Substring(0, separator);
                    this.signature = value.Substring(separator + 1);
                }

                internal bool GetFlag()
                {
                    return this.flag;
                }

                /// <summary>
                /// The casts to ClrProcedureInformation run only after base.Equals has returned
                /// true, because &amp;&amp; short-circuits. Signature and hosted name are compared
                /// case-sensitively with string.Compare, while the assembly name goes through
                /// Hosting.ClrHosting.NamesEqual.
                /// </summary>
                public override bool Equals(object obj)
                {
                    return base.Equals(obj) &&
                        string.Compare(this.signature, ((ClrProcedureInformation)obj).signature, false) == 0 &&
                        Hosting.ClrHosting.NamesEqual(this.assemblyName, ((ClrProcedureInformation)obj).assemblyName) &&
                        string.Compare(this.fullHostedName, ((ClrProcedureInformation)obj).fullHostedName, false) == 0;
                }

                /// <summary>
                /// Uses only the base hash. Because Equals requires base.Equals first, this stays
                /// consistent with Equals as long as the base pair is consistent.
                /// </summary>
                public override int GetHashCode()
                {
                    return base.GetHashCode();
                }
            }
        }

        internal partial class EFLANGJGDABNGJLEPNAIIHPHKPJOHGGNEOAG
            : LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HBDLEHMEKJOLODCNEBEIBIIFCKNIHJFGNKKA<string, IVistaDBClrTriggerInformation>
                , IVistaDBKeyedCollection<string, IVistaDBClrTriggerInformation>
                , IVistaDBClrTriggerCollection
                , ICollection<IVistaDBClrTriggerInformation>
                , System.Collections.IEnumerable
                , IEnumerable<IVistaDBClrTriggerInformation>
        {
            /// <summary>
            /// Load flag that only outside callers set, the same as in ClrProcedureCollection.
            /// </summary>
            private bool initialized;

            internal bool IsInitialized()
            {
                return initialized;
            }

            internal void SetInitialized(bool value)
            {
                this.initialized = value;
            }

            /// <summary>
            /// Adds a trigger object keyed by its name, passing the owning table id and options
            /// through unchanged.
            /// </summary>
            internal void AddTrigger(string name, string hostedName, string description, byte[] assemblyName, bool flag, ulong tableId, long options)
            {
                this.Add(name, new GLEIJINECGGEBNIMEKHCABHGJINAPGDPEMBC(name, hostedName, description, assemblyName, flag, tableId, options));
            }
        }
    }
}
