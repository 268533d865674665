using System;
using System.Globalization;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal partial class DataStorage
    {
        internal partial class DNFCLLMIMCHABJINFMFCJGDPIDKOOCHBCIJA
        {
            /// <summary>
            /// When the header was last read from its page.
            /// </summary>
            private DateTime readTime = DateTime.Now;

            /// <summary>
            /// The field holding the page of the root node of the storage's B+tree.
            /// </summary>
            private int rootIndex;

            /// <summary>
            /// The field of a table header holding where the table's identities stand, an entry
            /// a column: its index, its seed and the last value it gave.
            /// </summary>
            private int identitiesIndex;

            /// <summary>
            /// The header of a table storage: it heads the B+tree of the table's rows.
            /// </summary>
            internal static DNFCLLMIMCHABJINFMFCJGDPIDKOOCHBCIJA Create(BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA storage, int pageSize, CultureInfo culture)
            {
                DNFCLLMIMCHABJINFMFCJGDPIDKOOCHBCIJA header = new DNFCLLMIMCHABJINFMFCJGDPIDKOOCHBCIJA(storage, EGMDGFLBGIDCGJENMOAMAJLCHCODAKCLAIND.HeaderId.BplusTreeRootNode, NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI.Type.Unique, pageSize, culture);
                header.identitiesIndex = header.OLIOOOACBBGIGFEGIMFNHPLBBGJFHNOKFGIC(new CJCPGFKDDJHMJNEFCDADIIFLCOEMDBMOOIBJ(string.Empty, 1024, 1252, CultureInfo.InvariantCulture, false));
                return header;
            }

            internal string GetIdentities()
            {
                return (string)base[identitiesIndex].Value;
            }

            internal void SetIdentities(string value)
            {
                GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM(GetIdentities() != value);
                base[identitiesIndex].Value = value;
            }

            internal ulong GetRootNode()
            {
                return (ulong)(long)base[rootIndex].Value;
            }

            internal void SetRootNode(ulong nodeId)
            {
                GKIOJNDODBOBAMLIDDMLINPKFHCAPAKCGMLM(GetRootNode() != nodeId);
                base[rootIndex].Value = (long)nodeId;
            }

            internal DateTime GetTimestamp()
            {
                return readTime;
            }

            internal void Activate(ulong rowId)
            {
                OnActivate(rowId);
            }

            internal bool ActivateSchema()
            {
                return OnActivateSchema();
            }

            internal Row AllocateDefaultRow(Row row)
            {
                return OnAllocateDefaultRow(row);
            }

            internal void CreateSchema(VistaDB.DDA.IVistaDBTableSchema schema)
            {
                OnCreateSchema(schema);
            }

            internal void RegisterSchema(VistaDB.DDA.IVistaDBTableSchema schema)
            {
                OnRegisterSchema(schema);
            }

            internal void KeepVersion()
            {
                DoKeepVersion();
            }

            /// <summary>
            /// Takes the header fields again from the page buffer, after fields were added to
            /// the header.
            /// </summary>
            internal void HNBHEJIIKOBOKMJLOEDLLCLGNAIHNJJIJGFB()
            {
                HNBHEJIIKOBOKMJLOEDLLCLGNAIHNJJIJGFB(pageBuffer, 0, null);
            }

            /// <summary>
            /// Reads the header from its page.
            /// </summary>
            protected virtual void OnActivate(ulong rowId)
            {
                ADBKADLCEELBLMKIFFOIAFIICGMJIOCCIMME(rowId);
                readTime = DateTime.Now;
            }

            /// <summary>
            /// A table header keeps no columns: the table's columns come from its schema.
            /// </summary>
            protected virtual Row OnAllocateDefaultRow(Row row)
            {
                return row;
            }

            protected virtual void OnCreateSchema(VistaDB.DDA.IVistaDBTableSchema schema)
            {
            }

            /// <summary>
            /// Whether the header must be read again for its schema; a table header reads all
            /// of it at once.
            /// </summary>
            protected virtual bool OnActivateSchema()
            {
                return false;
            }

            protected virtual void OnRegisterSchema(VistaDB.DDA.IVistaDBTableSchema e)
            {
            }
        }
    }
}
