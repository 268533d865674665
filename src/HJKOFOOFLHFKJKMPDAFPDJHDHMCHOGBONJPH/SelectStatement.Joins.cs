using System.Collections;
using System.Collections.Generic;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
    internal partial class SelectStatement : LOJHDKGIPLEACHIDHBDLJIELEKLFMNADIIBA, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN, VistaDB.Engine.Internal.IQueryResult
    {
        private void DCCFBBEMBCJJMIHOOIIFDHPNNHGMKEPHDEOB()
        {
            if (KAKEHGADDNMDFEHKALNFLJFJBBDAFJAGIODH != null) // If there's a WHERE loop - move to next record
            {
                KAKEHGADDNMDFEHKALNFLJFJBBDAFJAGIODH.LJPBCDBPHNGMBINPNNDCJHODEIHIIEKGBDLD();
                return;
            }

            if (queryResult == null) // If there's no data
            {
                if (IODAGLEIFFKENCGHBBFGLBCJFMCFCHHHLAOF) // Add new row to main table
                {
                    foreach (EJAFMPMNOHMIKOHALDJMNEEBIDAKKCICKPPN joinEntry in NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL)
                        joinEntry.GKPBFCDGEOHFJKLKFLBHEHGBCNCANLGAFELO().MPCABPFHKCJGKNJDIDIPNCHEIPPGMNJGNMDB(); // Change current row of join tables to append
                }
                else // Update any row
                {
                    foreach (EJAFMPMNOHMIKOHALDJMNEEBIDAKKCICKPPN joinEntry in NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL)
                        joinEntry.GKPBFCDGEOHFJKLKFLBHEHGBCNCANLGAFELO().ABLJAGGJJIAINIDECKPMGFAMFMKHABBPIGOO(); // Change current row in all join tables to append
                }
                for (int index = 0, count = NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.FLGNOEGINLLAINAOKDOBFOEPILEFLJMGKMNB(); index < count; index++) // Just clear all buffers, because we will add new one
                    NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetSignature().EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
                if (rowCallback != null)
                {
                    // With a callback and no main table, a single row built from the column
                    // buffers is passed straight to the callback and nothing is stored.
                    rowCallback(VistaDB.Engine.SQL.DataRowType.ResultColumnList, NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC, true);
                    return;
                }
                CPOANOCNJDAGGENCKDFFBAIJKFKPELOAOABG();
                queryResult.LHEGMECKKEAOELLIPHLOBMGGPNOBFBMIGHDM();
                // Values are set by index one at a time, because the buffer order does not match
                // the column order of the table.
                for (int index = 0; index < NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.FLGNOEGINLLAINAOKDOBFOEPILEFLJMGKMNB(); index++) // We can't use short syntax (Append method), because rows are not sorted
                    queryResult.JEJKCAGMPFKNNNAMOFOEBEAPHFMIIHGPLDBH(NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetSignature().FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN(), index); // Use quick method to build row
                queryResult.BHICEBDGAEHKCGGNBBLLMINCIEHLJCCBHFHN();
                return;
            }

            // An empty main table gives no join work; the parent cursor is closed, and the result
            // is finalized only when there is no callback.
            if (queryResult.RowCount == 0) // There's nothing in main table - cannot continue
            {
                DNLCCOJCKEPFCGMGGKLECLONELFNLMEBPGGP.Close();
                if (rowCallback == null)
                    CPOANOCNJDAGGENCKDFFBAIJKFKPELOAOABG();
                return;
            }

            AFJMHCGCLHDOEMHLDBBCLBOIEGFEMFJAHOFD mainRow = new AFJMHCGCLHDOEMHLDBBCLBOIEGFEMFJAHOFD(); // Holder of building row
            AFJMHCGCLHDOEMHLDBBCLBOIEGFEMFJAHOFD joinRow = new AFJMHCGCLHDOEMHLDBBCLBOIEGFEMFJAHOFD();

            // The column buffers are bound to mainRow once here and later reused, since only the
            // row's value array is replaced for each row.
            for (int index = 0; index < LJKCKFKDPPEKMMGPEIBJKPHEAKGHDPJLJAIJ.Count; index++) // We will alloc buffers only ones
            {
                PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM columnBuffer = LJKCKFKDPPEKMMGPEIBJKPHEAKGHDPJLJAIJ.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetSignature();
                columnBuffer.LGJJPDDNEBFKJEPEPMOJPNFDMNNEIMNGBHIH(mainRow, index);
            }

            // The join columns sit at the tail of the main table's columns, so their first index
            // is the total column count minus the join-column count; for example 10 columns with 3
            // join columns puts the first join column at index 7.
            int joinColumnsStart = queryResult.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG().Count - NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL.PDLHAOIBNBCNFCMDNNIKOBIPINJBCNLAJEIH(); // Where AllColumns starts in join tables
            FEPAPAGPHELJHPDFJKHMKDPIHEECPMADEHOG[] sortOrder;
            if (KIJBHBHMJKDGDAAPBICCMAELDGEMKBBHCAIM.Count == 0) // Build sort order
                sortOrder = null;
            else
            {
                sortOrder = new FEPAPAGPHELJHPDFJKHMKDPIHEECPMADEHOG[KIJBHBHMJKDGDAAPBICCMAELDGEMKBBHCAIM.Count];
                for (int index = 0, count = KIJBHBHMJKDGDAAPBICCMAELDGEMKBBHCAIM.Count; index < count; index++)
                {
                    sortOrder[index].ABNJGOPJJNCGBNOMMLILCJPMBFNPKNEJGPGN = LJKCKFKDPPEKMMGPEIBJKPHEAKGHDPJLJAIJ.IndexOf(KIJBHBHMJKDGDAAPBICCMAELDGEMKBBHCAIM[index]);
                    sortOrder[index].KMAFMHLHNJJHBHGJIDCAOLPIJBIDPGKLNPJK = false;
                }
            }
            bool hasSortOrder = (sortOrder != null);
            bool processed = false; // Have we found at least one row with all join tables matched
            ArrayList rowValues = null;
            List<FEPAPAGPHELJHPDFJKHMKDPIHEECPMADEHOG[]> joinOrders = null;
            List<int> joinIndexes = null;
            bool hasUnorderedJoins = false;
            if (rowCallback != null && !KGCIMLCMJEKPBNFFNGEIDDIHGDLECADMFLII) // We will need to send ArrayList when calling callback
            {
                // The list is filled with nulls up front so callers can assign by index; an
                // ArrayList made with a capacity still has a Count of zero.
                rowValues = new ArrayList(NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.FLGNOEGINLLAINAOKDOBFOEPILEFLJMGKMNB());
                for (int index = 0; index < NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.FLGNOEGINLLAINAOKDOBFOEPILEFLJMGKMNB(); index++)
                    rowValues.Add(null);
            }
            for (int index = 0; index < NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL.Count; index++) // Prepare join rows
            {
                PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP joinWrapper = NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL[index].GKPBFCDGEOHFJKLKFLBHEHGBCNCANLGAFELO();
                if (joinWrapper.FIBLHGBGJJJFPBHAEMHFMBGEKAEFBIPDCKIE())
                {
                    if (joinIndexes == null)
                    {
                        joinOrders = new List<FEPAPAGPHELJHPDFJKHMKDPIHEECPMADEHOG[]>();
                        joinIndexes = new List<int>();
                    }
                    FEPAPAGPHELJHPDFJKHMKDPIHEECPMADEHOG[] joinOrder;
                    if (hasSortOrder)
                    {
                        joinOrder = new FEPAPAGPHELJHPDFJKHMKDPIHEECPMADEHOG[sortOrder.Length + 1];
                        sortOrder.CopyTo(joinOrder, 0);
                        // The join column is appended after every sort column, so rows come out
                        // grouped by the sort key first and by this join's column inside each
                        // group.
                        joinOrder[sortOrder.Length].ABNJGOPJJNCGBNOMMLILCJPMBFNPKNEJGPGN = index + joinColumnsStart;
                        joinOrder[sortOrder.Length].KMAFMHLHNJJHBHGJIDCAOLPIJBIDPGKLNPJK = false;
                    }
                    else
                    {
                        joinOrder = new FEPAPAGPHELJHPDFJKHMKDPIHEECPMADEHOG[1];
                        joinOrder[0].ABNJGOPJJNCGBNOMMLILCJPMBFNPKNEJGPGN = index + joinColumnsStart;
                        joinOrder[0].KMAFMHLHNJJHBHGJIDCAOLPIJBIDPGKLNPJK = false;
                    }
                    joinOrders.Add(joinOrder);
                    joinIndexes.Add(index);
                }
                else
                    hasUnorderedJoins = true;
            }
            CPOANOCNJDAGGENCKDFFBAIJKFKPELOAOABG();
            // The join result is opened only in collect-all mode; in every other mode it stays
            // null and is never read.
            EOPHIPFIAJAOPBADHIJDJDLOOBKEDHDHHMLG joinResult = KGCIMLCMJEKPBNFFNGEIDDIHGDLECADMFLII ? IDOOCNOMPIFJCFEAOOHDJCOINFLGCJIBGFDB() : null;
            if (hasUnorderedJoins)
            {
                // The parent cursor is sorted on the select-list sort columns alone, so rows
                // sharing those values come next to each other and one output row is built per
                // group.
                if (hasSortOrder) // We need to change current row, because there are some rows in main table without joined rows in join tables
                    DNLCCOJCKEPFCGMGGKLECLONELFNLMEBPGGP.LGPPMCPJKOELKDJMNGJJOKIIBFLJAFMOLEMD(sortOrder, false, false); // We don't need to re-order - order won't change
                // When no join needs ordering, the last argument is true and this single pass is
                // also the last one; otherwise the ordered passes below still follow it.
                OHDPGAEJFLHMAPPAMDLJFFHHLPHKNCPPDLIJ(joinResult, mainRow, -1, true, rowValues, joinColumnsStart, hasSortOrder, joinOrders == null); // Process all rows in main table which don't have some (left outer join)
                processed = true; // We should not process it inside next step
            }
            if (KGCIMLCMJEKPBNFFNGEIDDIHGDLECADMFLII)
            {
                // Each ordered join takes its own pass with the parent sorted on the sort columns
                // plus that join's column; when there is no sort order, this is on the join column
                // alone.
                for (int index = 0, count = (joinOrders == null) ? 0 : joinOrders.Count; index < count; index++)
                {
                    DNLCCOJCKEPFCGMGGKLECLONELFNLMEBPGGP.LGPPMCPJKOELKDJMNGJJOKIIBFLJAFMOLEMD(joinOrders[index], false, true); // Will take a long time if sort order is set to external key
                    // Only the very first pass writes parent columns and appends rows; later
                    // passes run with isFirstPass false and add join values to the rows the first
                    // pass already produced, so this flag must flip to true after the first call.
                    OHDPGAEJFLHMAPPAMDLJFFHHLPHKNCPPDLIJ(joinResult, mainRow, joinIndexes[index], !processed, rowValues, joinColumnsStart, hasSortOrder, index == joinOrders.Count - 1);
                    processed = true;
                }
                // Parent-sourced buffers are bound back to mainRow so the filter loop below reads
                // values from the stored rows.
                for (int index = 0; index < NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.FLGNOEGINLLAINAOKDOBFOEPILEFLJMGKMNB(); index++) // Update row buffer for main table
                {
                    if (!NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetHasAggregate())
                    {
                        PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM columnBuffer = NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetSignature();
                        columnBuffer.LGJJPDDNEBFKJEPEPMOJPNFDMNNEIMNGBHIH(mainRow, index); // We need row buffers to re-use it
                    }
                }
                int columnIndex = NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL.Count;
                // Columns beyond the parent range take positions after the join entries, the same
                // layout written into joinResult.
                for (int index = NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.FLGNOEGINLLAINAOKDOBFOEPILEFLJMGKMNB(); index < NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.Count; index++) // Add parent columns also
                {
                    PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM columnBuffer = NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetSignature();
                    columnBuffer.LGJJPDDNEBFKJEPEPMOJPNFDMNNEIMNGBHIH(joinRow, columnIndex);
                    columnIndex++;
                }
                for (int index = 0; index < NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL.Count; index++) // Add columns for child tables
                {
                    NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL[index].GKPBFCDGEOHFJKLKFLBHEHGBCNCANLGAFELO().LGJJPDDNEBFKJEPEPMOJPNFDMNNEIMNGBHIH(joinRow, index);
                }

                queryResult.FirstRow();
                joinResult.FirstRow();
                while (!queryResult.EndOfTable)
                {
                    mainRow.Row = queryResult.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG();
                    joinRow.Row = joinResult.FPFPDLCOHAFMNGFIOLHLGMBDFCBFOHKMGIMG();
                    // Rows that fail the filter are removed from stored results, or only skipped
                    // when results go to a callback, and the produced-row counter is reduced to
                    // match.
                    if (LPHAHGLOKBNMGHJNKNGLMBGKHLFOOKJJDJPO.GIOJNMJMALFCIGMDDFMLNIJDOHAGDPOMJJDH()) // If row processed succesfully, or continue search (true), move to the next row
                    {
                        for (int index = 0; index < NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.FLGNOEGINLLAINAOKDOBFOEPILEFLJMGKMNB(); index++) // Update values in row buffer
                        {
                            ResultColumn columnWrapper = NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index);
                            if (columnWrapper.GetHasAggregate())
                                mainRow.Row[index].Value = columnWrapper.GetSignature().EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN().Value; // Row buffer is linked to current record in parent column
                        }
                        if (rowCallback != null)
                            rowCallback(VistaDB.Engine.SQL.DataRowType.TableRow, mainRow.Row, true); // We can't return current buffer - join tables has changed so buffer does not contain correct values
                        queryResult.NextRow();
                    }
                    else
                    {
                        if (rowCallback == null)
                            queryResult.IFMLBNAICEAPAKNCDOANIMAFDAFAPKPAEHCB(); // Row was read with short method - so we need to delete item
                        else
                            queryResult.NextRow();
                        BMHGDFGLNGPNIDCLHCLKNMJACOJKMBFOEIDG--;
                    }
                    joinResult.NextRow();
                }
                joinResult.Close();

                if (rowCallback != null)
                    queryResult.Close(); // All done
            }

            // The buffers are reset to their first row once all passes are done, so later reads
            // start from the beginning.
            for (int index = 0; index < LJKCKFKDPPEKMMGPEIBJKPHEAKGHDPJLJAIJ.Count; index++) // We can move to first row, because sorting isn't set
            {
                PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM columnBuffer = LJKCKFKDPPEKMMGPEIBJKPHEAKGHDPJLJAIJ.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetSignature();
                columnBuffer.BMPEMLIJLCEFLMNFFKJALKEFPNHGOIMIEGOC();
            }
            foreach (EJAFMPMNOHMIKOHALDJMNEEBIDAKKCICKPPN joinEntry in NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL)
                joinEntry.GKPBFCDGEOHFJKLKFLBHEHGBCNCANLGAFELO().BMPEMLIJLCEFLMNFFKJALKEFPNHGOIMIEGOC(); // We can move to first row, because sorting isn't set

            // The parent cursor is closed here, because keeping it open would upset sorting for
            // later work.
            DNLCCOJCKEPFCGMGGKLECLONELFNLMEBPGGP.Close(); // We don't need it any longer, and it mess up sorting
        }

        private void OHDPGAEJFLHMAPPAMDLJFFHHLPHKNCPPDLIJ(EOPHIPFIAJAOPBADHIJDJDLOOBKEDHDHHMLG joinResult, AFJMHCGCLHDOEMHLDBBCLBOIEGFEMFJAHOFD parentRow, int joinIndex, bool isFirstPass, ArrayList rowValues, int columnOffset, bool checkParentChanged, bool isLastPass)
        {
            bool rowStarted = false; // Not found rows in join tables
            bool parentChanged;
            VistaDB.Engine.Internal.IRowBufferInternal previousRow = null; // Global variable was changed - need to re-read it, so we use local variable
            VistaDB.Engine.Internal.IRowBufferInternal currentRow = null; // Will catch next value
            bool writeDirect = (rowCallback == null || rowValues == null);
            bool singleJoin = (joinIndex >= 0);
            // The produced-row counter is reset at the start of every pass, so the row limit
            // applies to each pass on its own.
            BMHGDFGLNGPNIDCLHCLKNMJACOJKMBFOEIDG = 0; // Zeroing RowCount
            DNLCCOJCKEPFCGMGGKLECLONELFNLMEBPGGP.FirstRow(); // Parent table will move as first
            // On later passes the output is walked again from its first row so that join values
            // line up with rows written in the first pass.
            if (!isFirstPass) // If join table already changed - don't move - we should process it - but for main table move!
            {
                if (KGCIMLCMJEKPBNFFNGEIDDIHGDLECADMFLII)
                    joinResult.FirstRow();
                else
                    queryResult.FirstRow();
            }
            while (true)
            {
                parentChanged = DNLCCOJCKEPFCGMGGKLECLONELFNLMEBPGGP.EndOfTable;
                if (!parentChanged) // If parent not at end of table - we need to check all required join tables
                {
                    if (rowStarted) // Not first time
                    {
                        if (checkParentChanged) // Check if not changed in main table
                        {
                            currentRow = DNLCCOJCKEPFCGMGGKLECLONELFNLMEBPGGP.PIGPGGLEPLIGJFBKMMFKJHEGAECKGIHGIPIF(); // Get full row
                            if (!singleJoin) // We have full row, not specific column
                            {
                                // Without a single join the whole row is compared, so both a
                                // cursor move and a change in data count as a new parent.
                                if (!currentRow.Equals(previousRow)) // Have parent table moved, or data was changed?
                                    parentChanged = true;
                            }
                            else
                            {
                                // The last column of the row is a null flag and is left out, so
                                // only the real key values decide whether the parent moved.
                                for (int index = 0; index < currentRow.Count - 1; index++)
                                {
                                    if (currentRow[index].Compare(previousRow[index]) != 0) // Compare all columns except last null flag
                                    {
                                        parentChanged = true; // Moved because of more that one search value
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // The previous row is stored only when change checks are enabled; if they
                        // are not, previousRow stays null and is never compared.
                        previousRow = checkParentChanged ? DNLCCOJCKEPFCGMGGKLECLONELFNLMEBPGGP.PIGPGGLEPLIGJFBKMMFKJHEGAECKGIHGIPIF() : null; // Store value for future checks only if checkParentChanged is true
                        parentRow.Row = DNLCCOJCKEPFCGMGGKLECLONELFNLMEBPGGP.JIOINDJKIHOHIALOKEPACBALLLLMJIINBLBC(); // Store all columns
                    }
                }
                // A new output row is closed when the parent changes; on the first iteration
                // rowStarted is still false, so nothing is written and only the join columns for
                // the first parent are set.
                if (parentChanged || !rowStarted) // If not found, or last table
                {
                    if (rowStarted) // If found - process row
                    {
                        // A false result means the row limit has been reached, so the scan ends
                        // here without moving the parent cursor on.
                        if (!OEAMIGPPMEECEOMIGDPIJNNKBLJJIPMEIAAM(joinResult, joinIndex, writeDirect, isFirstPass, rowValues, parentRow))
                            return; // We did not expect any results - break loops

                        // previousRow and parentRow are refreshed only while rows remain; at end
                        // of table the loop ends below and no further comparison is made.
                        if (!DNLCCOJCKEPFCGMGGKLECLONELFNLMEBPGGP.EndOfTable)
                        {
                            previousRow = currentRow;
                            parentRow.Row = DNLCCOJCKEPFCGMGGKLECLONELFNLMEBPGGP.JIOINDJKIHOHIALOKEPACBALLLLMJIINBLBC();
                        }
                    }
                    else
                        rowStarted = true;

                    // This fills the join columns for the new parent from the parent cursor, and
                    // sets null for joins that have no value at this level.
                    ANPGEADIMBAFHNFDOGIGFLMFKALCBIGBIONL(joinIndex, columnOffset); // This is levels != levels of tables - so we need to set it off
                }
                else
                {
                    // The parent has not changed, so this row only adds values at the current
                    // level; no new output row is started.
                    LLOPCAEKDFNIOMBJAPCMNBOMMJLIEHPFDLBF(joinIndex, columnOffset); // Levels don't match - so add null values for this level
                }

                // The end-of-table check comes after processing so the last parent group is still
                // written before the loop returns.
                if (DNLCCOJCKEPFCGMGGKLECLONELFNLMEBPGGP.EndOfTable)
                    return;
                DNLCCOJCKEPFCGMGGKLECLONELFNLMEBPGGP.NextRow();
            }
        }

        private bool OEAMIGPPMEECEOMIGDPIJNNKBLJJIPMEIAAM(EOPHIPFIAJAOPBADHIJDJDLOOBKEDHDHHMLG joinResult, int joinIndex, bool writeDirect, bool isFirstPass, ArrayList rowValues, AFJMHCGCLHDOEMHLDBBCLBOIEGFEMFJAHOFD parentRow)
        {
            int columnIndex; // Index a row_buffers
            SelectStatement.ResultColumn columnWrapper; // Row buffer
            PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP joinWrapper;// Join table wrapper

            // With a specific join index only that join's buffer is switched; otherwise every
            // unordered join is switched and ordered joins keep their current row.
            if (joinIndex >= 0)
                NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL[joinIndex].GKPBFCDGEOHFJKLKFLBHEHGBCNCANLGAFELO().MPCABPFHKCJGKNJDIDIPNCHEIPPGMNJGNMDB(); // Setting row_buffer to AllColumns for all matching rows
            else
                foreach (EJAFMPMNOHMIKOHALDJMNEEBIDAKKCICKPPN joinEntry in NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL)
                    if (!joinEntry.GKPBFCDGEOHFJKLKFLBHEHGBCNCANLGAFELO().FIBLHGBGJJJFPBHAEMHFMBGEKAEFBIPDCKIE()) // Don't change current row in this order
                        joinEntry.GKPBFCDGEOHFJKLKFLBHEHGBCNCANLGAFELO().MPCABPFHKCJGKNJDIDIPNCHEIPPGMNJGNMDB();

            // When the full row is not being collected, the filter is checked first; a row that
            // fails it is skipped, yet true is still returned so scanning goes on.
            if (!KGCIMLCMJEKPBNFFNGEIDDIHGDLECADMFLII && !LPHAHGLOKBNMGHJNKNGLMBGKHLFOOKJJDJPO.GIOJNMJMALFCIGMDDFMLNIJDOHAGDPOMJJDH()) // When we have to choose only one row - move forward only if we can return search results
                return true; // Continue loop

            if (writeDirect) // We can update row only if it was not changed
            {
                if (isFirstPass)
                {
                    queryResult.LHEGMECKKEAOELLIPHLOBMGGPNOBFBMIGHDM();
                    if (KGCIMLCMJEKPBNFFNGEIDDIHGDLECADMFLII) // We can change row only if it was not re-ordered
                        joinResult.LHEGMECKKEAOELLIPHLOBMGGPNOBFBMIGHDM();
                }
            }

            columnIndex = 0; // First column is on zero position

            // In the collect-all mode parent columns are written only on the first pass; later
            // passes fill in join columns only.
            if (isFirstPass || !KGCIMLCMJEKPBNFFNGEIDDIHGDLECADMFLII) // Update parent table columns
            {
                for (int index = 0; index < NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.FLGNOEGINLLAINAOKDOBFOEPILEFLJMGKMNB(); index++)
                {
                    columnWrapper = NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index);
                    if (!columnWrapper.GetHasAggregate())
                    {
                        if (isFirstPass)
                        {
                            if (writeDirect)
                                queryResult.JEJKCAGMPFKNNNAMOFOEBEAPHFMIIHGPLDBH(parentRow.Row[columnIndex], index); // Copy results from parent tables
                            else
                                rowValues[index] = parentRow.Row[columnIndex];
                            // columnIndex advances only across parent-sourced columns, because
                            // parentRow holds just those values in order.
                            columnIndex++;
                        }
                    }
                    else if (!KGCIMLCMJEKPBNFFNGEIDDIHGDLECADMFLII) // We need to copy values only if we need to use all row values
                    {
                        if (writeDirect)
                            queryResult.JEJKCAGMPFKNNNAMOFOEBEAPHFMIIHGPLDBH(columnWrapper.GetSignature().EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(), index);
                        else
                            rowValues[index] = columnWrapper.GetSignature().EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
                    }
                }
            }

            if (KGCIMLCMJEKPBNFFNGEIDDIHGDLECADMFLII) // We need all join entries
            {
                for (int index = 0; index < NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL.Count; index++) // Just add all join entries to row buffer
                {
                    joinWrapper = NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL[index].GKPBFCDGEOHFJKLKFLBHEHGBCNCANLGAFELO();
                    if ((joinIndex < 0 && !joinWrapper.FIBLHGBGJJJFPBHAEMHFMBGEKAEFBIPDCKIE()) || (joinIndex == index))
                        joinResult.JEJKCAGMPFKNNNAMOFOEBEAPHFMIIHGPLDBH(joinWrapper.FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN(), index);
                }
                // Parent columns in the join result start after one slot for each join entry,
                // which matches the layout built in the main method.
                columnIndex = NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL.Count;
                for (int index = NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.FLGNOEGINLLAINAOKDOBFOEPILEFLJMGKMNB(); index < NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.Count; index++)
                {
                    columnWrapper = NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index);
                    joinResult.JEJKCAGMPFKNNNAMOFOEBEAPHFMIIHGPLDBH(columnWrapper.GetSignature().EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(), columnIndex);
                    columnIndex++;
                }
                joinResult.BHICEBDGAEHKCGGNBBLLMINCIEHLJCCBHFHN(); // Add all rows to queue
                // On a later pass the existing row is updated in place and the cursor moves on; on
                // the first pass a new row is also written to the main table.
                if (!isFirstPass)
                    joinResult.NextRow(); // If only row buffer is updated - we require next row only for Insert method
                else
                    queryResult.BHICEBDGAEHKCGGNBBLLMINCIEHLJCCBHFHN(); // Write it here to speed up looping later
            }
            else if (writeDirect)
            {
                queryResult.BHICEBDGAEHKCGGNBBLLMINCIEHLJCCBHFHN();
                if (!isFirstPass)
                    queryResult.NextRow();
            }
            else
                rowCallback(VistaDB.Engine.SQL.DataRowType.ArrayList, rowValues, true); // Copy directy from main table

            BMHGDFGLNGPNIDCLHCLKNMJACOJKMBFOEIDG++;
            // Returns true to keep scanning while the produced-row count is below the limit from
            // FELPMKIHAOLOCCLEBHCJAJGDIMGAHDONBBPH, or when NFJIFKPEGONJBKBCFNOGEPKKPOOOHCIAKMMJ
            // is set and unionQuery is null; returning false makes the
            // caller stop the whole pass at once.
            return FELPMKIHAOLOCCLEBHCJAJGDIMGAHDONBBPH() > BMHGDFGLNGPNIDCLHCLKNMJACOJKMBFOEIDG || (NFJIFKPEGONJBKBCFNOGEPKKPOOOHCIAKMMJ && unionQuery == null); // Don't wait - if one row is enough
        }

        private void ANPGEADIMBAFHNFDOGIGFLMFKALCBIGBIONL(int joinIndex, int columnOffset)
        {
            PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP joinWrapper;// Join table wrapper
            int columnIndex = columnOffset;
            for (int index = 0; index < NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL.Count; index++)
            {
                joinWrapper = NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL[index].GKPBFCDGEOHFJKLKFLBHEHGBCNCANLGAFELO();
                if (joinWrapper.IKAEHJMPNJPDMHCBEAHKHHHABILFBIGGCCEE() == null)
                {
                    // A join with no linked column gets null, since there is no parent value to
                    // copy for it.
                    if ((joinIndex < 0 && !joinWrapper.FIBLHGBGJJJFPBHAEMHFMBGEKAEFBIPDCKIE()) || (joinIndex == index)) // If the main table and join tables are obe item behind, we have detail with no master - so we need to set nulls
                        joinWrapper.KANHMMNHEOMEFBHEBDPOIBALCPKEGJECEGLF(null);
                }
                else
                {
                    if ((joinIndex < 0 && !joinWrapper.FIBLHGBGJJJFPBHAEMHFMBGEKAEFBIPDCKIE()) || (joinIndex == index)) // If the main table and join tables are obe item behind, we have detail with no master - so we need to set nulls
                    {
                        // columnIndex moves only past joins that have a linked column, so parent
                        // columns are read in step with those joins, starting at columnOffset.
                        object value = DNLCCOJCKEPFCGMGGKLECLONELFNLMEBPGGP.GetColumn(columnIndex).Value; // Parent table is obe item ahead - move it bask, and put value to join table
                        joinWrapper.KANHMMNHEOMEFBHEBDPOIBALCPKEGJECEGLF(value);
                    }
                    columnIndex++;
                }
            }
        }
    }
}
