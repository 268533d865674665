using System.Collections.Generic;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal partial class HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI
    {
        /// <summary>
        /// One change of a row: its image before (null for an inserted row) and after (null for
        /// a deleted row).
        /// </summary>
        internal class Change
        {
            internal Row Before;
            internal Row After;
        }

        private List<Change> changes = new List<Change>();

        /// <summary>
        /// The log of the storage named name for the transaction given, kept in memory only.
        /// </summary>
        internal static HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI ForTransaction(Database database, string name, uint transactionId)
        {
            HFKNLOLGJMJDGJOPHBONNHHMJIGEBEAHGIFI log = NNGDKKCFGENGALPBFKDCBLCLKBPPADFIEINK(database, name);
            log.MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().CBNCJNFIHGHCDCJILKNICJIGBBPFNILDLFLM(transactionId);
            return log;
        }

        /// <summary>
        /// Records a change; the header counts the rows the transaction changed.
        /// </summary>
        internal void Record(Row before, Row after)
        {
            Change change = new Change();
            change.Before = before == null ? null : before.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
            change.After = after == null ? null : after.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
            changes.Add(change);
            MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().FJICMPNPLOFFMCJDJDGHMIHAIKJPEHPNHNCM((uint)changes.Count);
        }

        /// <summary>
        /// The changes recorded, the last first: the order they are undone in.
        /// </summary>
        internal List<Change> ChangesToUndo()
        {
            List<Change> result = new List<Change>(changes);
            result.Reverse();
            return result;
        }
    }
}
