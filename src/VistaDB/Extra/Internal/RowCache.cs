/*
 * Maps rows to rows in a Dictionary and adds key-based read and write accessors. GetItem throws
 * KeyNotFoundException through the dictionary indexer when the key is absent, and a plain
 * Exception when the stored value is null. A successful read therefore never returns null.
 */
namespace VistaDB.Extra.Internal
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Reflection;
    using VistaDB;
    using VistaDB.DDA;
    using VistaDB.Engine.Core;
    using VistaDB.Extra;

    [DefaultMember("Item")]
    internal class RowCache : Dictionary<IVistaDBRow, IVistaDBRow>
    {
        public RowCache()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        [System.Runtime.CompilerServices.SpecialName()]
        internal IVistaDBRow GetItem(IVistaDBRow key)
        {
            IVistaDBRow row = base[key];
            if (row == null)
            {
                throw new Exception("HashTable for InternalRow cache is null");
            }
            return row;
        }

        [System.Runtime.CompilerServices.SpecialName()]
        internal void SetItem(IVistaDBRow key, IVistaDBRow row)
        {
            // Indexer assignment adds a new entry or overwrites an existing one for the same key,
            // so duplicate keys never throw; a null key throws ArgumentNullException.
            base[key] = row;
        }
    }
}
