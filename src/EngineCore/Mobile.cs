/*
 * Declares internal contracts with no logic of their own. They cover a row transformer given a
 * context, a row, a filter and a row id; a source table read through Open, First, Next and Close
 * into a caller-supplied row buffer; a column value presence test; and a small index-plus-validity
 * struct.
 */
using System;

using EngineCore;

namespace EngineCore
{
    internal interface IRowTransformer
    {
        HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row Transform(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN context, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row row, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI filter, long rowId);
    }

    internal interface ISourceTable
    {
        VistaDB.VistaDBType[] GetColumnTypes();
        string[] GetColumnNames();
        void Open();
        /// <summary>
        /// First and Next fill the buffer passed in and report success as a bool, so one buffer can
        /// be reused across the whole scan.
        /// </summary>
        bool First(VistaDB.Engine.Internal.IRowBufferInternal buffer);
        bool Next(VistaDB.Engine.Internal.IRowBufferInternal buffer);
        void Close();
        VistaDB.Engine.SQL.SignatureType Prepare();
    }

    internal interface IValueChecker
    {
        bool IsValuePresent(VistaDB.Engine.Internal.IVistaDBColumnEx value);
    }

    internal struct RowState
    {
        public int Index;
        public bool IsValid;
    }
}
