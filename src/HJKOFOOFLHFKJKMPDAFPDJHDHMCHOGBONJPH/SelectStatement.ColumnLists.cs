/*
 * Keeps the result column list of a SELECT statement and the ordering items that point into it.
 * The column list holds a leading block of visibleColumnCount columns followed by further columns,
 * which name lookups add or move in and count in reservedCount. The list also expands columns
 * whose Prepare fails into the columns their signature yields, generates unique names, and checks
 * aggregate columns against the rest. An ordering item stores the ordinal, or the table and column
 * name, it was parsed from. When resolved, it looks its column up in the statement's column list
 * and records the column and its position at that moment.
 */
using System;
using System.Collections.Generic;
using VistaDB.Diagnostic;
using HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH;
namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH {
    internal partial class SelectStatement : LOJHDKGIPLEACHIDHBDLJIELEKLFMNADIIBA, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN, VistaDB.Engine.Internal.IQueryResult {
        internal partial class AFDKKFMKANPCNAKALIPGLLJMMJGMPIMNAGJO : System.Collections.Generic.List<SelectStatement.ResultColumn> {
            /// <summary>
            /// Returns the column that a reference to tableName.columnName resolves to, adding one
            /// if none matches. Columns are scanned in list order and the first hit wins. With
            /// tableName null, any column whose alias equals columnName matches, and so does any *
            /// column, even for a name it never mentions.
            /// </summary>
            public SelectStatement.ResultColumn DJGACMEOEMAAKIFHDKJOIMBBJEDOOJJIACNP(string tableName, string columnName, SqlParser statement) {
                SelectStatement.ResultColumn column = null;
                PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM signature;
                PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.ColumnSignature columnSignature;
                string alias;
                int foundIndex = -1;
                for (int index = 0; index < Count; index++) {
                    column = (SelectStatement.ResultColumn)this[index];
                    // A null tableName matches on alias alone, whatever kind of signature the
                    // column has.
                    if (tableName == null && parent.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(columnName, column.GetAlias(), true) == 0) {
                        foundIndex = index;
                        break;
                    }
                    signature = column.GetSignature();
                    if (signature.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == VistaDB.Engine.SQL.SignatureType.Column || signature.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == VistaDB.Engine.SQL.SignatureType.ExternalColumn) {
                        columnSignature = (PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.ColumnSignature)signature;
                        // && binds before ||, so a differing alias always skips the column, while
                        // a differing table name counts only when a table name was given.
                        if (tableName != null && parent.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(tableName, column.GetTableName(), true) != 0 || parent.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(columnName, column.GetAlias(), true) != 0) {
                            continue;
                        }
                        foundIndex = index;
                        break;
                    }
                    // Reached only for other signature kinds, since plain and external columns
                    // either matched or continued above. A * column matches when either side has
                    // no table name or the two are equal.
                    if (signature.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == VistaDB.Engine.SQL.SignatureType.MultiplyColumn) {
                        columnSignature = (PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.ColumnSignature)signature;
                        if (tableName == null || column.GetTableName() == null || parent.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(tableName, column.GetTableName(), true) == 0) {
                            foundIndex = index;
                            break;
                        }
                    }
                }
                if (foundIndex >= 0) {
                    // A matching column found past the leading block (a hidden GROUP BY column)
                    // is moved into it and flagged false, so a column referenced again joins the
                    // counted part instead of being added twice; like a new column it is counted
                    // apart from the columns the result shows.
                    if (foundIndex >= visibleColumnCount) {
                        column = NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(foundIndex);
                        column.SetHidden(false);
                        RemoveAt(foundIndex);
                        // Inserting at index visibleColumnCount places the column right after the
                        // leading block.
                        InsertColumn(visibleColumnCount, column);
                        reservedCount++;
                    }
                    // A match already inside the leading block is returned where it is, with
                    // neither counter changed.
                    return column;
                }
                // No match, so a new column signature is built from the reference and named by the
                // generator below, which adds numeric suffixes on clashes.
                columnSignature = PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.ColumnSignature.Create(tableName, columnName, statement);
                alias = LCKKBDLCJGGKHPKEBFHFOAJHGDGNLCAEMGNE(columnSignature);
                column = new SelectStatement.ResultColumn((PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM)columnSignature, alias, false, (string)null);
                InsertColumn(visibleColumnCount, column);
                // Newly created columns raise this counter, as moved columns do above.
                reservedCount++;
                return column;
            }
            /// <summary>
            /// Two lists are equal only with the same length and IsEqual columns at every position.
            /// Order matters, so the same columns in another order compare unequal.
            /// </summary>
            public bool HLILMCHBIPLGBNDGBMCKBECIFPEMFFIBGCGI(SelectStatement.AFDKKFMKANPCNAKALIPGLLJMMJGMPIMNAGJO other) {
                if (Count != other.Count) {
                    return false;
                }
                int index = 0;
                int count = Count;
                while (index < count) {
                    if (!NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).IsEqual(other.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index))) {
                        return false;
                    }
                    index++;
                }
                return true;
            }
            /// <summary>
            /// Forwards the signature call of the same name to every column in list order, hidden
            /// ones included.
            /// </summary>
            public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN() {
                int index = 0;
                int count = Count;
                while (index < count) {
                    NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetSignature().EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
                    index++;
                }
            }
            /// <summary>
            /// Prepares every column, expanding those whose Prepare returns false. Then, if the
            /// parent statement's flag is set, it checks each aggregate column in the leading block
            /// against the non-aggregate columns.
            /// </summary>
            public void IJIAOHKMKFKMCNKIGHMHGOKBFPJJEHHCGJLO() {
                System.Collections.Generic.List<PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.ColumnSignature> expanded = new System.Collections.Generic.List<PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.ColumnSignature>();
                int index = 0;
                int count = Count;
                while (index < count) {
                    SelectStatement.ResultColumn column = NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index);
                    // A column whose Prepare fails is replaced in place by the column signatures
                    // its signature appends, and the leading-block count drops by one for the
                    // removed column.
                    if (!column.Prepare()) {
                        visibleColumnCount--;
                        ((PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.ColumnSignature)column.GetSignature()).AppendColumnSignature(expanded);
                        RemoveAt(index);
                        int expandedCount = expanded.Count;
                        int offset = 0;
                        while (offset < expandedCount) {
                            PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.ColumnSignature expandedColumn = expanded[offset];
                            string name = LCKKBDLCJGGKHPKEBFHFOAJHGDGNLCAEMGNE(expandedColumn);
                            // Names are generated while earlier expanded columns are already in
                            // the list, so repeated names get numeric suffixes.
                            InsertColumn(index + offset, new SelectStatement.ResultColumn(expandedColumn, name));
                            offset++;
                        }
                        // The removed column becomes expandedCount columns, so count grows and
                        // index skips by expandedCount - 1, and the inserted columns are not
                        // prepared here. Example: [A, *, B] with * giving X, Y, Z becomes [A, X,
                        // Y, Z, B]; count goes from 3 to 5 and index from 1 to 3, then to 4, which
                        // is B. If nothing was appended, both fall by one and the loop reads the
                        // element that slid into the removed slot.
                        expandedCount--;
                        count += expandedCount;
                        index += expandedCount;
                        // The buffer is reused for the next failing column, so it must be emptied
                        // here.
                        expanded.Clear();
                    }
                    index++;
                }
                if (!parent.AFODAKPPJJFDKMEFMPOIIPDMEKHKADMDBPBC) {
                    return;
                }
                index = 0;
                count = visibleColumnCount;
                // Only columns in the leading block are checked, but each is compared with every
                // non-aggregate column in the whole list.
                while (index < count) {
                    SelectStatement.ResultColumn column = NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index);
                    if (column.GetHasAggregate()) {
                        int columnCount = column.GetSignature().ColumnCount;
                        int usedCount = 0;
                        System.Collections.IEnumerator enumerator = GetEnumerator();
                        try {
                            while (enumerator.MoveNext()) {
                                SelectStatement.ResultColumn other = (SelectStatement.ResultColumn)enumerator.Current;
                                if (!other.GetHasAggregate()) {
                                    // usedCount is passed by ref, so the total builds up across
                                    // all non-aggregate columns before the comparison below.
                                    column.GetSignature().HIHBJHGLHLBMEFDJEPDCHACHCMBPIOEEMJEG(other.GetSignature(), ref usedCount);
                                }
                            }
                        } finally {
                            if (enumerator is IDisposable) {
                                ((IDisposable)enumerator).Dispose();
                            }
                        }
                        // More uses than the aggregate column's own ColumnCount raise error 562
                        // with the column alias and two values from its signature.
                        if (usedCount > columnCount) {
                            throw new VistaDB.Diagnostic.VistaDBSQLException(562, column.GetAlias(), column.GetSignature().FJLFDGHBKBPMFFHNCHGBCFGLHJKDGDIJDKHJ(), column.GetSignature().KJLNIILEPPFBFOFBGONANIHEHHOODFJDGNBD());
                        }
                    }
                    index++;
                }
            }
            /// <summary>
            /// Produces a column name not yet in the list. Example: for a column signature named
            /// Id, with Id and Id_1 present, Id is taken, then Id_1 is taken, so Id_2 is returned.
            /// Other signatures, and a null one, start from Column_1 and count up the same way.
            /// </summary>
            public string LCKKBDLCJGGKHPKEBFHFOAJHGDGNLCAEMGNE(PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM signature) {
                if (signature != (PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM)null && signature.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == VistaDB.Engine.SQL.SignatureType.MultiplyColumn) {
                    // A * column always gets the name * with no uniqueness check, so several
                    // columns may share it.
                    return "*";
                }
                string baseName;
                string name;
                int counter = 0;
                if (signature != (PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM)null && (signature.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == VistaDB.Engine.SQL.SignatureType.Column || signature.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == VistaDB.Engine.SQL.SignatureType.ExternalColumn)) {
                    baseName = ((PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.ColumnSignature)signature).Column;
                    name = baseName;
                } else {
                    counter++;
                    baseName = "Column";
                    name = "Column_" + counter.ToString();
                }
                // Uniqueness is decided by IndexOfColumn on the candidate name.
                while (IndexOfColumn(name) >= 0) {
                    counter++;
                    name = baseName + "_" + counter.ToString();
                }
                return name;
            }
            /// <summary>
            /// Finds the first column, in list order, that matches by any of four rules: table
            /// alias and column name; table name and column name; alias with a missing or equal
            /// table name; or alias and table alias. All rules are tried on one column before
            /// moving on, so an earlier column meeting a later rule beats a later column meeting an
            /// earlier rule. Returns null when nothing matches.
            /// </summary>
            public SelectStatement.ResultColumn DFPIFMFNFJJOPIBBHPFEAAPHGJJOOHIIOKLF(string tableName, string columnName) {
                SelectStatement.ResultColumn result = null;
                System.Collections.IEnumerator enumerator = GetEnumerator();
                try {
                    while (enumerator.MoveNext()) {
                        SelectStatement.ResultColumn column = (SelectStatement.ResultColumn)enumerator.Current;
                        if (parent.CLHDMBENNHFMICPLBPLLAFMKOMHFGPCCDJML.FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(column.GetTableAlias(), tableName, true) == 0 && parent.CLHDMBENNHFMICPLBPLLAFMKOMHFGPCCDJML.FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(column.GetColumnName(), columnName, true) == 0) {
                            result = column;
                            return result;
                        }
                        if (parent.CLHDMBENNHFMICPLBPLLAFMKOMHFGPCCDJML.FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(column.GetTableName(), tableName, true) == 0 && parent.CLHDMBENNHFMICPLBPLLAFMKOMHFGPCCDJML.FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(column.GetColumnName(), columnName, true) == 0) {
                            result = column;
                            return result;
                        }
                        if (parent.CLHDMBENNHFMICPLBPLLAFMKOMHFGPCCDJML.FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(column.GetAlias(), columnName, true) == 0) {
                            // A column with a null or empty table name matches on its alias for
                            // any tableName.
                            if (string.IsNullOrEmpty(column.GetTableName()) || parent.CLHDMBENNHFMICPLBPLLAFMKOMHFGPCCDJML.FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(column.GetTableName(), tableName, true) == 0) {
                                result = column;
                                return result;
                            }
                        }
                        if (parent.CLHDMBENNHFMICPLBPLLAFMKOMHFGPCCDJML.FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(column.GetAlias(), columnName, true) == 0 && parent.CLHDMBENNHFMICPLBPLLAFMKOMHFGPCCDJML.FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(column.GetTableAlias(), tableName, true) == 0) {
                            result = column;
                            return result;
                        }
                    }
                } finally {
                    if (enumerator is IDisposable) {
                        ((IDisposable)enumerator).Dispose();
                    }
                }
                return null;
            }
            /// <summary>
            /// Marks every column's signature as changed; the method below clears the mark again.
            /// </summary>
            public void NLLHJMCLNEOEAGAICJIEACJINPBGNBBBOOJF() {
                int index = 0;
                int count = Count;
                while (index < count) {
                    NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetSignature().SetChanged();
                    index++;
                }
            }
            public void FEDCJEFLNALIFLHLHDJPDBNCGFIJDFBNOCLC() {
                int index = 0;
                int count = Count;
                while (index < count) {
                    NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).GetSignature().ClearChanged();
                    index++;
                }
            }
            /// <summary>
            /// Returns null instead of throwing when index is out of range, so an ordering ordinal
            /// of 0 arrives as -1 and ends in error 567.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            public SelectStatement.ResultColumn NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(int index) {
                if (index < 0 || index >= Count) {
                    return null;
                }
                return (SelectStatement.ResultColumn)this[index];
            }
            /// <summary>
            /// Name lookup through IndexOfColumn; null when the name is absent.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            public SelectStatement.ResultColumn NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(string name) {
                int index = IndexOfColumn(name);
                if (index < 0) {
                    return null;
                }
                return (SelectStatement.ResultColumn)this[index];
            }
            /// <summary>
            /// Same as the name lookup, but keyed on a signature.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            public SelectStatement.ResultColumn NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM signature) {
                int index = IndexOfColumn(signature);
                if (index < 0) {
                    return null;
                }
                return (SelectStatement.ResultColumn)this[index];
            }
            /// <summary>
            /// True as soon as any column's method of the same name returns true; an empty list
            /// gives false.
            /// </summary>
            public bool ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP() {
                int index = 0;
                int count = Count;
                while (index < count) {
                    if (NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index).ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP()) {
                        return true;
                    }
                    index++;
                }
                return false;
            }
            /// <summary>
            /// Size of the leading block of columns.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            public int FLGNOEGINLLAINAOKDOBFOEPILEFLJMGKMNB() {
                return visibleColumnCount;
            }
            /// <summary>
            /// Number of columns added or moved in by the find-or-add lookup above.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            public int JKGDFHGLIPMCIBPHDFCDHOEKFGFKMPJCJCPD() {
                return reservedCount;
            }
        }
        /// <summary>
        /// One ordering item, holding what was parsed until resolution binds it to a result column.
        /// </summary>
        private class ONOHDLNCBDDOLBKNIFCHOJCMEBHHIAOBGIOD {
            private SelectStatement.KHLBGPCMKBGCBKGNAHBKAMNKLDCHJKJFFCHF owner;
            /// <summary>
            /// Null until the resolution method runs; while it is null, equality falls back to the
            /// parsed fields.
            /// </summary>
            private SelectStatement.ResultColumn column;
            private VistaDB.Engine.SQL.OrderDirection direction;
            /// <summary>
            /// Source position of the item, used here only in error 567.
            /// </summary>
            private int lineNo;
            private int symbolNo;
            private bool byOrdinal;
            /// <summary>
            /// One-based position in the result column list, used only when byOrdinal is set.
            /// </summary>
            private int ordinal;
            private string columnName;
            private string tableName;
            /// <summary>
            /// The item's text, quoted in error 567.
            /// </summary>
            private string text;
            /// <summary>
            /// Position of the resolved column in the result list, or -1 before resolution.
            /// </summary>
            private int columnIndex;
            public ONOHDLNCBDDOLBKNIFCHOJCMEBHHIAOBGIOD(SelectStatement.KHLBGPCMKBGCBKGNAHBKAMNKLDCHJKJFFCHF owner, string text, bool byOrdinal, int ordinal, string columnName, string tableName, int lineNo, int symbolNo, VistaDB.Engine.SQL.OrderDirection direction) {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                this.owner = owner;
                this.lineNo = lineNo;
                this.symbolNo = symbolNo;
                this.direction = direction;
                column = null;
                this.text = text;
                this.byOrdinal = byOrdinal;
                this.ordinal = ordinal;
                this.columnName = columnName;
                this.tableName = tableName;
                columnIndex = -1;
            }
            /// <summary>
            /// If either item is unresolved, the parsed fields are compared: ordinal flag, ordinal,
            /// column and table names through the statement's comparer, and direction. Once both
            /// are resolved, the columns are compared with IsEqual, so an ordinal and a name for
            /// the same column count as equal.
            /// </summary>
            public bool HLILMCHBIPLGBNDGBMCKBECIFPEMFFIBGCGI(SelectStatement.ONOHDLNCBDDOLBKNIFCHOJCMEBHHIAOBGIOD other) {
                if (column == null || other.column == null) {
                    return byOrdinal == other.byOrdinal && ordinal == other.ordinal && owner.INOPKEECJLEBJAOFOAALLGDDOOGLJCJJJJNG().IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(columnName, other.columnName, true) == 0 && owner.INOPKEECJLEBJAOFOAALLGDDOOGLJCJJJJNG().IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(tableName, other.tableName, true) == 0 && direction == other.direction;
                }
                return column.IsEqual(other.column) && direction == other.direction;
            }
            /// <summary>
            /// Binds the item to a column of the statement's result list, reached through the owner
            /// list. It throws error 567 at the item's source position when no column is found.
            /// </summary>
            public void IJIAOHKMKFKMCNKIGHMHGOKBFPJJEHHCGJLO() {
                if (byOrdinal) {
                    // Ordinals are one-based: ordinal 1 reads index 0, while 0 or a value past the
                    // end gives null.
                    column = owner.INOPKEECJLEBJAOFOAALLGDDOOGLJCJJJJNG().NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(ordinal - 1);
                } else if (tableName == null) {
                    column = owner.INOPKEECJLEBJAOFOAALLGDDOOGLJCJJJJNG().NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(columnName);
                } else {
                    // A qualified name uses the four-rule lookup of the column list.
                    column = owner.INOPKEECJLEBJAOFOAALLGDDOOGLJCJJJJNG().NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.DFPIFMFNFJJOPIBBHPFEAAPHGJJOOHIIOKLF(tableName, columnName);
                }
                if (column == null) {
                    throw new VistaDB.Diagnostic.VistaDBSQLException(567, text, lineNo, symbolNo);
                }
                // The position is recorded as it stands now; later inserts or moves in the column
                // list do not update it.
                columnIndex = owner.INOPKEECJLEBJAOFOAALLGDDOOGLJCJJJJNG().NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.IndexOf(column);
            }
            [System.Runtime.CompilerServices.SpecialName]
            public SelectStatement.ResultColumn PLKHOCGKNHHLMFOJIKCPMJNGJMOKOFAHOHBD() {
                return column;
            }
            [System.Runtime.CompilerServices.SpecialName]
            public VistaDB.Engine.SQL.OrderDirection CBJAHDPGJHGJKFAIFLIBGENHJFJKAJMMOCJP() {
                return direction;
            }
            [System.Runtime.CompilerServices.SpecialName]
            public int KANCOPAGACNELKPGEEEFKMDNLMJADKFEAGKK() {
                return columnIndex;
            }
        }
        private partial class KHLBGPCMKBGCBKGNAHBKAMNKLDCHJKJFFCHF : System.Collections.Generic.List<SelectStatement.ONOHDLNCBDDOLBKNIFCHOJCMEBHHIAOBGIOD> {
            /// <summary>
            /// The statement this list of ordering items belongs to.
            /// </summary>
            private SelectStatement OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI;
            public KHLBGPCMKBGCBKGNAHBKAMNKLDCHJKJFFCHF(SelectStatement owner) {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI = owner;
            }
        }
    }
}
