/*
 * Performs one accumulate step inside a filter expression. It reads a row position from the stack
 * slot at index and copies that position's current value from the table's running row into
 * resultRow. It then adds the operand from slot index + 1 into the running column, bumps a counter
 * on the running row and leaves a true value in the slot.
 */
using System;
using VistaDB;
namespace FilterOperators
{
    internal class AccumulateOperator : GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM
    {
        protected override void FGNAHIPEIBPNHNNDIODOCAOEJINFLPHOIDCA(GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.JEGDGMGKBGCBGNOAGLEKMBDEIHKFPNOMKENK stack, System.Int32 index, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CLBJGGCGBABMHGKGGDJJLOALJLKBNBFKJPBN processor, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BOFBMNEILJCOADCJEDLPAGGMDEICKOBBMMPA table, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row resultRow, ref System.Boolean handled, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row extraRow)
        {
            GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA entry = stack[index];
            GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.NCGKNFIAICBJLCIDJBIGBJFILLOEJJKBLJAA operand = stack[index + 1];
            // The same RowIndex addresses both currentRow and resultRow.
            System.Int32 rowIndex = entry.GetValue().RowIndex;
            HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row currentRow = ((NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI)table).FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG();
            HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column current = currentRow[rowIndex];
            HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column result = resultRow[rowIndex];
            // resultRow receives the value from before the addition below, so with current 5 and
            // operand 3, the result column gets 5.
            result.Value = current.Value;
            current += operand.GetValue();
            currentRow.EGBJFDKJCGOHMINAELNJIAPCBLGGNKMOKADJ(currentRow.IBHHCMEOHECPGPHNPICBMECMGAIJGOBEDODJ() + 1u);
            // Unlike TrueOperator, the slot receives the shared TrueValue column itself, not the
            // result of JGGFEGCMAKKKGNJKPPPJEDFHJDIDMFMAHPBH(false).
            entry.SetValue(TrueOperator.TrueValue);
        }
    }
}
