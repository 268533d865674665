/*
 * Turns a query's filter conditions into index key ranges, row filters and a final index scope on
 * a table. Callers record conditions in postfix order: column comparisons, null tests, constant
 * comparisons and BETWEEN-style ranges come first, then And, Or and Not markers after their
 * operands. AnalyzeOptimization replays that list on the inherited stack to choose an index per
 * leaf and to rate the whole expression as Full, Part or None. ApplyOptimization replays the list
 * again for one table number. It builds key ranges per leaf, merges them through Conjunction and
 * Disjunction, and ends in ApplyScope, which sets the active index, filter and scope. The
 * optimization level is shared by both passes; ApplyOptimization and DowngradeOptimization only
 * lower it from Full to Part.
 */
using System.Collections;
using System.Collections.Generic;
using VistaDB.DDA;
using ColumnSignature = PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.ColumnSignature;
using ExpressionSignature = PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM;
using QueryDataSet = LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.EPDBIBCBPBNBKEDPNOCAPIPODEALGICDGHOG;
using KeyRow = VistaDB.Engine.Internal.IRowBufferInternal;
using RowFilter = LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HFBDMNLNDOPOOOAGGDBCDKEMLKDCIGNDOOLF;
using ColumnValue = VistaDB.Engine.Internal.IVistaDBColumnEx;
using TriState = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.TriState;
using Row = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row;
using RowColumn = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column;
using NameTable = HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BKABNKBECONICABJJFNGIPDDFOIMJMJPPBBO;
using RuntimeGuard = LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
    /// <summary>
    /// Derives from the non-generic Stack so both passes can call Push, Pop and Clear directly. The
    /// capacity of 100 passed by the constructor is only the starting size, because Stack grows as
    /// needed.
    /// </summary>
    class ConstraintOperations : Stack
    {
        #region Members

        /// <summary>
        /// Set by AnalyzeOptimization. ApplyOptimization and DowngradeOptimization can only move it
        /// from Full to Part, and GetIndexName, GetJoinedIndexName and ApplyOptimization return
        /// early while it is None.
        /// </summary>
        private VistaDB.Engine.SQL.OptimizationLevel optimizationLevel;
        /// <summary>
        /// Postfix sequence of leaf constraints and operator markers, in the order the Add methods
        /// were called. Both passes walk it front to back and pop two operands for And and Or and
        /// one for Not, so each marker must follow its operands.
        /// </summary>
        private ConstraintList constraints;
        /// <summary>
        /// Handed to Prepare, Conjunction and Disjunction during ApplyOptimization; leaves use its
        /// Conversion to turn bound values into key column values.
        /// </summary>
        private QueryDataSet dataSet;
        /// <summary>
        /// Passed to every leaf's Prepare, where CheckJoinedColumn tests whether a bound column's
        /// table is contained in it.
        /// </summary>
        private GAGCMONMJJAMHOCGDNCGIMBMDNDDFIJIPAHM context;

        #endregion

        #region Constructor

        internal ConstraintOperations(QueryDataSet dataSet, GAGCMONMJJAMHOCGDNCGIMBMDNDDFIJIPAHM context)
            : base(100)
        {
            RuntimeGuard.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            constraints = new ConstraintList();
            this.dataSet = dataSet;
            this.context = context;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Reports how many constraints and markers were recorded, not how many items are on the
        /// evaluation stack at the moment.
        /// </summary>
        public override int Count
        {
            get { return constraints.Count; }
        }

        internal VistaDB.Engine.SQL.OptimizationLevel Optimization
        {
            get { return optimizationLevel; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Only Full is lowered, to Part; Part and None are left as they are.
        /// </summary>
        internal void DowngradeOptimization()
        {
            if (optimizationLevel == VistaDB.Engine.SQL.OptimizationLevel.Full)
                optimizationLevel = VistaDB.Engine.SQL.OptimizationLevel.Part;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Stack.Pop throws InvalidOperationException on an empty stack, which is what happens if a
        /// marker is recorded without enough operands before it.
        /// </summary>
        private Constraint PopConstraint()
        {
            return (Constraint)Pop();
        }

        /// <summary>
        /// Both sides are columns, so the side whose table gives the larger
        /// CFEHEGIOKHJOGHCNCOILLIHLLKNHBCOBNLND() value becomes the constrained column and the
        /// other becomes the bound. On a tie or a larger right side the operands swap and
        /// reverseOperation is used to keep the meaning: for a.x &lt; b.y with b's table larger,
        /// the constraint becomes b.y with operation reverseOperation and bound a.x. Join
        /// constraints are never full-text.
        /// </summary>
        private bool AddJoinConstraint(ColumnSignature left, ColumnSignature right,
            VistaDB.Engine.Internal.CompareOperation operation, VistaDB.Engine.Internal.CompareOperation reverseOperation)
        {
            return left.Table.CFEHEGIOKHJOGHCNCOILLIHLLKNHBCOBNLND()
                > right.Table.CFEHEGIOKHJOGHCNCOILLIHLLKNHBCOBNLND() ?
                AddColumnConstraint(left, right, operation, false, true) :
                AddColumnConstraint(right, left, reverseOperation, false, true);
        }

        private bool AddIsNullConstraint(ColumnSignature column, bool isNull)
        {
            // No bound values are stored; the NullConstraint builds its range from the column's
            // index alone.
            Constraint @operator = new NullConstraint(column, isNull);
            constraints.Add(@operator);
            return true;
        }

        /// <summary>
        /// The operation decides which bound the value fills. Equal and NotEqual use it as both
        /// bounds, Greater and GreaterOrEqual only as the lower bound, Less and LessOrEqual only as
        /// the upper bound, and any other operation leaves both null. For x &gt;= 5 the lower bound
        /// is 5 and the upper is open, so the scan runs from 5 to the index end. Strict and
        /// non-strict forms get the same bounds; OnOptimize tells them apart later through the key
        /// row id.
        /// </summary>
        private bool AddColumnConstraint(ColumnSignature column, ExpressionSignature value,
            VistaDB.Engine.Internal.CompareOperation operation, bool fullText, bool join)
        {
            ExpressionSignature includeMinValue = null;
            ExpressionSignature includeMaxValue = null;

            switch (operation)
            {
                case VistaDB.Engine.Internal.CompareOperation.Equal:
                case VistaDB.Engine.Internal.CompareOperation.NotEqual:
                    includeMinValue = value;
                    includeMaxValue = value;
                    break;

                case VistaDB.Engine.Internal.CompareOperation.Greater:
                case VistaDB.Engine.Internal.CompareOperation.GreaterOrEqual:
                    includeMinValue = value;
                    break;

                case VistaDB.Engine.Internal.CompareOperation.Less:
                case VistaDB.Engine.Internal.CompareOperation.LessOrEqual:
                    includeMaxValue = value;
                    break;
            }

            // The join flag picks JoinConstraint, which can create an index for the column when
            // none exists; plain column comparisons use ColumnConstraint and keep the fullText
            // flag.
            Constraint @operator = join ?
                new JoinConstraint(column, includeMinValue, includeMaxValue, operation) :
                new ColumnConstraint(column, includeMinValue, includeMaxValue, operation, fullText);
            constraints.Add(@operator);
            return true;
        }

        /// <summary>
        /// Both bounds are filled at once under the InScope operation. OnOptimize adjusts the row
        /// id only for Greater and Less, so both ends of this range are inclusive.
        /// </summary>
        private bool AddScopeConstraint(ColumnSignature column, ExpressionSignature low,
            ExpressionSignature high, bool fullText)
        {
            Constraint @operator = new ColumnConstraint(column, low, high, VistaDB.Engine.Internal.CompareOperation.InScope, fullText);
            constraints.Add(@operator);
            return true;
        }

        private bool AddConstantConstraint(ExpressionSignature left, ExpressionSignature right,
            VistaDB.Engine.Internal.CompareOperation operation)
        {
            // Both sides carry no column, so ConstantConstraint computes a fixed True or False
            // outcome when the constraint is prepared instead of building a range.
            Constraint @operator = new ConstantConstraint(left, right, operation);
            constraints.Add(@operator);
            return true;
        }

        /// <summary>
        /// First pass. Each leaf looks up a usable index, then the postfix list is replayed on the
        /// stack so two flags rise to the root. Optimizable means an index can narrow the rows;
        /// FullyOptimizable means the ranges alone decide the condition. The root's flags set the
        /// level, and the method returns whether it is not None. An empty list returns false and
        /// leaves the level untouched.
        /// </summary>
        internal bool AnalyzeOptimization()
        {
            if (constraints.Count == 0)
                return false;

            // Flags are reset first so a repeated analysis does not keep old results. Operator
            // markers skip Analyze and receive their flags only from the stack walk below.
            foreach (Constraint expr in constraints)
            {
                expr.Optimizable = false;
                expr.FullyOptimizable = false;

                if (!expr.IsLogical)
                    expr.Analyze();
            }

            // Empties only the evaluation stack; the recorded list stays intact for the walk that
            // follows and for ApplyOptimization.
            Clear();
            
            foreach (Constraint expr in constraints)
            {
                switch (expr.Type)
                {
                    // Both flags of the Not are set to one value: true only when its operand is
                    // both optimizable and fully optimizable, otherwise false.
                    case ConstraintType.Not:
                        Constraint operand = PopConstraint();

                        expr.Optimizable = operand.Optimizable && operand.FullyOptimizable;
                        expr.FullyOptimizable = operand.Optimizable && operand.FullyOptimizable;

                        Push(expr);
                        break;

                    // An Or is optimizable only when both branches are, and fully optimizable only
                    // when both branches are fully optimizable.
                    case ConstraintType.Or:
                        Constraint left1 = PopConstraint();
                        Constraint right1 = PopConstraint();

                        expr.Optimizable = left1.Optimizable && right1.Optimizable;
                        expr.FullyOptimizable = left1.FullyOptimizable && right1.FullyOptimizable;

                        Push(expr);
                        break;

                    // An And is optimizable when either side is, because one indexed side is
                    // enough to narrow the scan, but it is fully optimizable only when both sides
                    // are.
                    case ConstraintType.And:

                        Constraint left2 = PopConstraint();
                        Constraint right2 = PopConstraint();

                        expr.Optimizable = left2.Optimizable || right2.Optimizable;
                        expr.FullyOptimizable = left2.FullyOptimizable && right2.FullyOptimizable;

                        Push(expr);
                        break;

                    default:
                        Push(expr);
                        break;
                }
            }

            // With a well-formed postfix list exactly one item remains here, the root of the whole
            // condition.
            Constraint result = PopConstraint();

            // Full wins over Part, and Part over None. For example, (x = 1 AND y = 2), with only x
            // indexed, gives Optimizable true and FullyOptimizable false, so the level becomes
            // Part.
            if (result.FullyOptimizable)
                optimizationLevel = VistaDB.Engine.SQL.OptimizationLevel.Full;
            else if (result.Optimizable)
                optimizationLevel = VistaDB.Engine.SQL.OptimizationLevel.Part;
            else
                optimizationLevel = VistaDB.Engine.SQL.OptimizationLevel.None;

            return optimizationLevel != VistaDB.Engine.SQL.OptimizationLevel.None;
        }

        /// <summary>
        /// Second pass, for the table whose CFEHEGIOKHJOGHCNCOILLIHLLKNHBCOBNLND() value equals
        /// count. Leaves build key ranges in Prepare, Not flips its operand in place, and And and
        /// Or merge their two operands into their own ranges. The root's ApplyScope then sets the
        /// scope on the table. Returns false at once when the level is None.
        /// </summary>
        internal bool ApplyOptimization(int count)
        {
            if (optimizationLevel == VistaDB.Engine.SQL.OptimizationLevel.None)
                return false;

            // Clears any leftover items from an earlier pass so the postfix replay starts from an
            // empty stack.
            Clear();

            // Set by Disjunction, Conjunction and ApplyScope when a range had to be given up. Each
            // time it is true after a step, a Full level drops to Part.
            bool bArgument = false;

            foreach (Constraint expr in constraints)
            {
                switch (expr.Type)
                {
                    // The operand itself is inverted and pushed back, so the NotConstraint object
                    // is not used beyond this point.
                    case ConstraintType.Not:
                        Constraint operand1 = PopConstraint();
                        operand1.Invert();
                        Push(operand1);
                        break;

                    case ConstraintType.Or:
                        Constraint left1 = PopConstraint();
                        Constraint right1 = PopConstraint();
                        // The first item popped is passed as the left operand. It is the one
                        // pushed last, that is, the operator's second operand in the recorded
                        // list.
                        expr.Disjunction(dataSet, count, left1, right1, out bArgument);
                        Push(expr);
                        break;

                    case ConstraintType.And:
                        Constraint left2 = PopConstraint();
                        Constraint right2 = PopConstraint();
                        expr.Conjunction(dataSet, count, left2, right2, out bArgument);
                        Push(expr);
                        break;

                    default:
                        // Leaves reset their state and build fresh ranges here, because Prepare
                        // clears the results of any earlier run.
                        expr.Prepare(dataSet, count, context);
                        Push(expr);
                        break;
                }

                if (bArgument && optimizationLevel == VistaDB.Engine.SQL.OptimizationLevel.Full)
                    optimizationLevel = VistaDB.Engine.SQL.OptimizationLevel.Part;
            }

            Constraint result = PopConstraint();

            // The finally block applies the same Full-to-Part downgrade from the anyRange value
            // that ApplyScope reports, and runs whatever ApplyScope returns.
            try
            {
                return result.ApplyScope(count, out bArgument);
            }
            finally
            {
                if (bArgument && optimizationLevel == VistaDB.Engine.SQL.OptimizationLevel.Full)
                    optimizationLevel = VistaDB.Engine.SQL.OptimizationLevel.Part;
            }
        }

        /// <summary>
        /// Recorded only when the column is not a MultiplyColumn signature and neither bound is a
        /// column. The &amp;&amp; chain short-circuits, so AddScopeConstraint runs only after all
        /// three checks pass; otherwise the method returns false and records nothing.
        /// </summary>
        internal bool AddInScopeConstraint(ColumnSignature column, ExpressionSignature low,
            ExpressionSignature high, bool fullText)
        {
            return column.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() != VistaDB.Engine.SQL.SignatureType.MultiplyColumn &&
                low.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() != VistaDB.Engine.SQL.SignatureType.Column &&
                high.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() != VistaDB.Engine.SQL.SignatureType.Column &&
                AddScopeConstraint(column, low, high, fullText);
        }

        /// <summary>
        /// Only a plain column expression yields a null constraint; any other expression returns
        /// false and records nothing.
        /// </summary>
        internal bool AddNullConstraint(ExpressionSignature expression, bool isNull)
        {
            if (expression.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == VistaDB.Engine.SQL.SignatureType.Column)
                return AddIsNullConstraint((ColumnSignature)expression, isNull);

            return false;
        }

        /// <summary>
        /// The tests run in a fixed order. Column op column becomes a join. Column op value keeps
        /// the operation and fullText. Value op column swaps sides, uses reverseOperation and drops
        /// fullText, so 5 &lt; x is stored as a constraint on x with reverseOperation and bound 5.
        /// Parameter or Unknown on both sides becomes a constant comparison. Every other
        /// combination returns false and records nothing.
        /// </summary>
        internal bool AddCompareConstraint(ExpressionSignature left, ExpressionSignature right,
            VistaDB.Engine.Internal.CompareOperation operation, VistaDB.Engine.Internal.CompareOperation reverseOperation, bool fullText)
        {
            if (left.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == VistaDB.Engine.SQL.SignatureType.Column &&
                right.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == VistaDB.Engine.SQL.SignatureType.Column)
                return AddJoinConstraint((ColumnSignature)left, (ColumnSignature)right, operation, reverseOperation);

            if (left.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == VistaDB.Engine.SQL.SignatureType.Column)
                return AddColumnConstraint((ColumnSignature)left, right, operation, fullText, false);

            if (right.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == VistaDB.Engine.SQL.SignatureType.Column)
                return AddColumnConstraint((ColumnSignature)right, left, reverseOperation, false, false);

            if (left.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == VistaDB.Engine.SQL.SignatureType.Parameter ||
                left.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == VistaDB.Engine.SQL.SignatureType.Unknown)
                if (right.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == VistaDB.Engine.SQL.SignatureType.Parameter ||
                    right.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == VistaDB.Engine.SQL.SignatureType.Unknown)
                    return AddConstantConstraint(left, right, operation);

            return false;
        }

        internal bool AddUnoptimizedConstraint(ExpressionSignature rec)
        {
            return false;
        }

        /// <summary>
        /// Each marker consumes the constraints already recorded: one operand for Not, two for And
        /// and Or.
        /// </summary>
        internal bool AddNot()
        {		
			constraints.Add(new NotConstraint());

			return true;
		}

        internal bool AddAnd()
        {
            constraints.Add(new AndConstraint());

            return true;
        }

        internal bool AddOr()
        {
            constraints.Add(new OrConstraint());

            return true;
        }

        /// <summary>
        /// Clears both the recorded list and the stack. The optimization level is left as it was.
        /// </summary>
        internal void ClearAll()
        {
            constraints.Clear();
            Clear();
        }

        /// <summary>
        /// Returns the index name of the first leaf, in recorded order, whose range map is bound to
        /// table number. Operator markers are skipped; null comes back when no leaf matches or the
        /// level is None.
        /// </summary>
        internal string GetIndexName(int read, int number)
        {
            if (optimizationLevel == VistaDB.Engine.SQL.OptimizationLevel.None)
                return null;

            foreach (Constraint cond in constraints)
            {
                if (cond.Type == ConstraintType.Bitwise)
                {
                    string index = cond.GetIndexName(number);

                    if (index != null)
                        return index;
                }
            }

            return null;
        }

        /// <summary>
        /// Same scan as GetIndexName, but each leaf is asked for the name that comes from a bound
        /// column on a table next to rec.
        /// </summary>
        internal string GetJoinedIndexName(int read, HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL rec)
        {
            if (optimizationLevel == VistaDB.Engine.SQL.OptimizationLevel.None)
                return null;

            foreach (Constraint cond in constraints)
            {
                if (cond.Type == ConstraintType.Bitwise)
                {
                    string index = cond.GetJoinedIndexName(rec);

                    if (index != null)
                        return index;
                }
            }

            return null;
        }

        #endregion

        #region TableRangeMap Class

        /// <summary>
        /// Index collection in the optimization format
        /// </summary>
        private class TableRangeMap : Dictionary<int, TableRangeMap.TableRange>
        {
            #region Members

            /// <summary>
            /// Set only by SetIndex. AddRange keys each new range by this table's
            /// CFEHEGIOKHJOGHCNCOILLIHLLKNHBCOBNLND() value.
            /// </summary>
            private HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL table;
            private IVistaDBIndexInformation index;
            /// <summary>
            /// Position of the constrained column within the chosen index key; -1 until SetIndex
            /// runs. For full-text indexes OnFindIndex stores the column's row index here instead.
            /// </summary>
            private int keyColumnIndex;
            private bool descending;

            #endregion

            #region Constructor

            public TableRangeMap()
            {
                RuntimeGuard.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                // Marks that no key column has been chosen yet.
                keyColumnIndex = -1;
            }

            #endregion

            #region Properties

            /// <summary>
            /// Hides the Dictionary indexer so a missing table number yields null instead of a
            /// KeyNotFoundException; every lookup in this file relies on that null check.
            /// </summary>
            internal new TableRange this[int key]
            {
                get
                {
                    if (!ContainsKey(key))
                        return null;

                    return base[key];
                }
            }

            /// <summary>
            /// Assumes AddRange has already stored a range for the current table.
            /// NullConstraint.OnInvert calls it only after OnOptimize has built that range.
            /// </summary>
            internal TableRange.IndexRange ActiveRange
            {
                get { return this[table.CFEHEGIOKHJOGHCNCOILLIHLLKNHBCOBNLND()].GetRange(index); }
            }

            internal IVistaDBIndexInformation Index
            {
                get { return index; }
            }

            internal int KeyColumnIndex
            {
                get { return keyColumnIndex; }
            }

            internal bool Descending
            {
                get { return descending; }
            }

            #endregion

            #region Public Methods

            /// <summary>
            /// Records the table, index, key column and sort direction used by later AddRange calls
            /// and by OnOptimize. It stores no range by itself.
            /// </summary>
            internal void SetIndex(HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL node, IVistaDBIndexInformation indexInfo,
                int indexColumnNumber, bool descending)
            {
                table = node;
                index = indexInfo;
                keyColumnIndex = indexColumnNumber;
                this.descending = descending;
            }

            /// <summary>
            /// Dictionary.Add throws ArgumentException when a range already exists for this table,
            /// which is why Prepare clears the map before OnOptimize adds a range.
            /// </summary>
            internal void AddRange(KeyRow from, KeyRow to)
            {
                Add(table.CFEHEGIOKHJOGHCNCOILLIHLLKNHBCOBNLND(), new TableRange(
                    table, index, from, to));
            }

            /// <summary>
            /// Keys the range by its own table's number. Adding a second range for the same table
            /// throws ArgumentException.
            /// </summary>
            internal void AddTableRange(TableRange child)
            {
                Add(child.Table.CFEHEGIOKHJOGHCNCOILLIHLLKNHBCOBNLND(), child);
            }

            /// <summary>
            /// Adds the source's TableRange objects themselves rather than copies, so both maps
            /// then share and modify the same instances.
            /// </summary>
            internal void CopyFrom(TableRangeMap source)
            {
                Clear();
                foreach (TableRange node in source.Values)
                    AddTableRange(node);
            }

            internal string GetIndexName(int number)
            {
                // A name is returned only when this map was bound by SetIndex to the table
                // numbered number and an index was chosen.
                if (table != null && table.CFEHEGIOKHJOGHCNCOILLIHLLKNHBCOBNLND() == number)
                {
                    if (index != null)
                        return index.Name;

                    return null;
                }

                return null;
            }
            #endregion

            #region TableRange Class

            /// <summary>
            /// Holds, for one table, a key range per candidate index plus a row filter that
            /// collects the ranges that could not be scanned directly. The index field follows
            /// whichever range last fed the filter.
            /// </summary>
            internal class TableRange
            {
                #region Members

                private HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL table;
                private RowFilter filter;
                private IVistaDBIndexInformation index;
                /// <summary>
                /// Keyed by index name, so each index appears at most once per table.
                /// </summary>
                private IndexRangeTable ranges;

                #endregion

                #region Constructor

                internal TableRange(HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL node, IVistaDBIndexInformation indexInfo,
                    KeyRow from, KeyRow to)
                {
                    RuntimeGuard.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                    ranges = new IndexRangeTable();

                    table = node;
                    index = indexInfo;

                    // The table starts with the single range for the index chosen by SetIndex;
                    // Conjunction can add ranges for further indexes later.
                    ranges.AddIndexRange(indexInfo, from, to);
                }

                #endregion

                #region Properties

                internal HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL Table
                {
                    get { return table; }
                }

                internal RowFilter Filter
                {
                    get { return filter; }
                }

                internal bool RequiresFilter
                {
                    // True when more than one index range is held, or when exactly one is held
                    // together with a filter. One range and no filter gives false, and so does an
                    // empty range table even if a filter exists.
                    get { return !(ranges.Count <= 1 && (ranges.Count != 1 || filter == null)); }
                }

                #endregion

                #region Public Methods

                /// <summary>
                /// The IndexRangeTable indexer returns null for an index with no range here.
                /// </summary>
                internal IndexRange GetRange(IVistaDBIndexInformation index)
                {
                    return ranges[index.Name];
                }

                internal KeyRow GetLowKey(IVistaDBIndexInformation index)
                {
                    IndexRange range = ranges[index.Name];

                    return range != null ? range.Low : null;
                }

                internal KeyRow GetHighKey(IVistaDBIndexInformation index)
                {
                    IndexRange range = ranges[index.Name];

                    return range != null ? range.High : null;
                }

                /// <summary>
                /// Moves one index range into the row filter. The table builds a filter map from
                /// the range's low and high keys, honouring the constraint's ExcludeNulls. The map
                /// becomes the filter or is merged with CDEAMKIHIEEJLBEACIHCOLBFEKHIFNFGJJGE, and
                /// the range is then removed. The key must be present, since item is used without a
                /// null check.
                /// </summary>
                private void ConvertToFilterAnd(string exclude, Constraint constraint)
                {
                    IndexRange item = ranges[exclude];
                    index = item.Index;

                    RowFilter excludeValues = table.BuildFilterMap(
                        exclude, item.Low, item.High, constraint.ExcludeNulls);

                    if (filter == null)
                        filter = excludeValues;
                    else
                        filter.CDEAMKIHIEEJLBEACIHCOLBFEKHIFNFGJJGE(excludeValues);

                    ranges.Remove(exclude);
                }

                /// <summary>
                /// Same as ConvertToFilterAnd, except that an existing filter is merged with
                /// HANHBDAJBNNIOLFFFJJMEHFNFNEFAOMHBMML.
                /// </summary>
                private void ConvertToFilterOr(string exclude, Constraint constraint)
                {
                    IndexRange range = ranges[exclude];
                    index = range.Index;

                    RowFilter excludeValues = table.BuildFilterMap(
                        exclude, range.Low, range.High, constraint.ExcludeNulls);

                    if (filter == null)
                        filter = excludeValues;
                    else
                        filter.HANHBDAJBNNIOLFFFJJMEHFNFNEFAOMHBMML(excludeValues);

                    ranges.Remove(exclude);
                }

                /// <summary>
                /// Merges the right side into this one for an Or. It iterates a Clone of the keys,
                /// because ConvertToFilterOr removes entries and a Hashtable cannot change while it
                /// is being enumerated. An index missing on the right becomes a filter. Overlapping
                /// ranges are widened in place by Unite, for example [1,5] or [3,9] gives [1,9].
                /// Non-overlapping ranges such as [1,2] and [5,9] go into filters on both sides.
                /// Returns null when a union reports anyRange.
                /// </summary>
                internal TableRange Disjunction(QueryDataSet dataSet,
                    TableRange right, Constraint l, Constraint r)
                {
                    Hashtable allIndexesRight = (Hashtable)ranges.Clone();

                    foreach (string key in allIndexesRight.Keys)
                    {
                        IndexRange nodeRight = right.ranges[key];

                        if (nodeRight == null)
                        {
                            ConvertToFilterOr(key, l);
                            continue;
                        }

                        IndexRange range = ranges[key];

                        bool anyRange = false;

                        if (!range.Unite(nodeRight, out anyRange))
                        {
                            right.ConvertToFilterOr(key, r);
                            ConvertToFilterOr(key, l);
                        }
                        else if (anyRange)
                            return null;
                    }

                    // Indexes that only the right side has cannot be scanned as a union either, so
                    // they become filters on the right side.
                    allIndexesRight = (Hashtable)right.ranges.Clone();

                    foreach (string key in allIndexesRight.Keys)
                    {
                        IndexRange nodeLeft = ranges[key];

                        if (nodeLeft == null)
                            right.ConvertToFilterOr(key, r);
                    }

                    // The right filter is merged in only when this side already has one, and the
                    // index then follows the right side.
                    if (filter != null)
                    {
                        filter.HANHBDAJBNNIOLFFFJJMEHFNFNEFAOMHBMML(right.filter);
                        index = right.index;
                    }

                    return this;
                }

                /// <summary>
                /// Merges the right side into this one for an And. Overlapping ranges on the same
                /// index narrow in place through Intersect, for example [1,5] and [3,9] give [3,5].
                /// Non-overlapping ones, such as [1,2] and [5,9], go into filters on both sides. An
                /// index missing on the right keeps its range unchanged. Returns null when an
                /// intersection reports anyRange.
                /// </summary>
                internal TableRange Conjunction(QueryDataSet dataSet,
                    TableRange right, Constraint l, Constraint r)
                {
                    Hashtable allIndexesRight = (Hashtable)ranges.Clone();

                    foreach (string key in allIndexesRight.Keys)
                    {
                        IndexRange nodeRight = right.ranges[key];

                        if (nodeRight == null)
                            continue;

                        IndexRange range = ranges[key];

                        bool anyRange = false;

                        if (!range.Intersect(nodeRight, out anyRange))
                        {
                            right.ConvertToFilterAnd(key, r);
                            ConvertToFilterAnd(key, l);
                        }
                        else if (anyRange)
                            return null;
                    }

                    // Ranges held only by the right side are added as they are, sharing the same
                    // IndexRange objects, so the And can still scan through them.
                    foreach (string key in right.ranges.Keys)
                    {
                        IndexRange nodeLeft = ranges[key];

                        if (nodeLeft == null)
                            ranges.AddIndexRange(right.ranges[key]);
                    }

                    // Combines the filters: both present are merged with
                    // CDEAMKIHIEEJLBEACIHCOLBFEKHIFNFGJJGE, and only a right filter is adopted as
                    // it is. In either case the index follows the right side.
                    if (filter != null && right.filter != null)
                    {
                        filter.CDEAMKIHIEEJLBEACIHCOLBFEKHIFNFGJJGE(right.filter);
                        index = right.index;
                    }
                    else if (right.filter != null)
                    {
                        filter = right.filter;
                        index = right.index;
                    }

                    return this;
                }

                /// <summary>
                /// Moves every index range into the filter. When action is set,
                /// OJGHNDGFKGIBOJJPMPLHNNOKLCENPLINNJHE(true) is then applied to the combined
                /// filter.
                /// </summary>
                internal void ConvertRangesToFilter(Constraint e, bool action)
                {
                    Hashtable allIndexesRight = (Hashtable)ranges.Clone();

                    foreach (string key in allIndexesRight.Keys)
                        ConvertToFilterAnd(key, e);

                    if (action)
                        filter.OJGHNDGFKGIBOJJPMPLHNNOKLCENPLINNJHE(true);
                }

                /// <summary>
                /// Keeps the first index in Hashtable enumeration order as the scan index and turns
                /// every other range into a filter. Hashtable does not define that order. When
                /// action is set, the kept range is also moved into the filter before
                /// OJGHNDGFKGIBOJJPMPLHNNOKLCENPLINNJHE(true) is applied. With no ranges at all,
                /// the index field is returned instead.
                /// </summary>
                internal IVistaDBIndexInformation SelectIndex(Constraint e, bool action)
                {
                    int i = 0;
                    IVistaDBIndexInformation result = null;

                    Hashtable allIndexesRight = (Hashtable)ranges.Clone();

                    foreach (string key in allIndexesRight.Keys)
                    {
                        if (i++ == 0)
                            result =
                                ranges[key].Index;
                        else
                            ConvertToFilterAnd(key, e);
                    }

                    if (action)
                    {
                        if (result != null)
                            ConvertToFilterAnd(result.Name, e);

                        filter.OJGHNDGFKGIBOJJPMPLHNNOKLCENPLINNJHE(true);
                    }

                    return result != null ? result : index;
                }

                /// <summary>
                /// Same as the two-argument overload but never applies the extra filter call.
                /// NullConstraint uses it to move its ranges into filters.
                /// </summary>
                internal void ConvertRangesToFilter(Constraint e)
                {
                    Hashtable allIndexesRight = (Hashtable)ranges.Clone();

                    foreach (string key in allIndexesRight.Keys)
                        ConvertToFilterAnd(key, e);
                }

                #endregion

                #region IndexRangeTable Class

                /// <summary>
                /// HashTable object with a string indexer
                /// </summary>
                private class IndexRangeTable : NameTable
                {
                    #region Public Methods

                    internal IndexRangeTable()
                    {
                        RuntimeGuard.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                    }

                    #endregion

                    #region Properties

                    /// <summary>
                    /// Hides the base indexer so a name without a range returns null, typed as
                    /// IndexRange.
                    /// </summary>
                    internal new IndexRange this[string key]
                    {
                        get
                        {
                            if (!Contains(key))
                                return null;

                            return (IndexRange)base[key];
                        }
                    }


                    #endregion

                    #region Public Methods

                    /// <summary>
                    /// Ranges are stored under the index name, which is the key all lookups in
                    /// TableRange use.
                    /// </summary>
                    internal void AddIndexRange(IVistaDBIndexInformation indexInfo, KeyRow from, KeyRow to)
                    {
                        Add(indexInfo.Name, new IndexRange(indexInfo, from, to));
                    }

                    internal void AddIndexRange(IndexRange filter)
                    {
                        Add(filter.Index.Name, filter);
                    }

                    #endregion
                }

                #endregion

                #region IndexRange Class

                /// <summary>
                /// Range for an index
                /// </summary>
                internal class IndexRange
                {
                    #region Members

                    /// <summary>
                    /// One closed key range on one index. Intersect and Unite change low and high
                    /// in place, so every map that shares this object sees the change.
                    /// </summary>
                    private IVistaDBIndexInformation index;
                    private KeyRow low;
                    private KeyRow high;

                    #endregion

                    #region Constructor

                    internal IndexRange(IVistaDBIndexInformation indexInfo, KeyRow from, KeyRow to)
                    {
                        RuntimeGuard.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                        index = indexInfo;
                        low = from;
                        high = to;
                    }

                    #endregion

                    #region Properties

                    internal IVistaDBIndexInformation Index
                    {
                        get { return index; }
                    }

                    internal KeyRow Low
                    {
                        get { return low; }
                    }

                    internal KeyRow High
                    {
                        get { return high; }
                    }

                    #endregion

                    #region Private Methods

                    /// <summary>
                    /// When the keys compare equal, b is returned, in both Min and Max. Both
                    /// compare with Compare, while Overlaps and the anyRange check use CompareKey.
                    /// </summary>
                    private KeyRow Min(KeyRow a, KeyRow b)
                    {
                        return b.Compare(a) <= 0 ? b : a;
                    }

                    private KeyRow Max(KeyRow a, KeyRow b)
                    {
                        return b.Compare(a) >= 0 ? b : a;
                    }

                    /// <summary>
                    /// Two closed ranges overlap unless one ends before the other begins, so
                    /// touching ends count: [1,5] and [5,9] overlap, while [1,4] and [5,9] do not.
                    /// </summary>
                    private bool Overlaps(IndexRange other)
                    {
                        KeyRow left0 = low;
                        KeyRow right0 = high;

                        KeyRow left1 = other.low;
                        KeyRow right1 = other.high;

                        if (right1.CompareKey(left0) < 0)
                            return false;

                        if (right0.CompareKey(left1) < 0)
                            return false;

                        return true;
                    }

                    #endregion

                    #region Public Methods

                    /// <summary>
                    /// Without an overlap both ranges stay as they are and false is returned.
                    /// Otherwise this range becomes the larger of the two lows up to the smaller of
                    /// the two highs, and anyRange reports a result whose low key is above its high
                    /// key.
                    /// </summary>
                    internal bool Intersect(IndexRange other, out bool anyRange)
                    {
                        if (!Overlaps(other))
                        {
                            anyRange = false;
                            return false;
                        }

                        KeyRow from = Max(low, other.low);
                        KeyRow to = Min(high, other.high);
                        low = from;
                        high = to;

                        anyRange = low.CompareKey(high) > 0;
                        return true;
                    }

                    /// <summary>
                    /// Without an overlap nothing changes and false is returned. Otherwise this
                    /// range widens to the smaller low and the larger high, for example [1,5] and
                    /// [3,9] give [1,9], and anyRange reports low above high.
                    /// </summary>
                    internal bool Unite(IndexRange other, out bool anyRange)
                    {
                        if (!Overlaps(other))
                        {
                            anyRange = false;
                            return false;
                        }

                        KeyRow from = Min(low, other.low);
                        KeyRow to = Max(high, other.high);
                        low = from;
                        high = to;

                        anyRange = low.CompareKey(high) > 0;
                        return true;
                    }

                    #endregion
                }


                #endregion
            }

            #endregion

            #region IndexTable Class

            private class IndexTable : Hashtable
            {
                #region Public Methods

                public IndexTable()
                {
                    RuntimeGuard.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                }

                #endregion
            }

            #endregion
        }

        #endregion

        #region ConstraintList Class

        /// <summary>
        /// Starts with room for 20 constraints and grows like any List.
        /// </summary>
        private class ConstraintList : List<Constraint>
        {
            #region Public Methods

            internal ConstraintList()
                : base(20)
            {
                RuntimeGuard.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            }

            #endregion
        }

        #endregion

        #region Constraint Class

        /// <summary>
        /// Base for leaf comparisons and operator markers. A leaf picks an index in Analyze, builds
        /// one key range per table in Prepare, and can be inverted. Operators hold the ranges
        /// merged from their operands. Once resultState is True or False, the ranges are dropped
        /// and the fixed outcome is used instead.
        /// </summary>
        private class Constraint
        {
            #region Members

            private ConstraintType type;
            private ColumnSignature column;
            protected ExpressionSignature lowExpression;
            protected ExpressionSignature highExpression;
            /// <summary>
            /// Undefined while the constraint is described by its ranges; True or False once its
            /// outcome is fixed by SetResult or by EvaluateDisjunction.
            /// </summary>
            protected TriState.Value resultState;
            /// <summary>
            /// Toggled by Invert and cleared by SetResult, SelectIndex and ConvertToFilter. An
            /// inverted range turns into a filter instead of a direct scan.
            /// </summary>
            private bool inverted;
            /// <summary>
            /// Remembers that the constraint came from NotEqual, so Prepare can start each run
            /// inverted again.
            /// </summary>
            private bool notEqual;
            protected VistaDB.Engine.Internal.CompareOperation operation;
            private bool fullText;
            private bool optimizable;
            private bool fullyOptimizable;
            /// <summary>
            /// Key ranges for this constraint, per table number.
            /// </summary>
            protected TableRangeMap ranges;

            #endregion

            #region Constructor

            protected Constraint(ConstraintType type)
            {
                RuntimeGuard.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                resultState = TriState.Value.Undefined;
                ranges = new TableRangeMap();
                operation = VistaDB.Engine.Internal.CompareOperation.Equal;
                this.type = type;
            }

            /// <summary>
            /// NotEqual is stored as an inverted Equal: x &lt;&gt; 5 becomes the range [5,5] with
            /// inverted set, and notEqual keeps that for later Prepare calls.
            /// </summary>
            protected Constraint(ConstraintType type, ColumnSignature column,
                ExpressionSignature low, ExpressionSignature high,
                VistaDB.Engine.Internal.CompareOperation comparison, bool fullText)
                : this(type)
            {
                RuntimeGuard.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                this.column = column;
                lowExpression = low;
                highExpression = high;
                operation = comparison;
                this.fullText = fullText;

                if (comparison == VistaDB.Engine.Internal.CompareOperation.NotEqual)
                {
                    inverted = true;
                    notEqual = true;
                    operation = VistaDB.Engine.Internal.CompareOperation.Equal;
                }
            }

            #endregion

            #region Properties

            internal bool Optimizable
            {
                get { return optimizable; }
                set { optimizable = value; }
            }

            internal bool FullyOptimizable
            {
                get { return fullyOptimizable; }
                set { fullyOptimizable = value; }
            }

            internal ConstraintType Type
            {
                get { return type; }
            }

            /// <summary>
            /// True for the And, Or and Not markers, since only leaves are built with Bitwise.
            /// </summary>
            internal bool IsLogical
            {
                get { return type != ConstraintType.Bitwise; }
            }

            internal bool IsOr
            {
                get { return type == ConstraintType.Or; }
            }

            protected ColumnSignature Column
            {
                get { return column; }
            }

            /// <summary>
            /// When true, a null bound value makes the constraint False in OnOptimize. Only
            /// JoinConstraint returns true here.
            /// </summary>
            protected virtual bool NullValuesExcluded
            {
                get { return false; }
            }

            /// <summary>
            /// Passed to BuildFilterMap whenever this constraint's ranges are turned into a filter.
            /// Only NullConstraint returns anything other than true.
            /// </summary>
            internal virtual bool ExcludeNulls
            {
                get { return true; }
            }

            /// <summary>
            /// An inverted constraint always needs a filter. Otherwise a filter is needed when any
            /// table range holds several index ranges, or one range plus a filter.
            /// </summary>
            internal bool RequiresFilter
            {
                get
                {
                    if (inverted)
                        return true;

                    foreach (TableRangeMap.TableRange node in ranges.Values)
                    {
                        if (node.RequiresFilter)
                            return true;
                    }

                    return false;
                }
            }

            #endregion

            #region Private Methods

            /// <summary>
            /// If the bound column's table is non-null, contained in context and has a
            /// CFEHEGIOKHJOGHCNCOILLIHLLKNHBCOBNLND() value at least countOfIndexedColumns, the
            /// constraint is fixed to True. False is then returned so OnOptimize stops without
            /// building a range.
            /// </summary>
            private bool CheckJoinedColumn(ColumnSignature e, GAGCMONMJJAMHOCGDNCGIMBMDNDDFIJIPAHM context, int countOfIndexedColumns)
            {
                HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL node = e.Table;

                if (node != null && context.Contains(node) && node.CFEHEGIOKHJOGHCNCOILLIHLLKNHBCOBNLND() >= countOfIndexedColumns)
                {
                    SetResult(TriState.Value.True);
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Has no effect once a range has been added. Before that, each call replaces the
            /// previous choice, so during OnFindIndex the last matching index wins unless a
            /// single-column index returns early.
            /// </summary>
            protected void SetIndex(IVistaDBIndexInformation index, int indexColumnNumber, bool descending)
            {
                if (ranges.Count > 0)
                    return;

                ranges.SetIndex(column.Table, index, indexColumnNumber, descending);
                optimizable = true;
                fullyOptimizable = true;
            }

            private void Optimize(QueryDataSet e, HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL context, int current, GAGCMONMJJAMHOCGDNCGIMBMDNDDFIJIPAHM dataSet)
            {
                OnOptimize(e, context, current, dataSet);
            }

            /// <summary>
            /// Fixing an outcome drops every range and the inversion. Both optimizable flags become
            /// true for True or False and false for Undefined, which is how Conjunction and
            /// Disjunction reset themselves at the start.
            /// </summary>
            internal void SetResult(TriState.Value result)
            {
                resultState = result;
                optimizable = fullyOptimizable = (result != TriState.Value.Undefined);
                ranges.Clear();
                inverted = false;
            }

            /// <summary>
            /// Takes over the other constraint's column, outcome, inversion and ranges. The range
            /// objects are shared, not copied.
            /// </summary>
            private void CopyFrom(Constraint e)
            {
                column = e.column;
                ranges.CopyFrom(e.ranges);
                inverted = e.inverted;
                resultState = e.resultState;
            }

            /// <summary>
            /// Builds this leaf's key range for table level. A fixed outcome means there is nothing
            /// to build. A table other than level, or a bound column whose value is not yet
            /// available, gives True. Otherwise the lower and upper key rows span the whole index,
            /// then the bound values are written into the constrained key column. Under a
            /// descending key the two rows swap roles.
            /// </summary>
            protected virtual void OnOptimize(QueryDataSet e, HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL context,
                int level, GAGCMONMJJAMHOCGDNCGIMBMDNDDFIJIPAHM dataSet)
            {
                if (resultState != TriState.Value.Undefined)
                    return;

                // The leaf constrains a different table than the one being scoped, so it does not
                // narrow this scan and is treated as True.
                if (context.CFEHEGIOKHJOGHCNCOILLIHLLKNHBCOBNLND() != level)
                {
                    SetResult(TriState.Value.True);
                    return;
                }

                if (lowExpression != null && lowExpression is ColumnSignature &&
                    !CheckJoinedColumn(lowExpression as ColumnSignature, dataSet, level))
                    return;

                if (highExpression != null && highExpression is ColumnSignature &&
                    !CheckJoinedColumn(highExpression as ColumnSignature, dataSet, level))
                    return;

                bool descending = ranges.Descending;
                string indexName = ranges.Index.Name;

                // dataStructure becomes the lower key and referenceStore the upper key; the copy
                // ensures the two ends are separate rows.
                KeyRow dataStructure =
                    column.Table.BFLPIDCIBGNHFBHIHBHAKNECMJFKPJGCDPFC(indexName);
                KeyRow referenceStore = dataStructure.CopyInstance();

                // check if is null search
                if (operation == VistaDB.Engine.Internal.CompareOperation.IsNull)
                {
                    // For a multi-column key, the other columns are opened to the extremes so only
                    // the first column decides the range.
                    if (dataStructure.Count > 1)
                    {
                        dataStructure.InitTop();
                        referenceStore.InitBottom();
                    }

                    // Only key column 0 is set to null on both ends; the row ids below then widen
                    // the range so it covers every row with that null key.
                    for (int i = 0; i < 1; i++)
                    {
                        dataStructure[i].Value = null;
                        referenceStore[i].Value = null;
                    }

                    dataStructure.RowId = Row.JCHAMBAHHMALJCBLAJFJGAFPLLACCOBBPJOB + 1;
                    referenceStore.RowId = Row.KLEGCNFLBEIKINFGCAEJDAHHHEHKNOFDPMDG - 1;

                    ranges.AddRange(dataStructure, referenceStore);

                    return;
                }

                dataStructure.InitTop();
                referenceStore.InitBottom();

                dataStructure.RowId = Row.JCHAMBAHHMALJCBLAJFJGAFPLLACCOBBPJOB + 1;
                referenceStore.RowId = Row.KLEGCNFLBEIKINFGCAEJDAHHHEHKNOFDPMDG - 1;

                // Without a lower bound on an ascending key, the lower row id is moved to the
                // other extreme; the descending case does the same to the upper row id when there
                // is no upper bound.
                if (!descending && lowExpression == null)
                    dataStructure.RowId = Row.KLEGCNFLBEIKINFGCAEJDAHHHEHKNOFDPMDG;

                if (descending && highExpression == null)
                    referenceStore.RowId = Row.JCHAMBAHHMALJCBLAJFJGAFPLLACCOBBPJOB;

                KeyRow left;
                KeyRow right;

                // On a descending key the upper stored row holds the low value and the lower
                // stored row holds the high value, so the scan order still matches the index.
                if (descending)
                {
                    left = referenceStore;
                    right = dataStructure;
                }
                else
                {
                    left = dataStructure;
                    right = referenceStore;
                }

                int nextIndexColumn = ranges.KeyColumnIndex;

                if (lowExpression != null)
                {
                    lowExpression.SetChanged();
                    ColumnValue value = lowExpression.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
                    if (value.IsNull && NullValuesExcluded)
                    {
                        lowExpression.SetChanged();
                        SetResult(TriState.Value.False);
                        return;
                    }

                    // A full-text key stores the column number in key column 0 and the value in
                    // key column 1. A normal key stores the converted value in the constrained
                    // column. For x >= 5 on an ascending index on x, the lower key gets 5 and the
                    // upper key stays at the bottom, so the scan runs from 5 to the end.
                    if (ranges.Index.FullTextSearch)
                    {
                        left[0].Value = (short)nextIndexColumn;
                        e.Conversion.Convert(value, left[1]);
                    }
                    else
                        e.Conversion.Convert(value, left[nextIndexColumn]);

                    // Only strict Greater changes the low bound's row id. GreaterOrEqual keeps the
                    // inclusive default, which is how x > 5 differs from x >= 5 with the same key
                    // values.
                    if (operation == VistaDB.Engine.Internal.CompareOperation.Greater)
                        left.RowId = descending ? Row.JCHAMBAHHMALJCBLAJFJGAFPLLACCOBBPJOB : Row.KLEGCNFLBEIKINFGCAEJDAHHHEHKNOFDPMDG;
                }

                if (highExpression != null)
                {
                    highExpression.SetChanged();
                    ColumnValue value = highExpression.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
                    if (value.IsNull && NullValuesExcluded)
                    {
                        highExpression.SetChanged();
                        SetResult(TriState.Value.False);
                        return;
                    }

                    if (ranges.Index.FullTextSearch)
                    {
                        right[0].Value = (short)nextIndexColumn;
                        e.Conversion.Convert(value, right[1]);
                    }
                    else
                        e.Conversion.Convert(value, right[nextIndexColumn]);

                    // The same adjustment for strict Less on the high bound; LessOrEqual stays
                    // inclusive.
                    if (operation == VistaDB.Engine.Internal.CompareOperation.Less)
                        right.RowId = descending ? Row.KLEGCNFLBEIKINFGCAEJDAHHHEHKNOFDPMDG : Row.JCHAMBAHHMALJCBLAJFJGAFPLLACCOBBPJOB;
                }

                if (lowExpression != null)
                {
                    lowExpression.SetChanged();
                }

                if (highExpression != null)
                {
                    highExpression.SetChanged();
                }

                // Crossed bounds, such as x > 9 AND x < 3 within one InScope range, fix the
                // outcome to False. The range is still added after SetResult has cleared the map.
                if (dataStructure.Compare(referenceStore) > 0)
                {
                    SetResult(TriState.Value.False);
                }

                ranges.AddRange(dataStructure, referenceStore);
            }

            /// <summary>
            /// With an outcome already fixed, the inversion flag is cleared and SetResult runs
            /// again with the same state.
            /// </summary>
            protected virtual void OnInvert()
            {
                if (resultState != TriState.Value.Undefined)
                {
                    if (inverted)
                        inverted = false;

                    SetResult(resultState);
                    return;
                }

                // Otherwise only the flag toggles, so two nested Nots cancel out.
                inverted = !inverted;
                return;
            }

            /// <summary>
            /// Scans the table's indexes for one whose kind matches fullText. The test !fullText ^
            /// index.FullTextSearch admits only full-text indexes when fullText is true, and only
            /// normal ones when it is false. A normal index qualifies only when the column leads
            /// its key. A full-text index is checked on every key column and stores the row index
            /// as the key column number. If nothing was chosen, the table's temporary indexes are
            /// tried on their first key column.
            /// </summary>
            protected virtual void OnFindIndex()
            {
                HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL node = column.Table;
                IVistaDBTableSchema table = node.DPLDGJNIEKBCLBBELEELIJBLMLPIOBIAAOFC();

                // A table without schema information offers no index, so the leaf stays
                // unoptimizable.
                if (table == null)
                    return;

                IVistaDBIndexCollection indexes = table.Indexes;

                foreach (IVistaDBIndexInformation index in indexes.Values)
                {
                    if (!fullText ^ index.FullTextSearch)
                    {
                        for (int j = 0, c = (index.FullTextSearch ? index.KeyStructure.Length : 1); j < c; j++)
                        {
                            IVistaDBKeyColumn keyColumn = index.KeyStructure[j];
                            int rowIndex = keyColumn.RowIndex;

                            if (rowIndex == column.Index)
                            {
                                SetIndex(index, index.FullTextSearch ? rowIndex : j, keyColumn.Descending);
                                // A single-column index on the column is taken at once; with
                                // multi-column matches the loop continues and a later match
                                // replaces this one.
                                if (index.KeyStructure.Length == 1)
                                    return;
                            }
                        }
                    }
                }

                if (ranges.Index == null)
                {
                    indexes = column.Table.TemporaryIndexes;
                    if (indexes == null)
                        return;

                    foreach (IVistaDBIndexInformation index in indexes)
                    {
                        IVistaDBKeyColumn keyColumn = index.KeyStructure[0];
                        int rowIndex = keyColumn.RowIndex;

                        if (rowIndex == column.Index)
                            SetIndex(index, 0, keyColumn.Descending);
                    }
                }
            }

            /// <summary>
            /// Constant constraints have no column, so a null table is passed on.
            /// </summary>
            protected virtual void OnPrepare(QueryDataSet e, int current, GAGCMONMJJAMHOCGDNCGIMBMDNDDFIJIPAHM dataSet)
            {
                Optimize(e, column == null ? null : column.Table, current, dataSet);
            }

            protected virtual void OnAnalyze()
            {
                FindIndex();
            }

            internal void Analyze()
            {
                OnAnalyze();
            }

            internal string GetIndexName(int nodeNumber)
            {
                // An unoptimizable constraint reports no index even when it holds ranges.
                if (!optimizable || ranges == null)
                    return null;

                return ranges.GetIndexName(nodeNumber);
            }

            /// <summary>
            /// Chooses the scan index for table level and consumes the inversion flag. An inverted
            /// constraint spanning several tables cannot be handled, so it becomes True with
            /// anyRange set. Otherwise the table range keeps one index and, when inverted, moves
            /// even that one into the filter.
            /// </summary>
            internal IVistaDBIndexInformation SelectIndex(int level, out bool anyRange)
            {
                bool actionLocal = inverted;
                inverted = false;

                if (actionLocal && ranges.Count > 1)
                {
                    SetResult(TriState.Value.True);
                    anyRange = true;
                    return null;
                }

                anyRange = false;
                TableRangeMap.TableRange node = ranges[level];

                if (node != null)
                    return node.SelectIndex(this, actionLocal);

                return null;
            }

            /// <summary>
            /// Consumes the inversion flag and moves every range of table read into the row filter,
            /// applying the inverted-filter call when the flag was set.
            /// </summary>
            internal void ConvertToFilter(int read)
            {
                bool actionLocal = inverted;
                inverted = false;

                TableRangeMap.TableRange node = ranges[read];

                if (node != null)
                    node.ConvertRangesToFilter(this, actionLocal);
            }

            internal virtual void ConvertNullRanges(int level) // overridden by NullConstraint
            {
            }

            internal void FindIndex()
            {
                OnFindIndex();
            }

            /// <summary>
            /// Each run starts clean: ranges and outcome are reset and inversion returns to its
            /// NotEqual default, so a Not applied in an earlier run does not carry over.
            /// </summary>
            internal void Prepare(QueryDataSet e, int level, GAGCMONMJJAMHOCGDNCGIMBMDNDDFIJIPAHM dataSet)
            {
                ranges.Clear();

                resultState = TriState.Value.Undefined;
                inverted = notEqual;

                OnPrepare(e, level, dataSet);
            }

            internal void Invert()
            {
                OnInvert();
            }

            /// <summary>
            /// Both outcomes known: they are combined with BOJFICPADMAKBKJOBCMKHOOOEICJJEPMIJFA,
            /// set directly without SetResult. One side True makes the whole Or True. One side
            /// False leaves the other side's state, copied over. For (x = 5 OR &lt;constant
            /// false&gt;), the Or takes on x = 5's ranges.
            /// </summary>
            private bool EvaluateDisjunction(QueryDataSet e, int count, Constraint left, Constraint right)
            {
                if (left.resultState != TriState.Value.Undefined &&
                    right.resultState != TriState.Value.Undefined)
                {
                    resultState = TriState.BOJFICPADMAKBKJOBCMKHOOOEICJJEPMIJFA(left.resultState, right.resultState);
                    return true;
                }

                if (left.resultState != TriState.Value.Undefined)
                {
                    if (left.resultState == TriState.Value.True)
                    {
                        SetResult(TriState.Value.True);
                        return true;
                    }

                    CopyFrom(right);
                    return true;
                }

                if (right.resultState != TriState.Value.Undefined)
                {
                    if (right.resultState == TriState.Value.True)
                    {
                        SetResult(TriState.Value.True);
                        return true;
                    }

                    CopyFrom(left);
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Mirror of EvaluateDisjunction for And: both known combine through
            /// ONAOOJBIEODOLBDPPNKKJKPKMIPOMBLNMGBN, a False side makes the And False, and a True
            /// side leaves the other side's state.
            /// </summary>
            private bool EvaluateConjunction(QueryDataSet e, int count, Constraint left, Constraint right)
            {
                if (left.resultState != TriState.Value.Undefined && right.resultState != TriState.Value.Undefined)
                {
                    SetResult(TriState.ONAOOJBIEODOLBDPPNKKJKPKMIPOMBLNMGBN(left.resultState, right.resultState));
                    return true;
                }

                if (left.resultState != TriState.Value.Undefined)
                {
                    if (left.resultState == TriState.Value.False)
                    {
                        SetResult(TriState.Value.False);
                        return true;
                    }

                    CopyFrom(right);
                    return true;
                }

                if (right.resultState != TriState.Value.Undefined)
                {
                    if (right.resultState == TriState.Value.False)
                    {
                        SetResult(TriState.Value.False);
                        return true;
                    }

                    CopyFrom(left);
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Builds the ranges of an Or for table number. Null constraints first become filters.
            /// An operand spanning more than one table cannot be united, so the result becomes
            /// False with anyRange set. Sides that need filters are converted, and known outcomes
            /// short-circuit. Otherwise each left table range is merged with the right range of the
            /// same table.
            /// </summary>
            internal void Disjunction(QueryDataSet e, int number, Constraint left, Constraint right, out bool anyRange)
            {
                SetResult(TriState.Value.Undefined);
                left.ConvertNullRanges(number);
                right.ConvertNullRanges(number);

                if (left.ranges.Count > 1 || right.ranges.Count > 1)
                {
                    SetResult(TriState.Value.False);
                    anyRange = true;
                    return;
                }

                anyRange = false;

                if (left.RequiresFilter)
                    left.ConvertToFilter(number);

                if (right.RequiresFilter)
                    right.ConvertToFilter(number);

                if (EvaluateDisjunction(e, number, left, right))
                    return;

                foreach (TableRangeMap.TableRange leftNode in left.ranges.Values)
                {
                    HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL context = leftNode.Table;

                    // A left range on any table other than number makes the whole Or False.
                    if (context.CFEHEGIOKHJOGHCNCOILLIHLLKNHBCOBNLND() != number)
                    {
                        SetResult(TriState.Value.False);
                        return;
                    }


                    TableRangeMap.TableRange rightNode = right.ranges[context.CFEHEGIOKHJOGHCNCOILLIHLLKNHBCOBNLND()];

                    // A table held only by the left side contributes no range to the Or.
                    if (rightNode != null)
                    {
                        TableRangeMap.TableRange result = leftNode.Disjunction(e, rightNode, left, right);

                        if (result == null)
                        {
                            SetResult(TriState.Value.False);
                            return;
                        }

                        ranges.AddTableRange(result);
                    }
                }
            }

            /// <summary>
            /// Builds the ranges of an And for table number. Null constraints first become filters,
            /// and inverted operands pick their scan index first; either one giving up a range sets
            /// anyRange. Known outcomes short-circuit. Otherwise left ranges at or beyond number
            /// are kept or merged and right-only tables are added.
            /// </summary>
            internal void Conjunction(QueryDataSet e, int number, Constraint left, Constraint right, out bool anyRange)
            {
                SetResult(TriState.Value.Undefined);
                left.ConvertNullRanges(number);
                right.ConvertNullRanges(number);

                anyRange = false;

                if (left.inverted)
                    left.SelectIndex(number, out anyRange);

                // The right side's loss is added to the left side's, not put in its place.
                bool rightRange = false;
                if (right.inverted)
                    right.SelectIndex(number, out rightRange);
                anyRange = anyRange || rightRange;

                if (EvaluateConjunction(e, number, left, right))
                    return;

                ranges.Clear();

                foreach (TableRangeMap.TableRange leftNode in left.ranges.Values)
                {
                    HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL context = leftNode.Table;

                    // Left ranges for tables below number are dropped, as are left tables that the
                    // right side lacks. Ranges on later tables pass through unchanged; only ranges
                    // on table number are intersected.
                    if (context.CFEHEGIOKHJOGHCNCOILLIHLLKNHBCOBNLND() >= number)
                    {
                        TableRangeMap.TableRange rightNode = right.ranges[context.CFEHEGIOKHJOGHCNCOILLIHLLKNHBCOBNLND()];

                        if (rightNode != null)
                        {
                            if (context.CFEHEGIOKHJOGHCNCOILLIHLLKNHBCOBNLND() == number)
                            {
                                TableRangeMap.TableRange result = leftNode.Conjunction(e, rightNode, left, right);

                                if (result == null)
                                {
                                    SetResult(TriState.Value.False);
                                    return;
                                }

                                ranges.AddTableRange(result);
                            }
                            else
                                ranges.AddTableRange(leftNode);
                        }
                    }
                }

                // Every table that only the right side constrains keeps its range in the And.
                foreach (TableRangeMap.TableRange rightNode in right.ranges.Values)
                {
                    HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL context = rightNode.Table;

                    TableRangeMap.TableRange leftNode = left.ranges[context.CFEHEGIOKHJOGHCNCOILLIHLLKNHBCOBNLND()];

                    if (leftNode == null)
                        ranges.AddTableRange(rightNode);
                }
            }

            /// <summary>
            /// Applies the root's outcome to table number. With no usable range, it returns whether
            /// the outcome is False. Otherwise it picks the scan index, starts filtered reading
            /// when a filter exists, and sets the active index and key scope. An empty filter
            /// returns true straight away, as a False outcome does, because no row can pass;
            /// otherwise SetScope's result is returned.
            /// </summary>
            internal bool ApplyScope(int number, out bool anyRange)
            {
                TableRangeMap.TableRange node = ranges[number];

                if (node == null || node.Table.CFEHEGIOKHJOGHCNCOILLIHLLKNHBCOBNLND() > number)
                {
                    anyRange = false;
                    return resultState == TriState.Value.False;
                }

                IVistaDBIndexInformation result = SelectIndex(number, out anyRange);

                if (result == null)
                    return resultState == TriState.Value.False;

                RowFilter filter = node.Filter;
                if (filter != null)
                {
                    // A filter with no rows means nothing can match, so scoping is skipped.
                    if (filter.RowCount == 0)
                        return true;

                    node.Table.BeginOptimizedFiltering(filter, result.Name);
                }

                KeyRow from = node.GetLowKey(result);
                KeyRow to = node.GetHighKey(result);

                if (from != null && to != null)
                {
                    node.Table.ActiveIndex = result.Name;
                    return node.Table.SetScope(from, to);
                }
                else
                    return resultState == TriState.Value.False;
            }

            /// <summary>
            /// Returns the OODJGNMKDBMDLLNGGMCMDHMEKGEGBAGIODMJ() value of a bound column's table
            /// when that table sits next to right. The high bound is checked against right's number
            /// plus one, then the low bound against right's number minus one.
            /// </summary>
            internal string GetJoinedIndexName(HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL right)
            {
                if (highExpression != null && highExpression is ColumnSignature)
                {
                    HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL leftNode = (highExpression as ColumnSignature).Table;

                    if (leftNode.CFEHEGIOKHJOGHCNCOILLIHLLKNHBCOBNLND() == right.CFEHEGIOKHJOGHCNCOILLIHLLKNHBCOBNLND() + 1)
                        return leftNode.OODJGNMKDBMDLLNGGMCMDHMEKGEGBAGIODMJ();
                }

                if (lowExpression != null && lowExpression is ColumnSignature)
                {
                    HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL rightNode = (lowExpression as ColumnSignature).Table;

                    if (rightNode.CFEHEGIOKHJOGHCNCOILLIHLLKNHBCOBNLND() == right.CFEHEGIOKHJOGHCNCOILLIHLLKNHBCOBNLND() - 1)
                        return rightNode.OODJGNMKDBMDLLNGGMCMDHMEKGEGBAGIODMJ();
                }

                return null;
            }

            #endregion
        }

        #endregion

        #region ColumnConstraint Class

        private class ColumnConstraint : Constraint
        {
            #region Constructor

            internal ColumnConstraint(ColumnSignature column, ExpressionSignature low, ExpressionSignature high,
                VistaDB.Engine.Internal.CompareOperation comparison, bool fullText)
                : base(ConstraintType.Bitwise, column, low, high, comparison, fullText)
            {
                RuntimeGuard.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            }

            #endregion

            #region Protected Methods

            /// <summary>
            /// A column without any usable index cannot narrow the scan, so it is treated as True
            /// and the base range building is skipped.
            /// </summary>
            protected override void OnOptimize(QueryDataSet e, HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL context,
                int level, GAGCMONMJJAMHOCGDNCGIMBMDNDDFIJIPAHM dataSet)
            {
                if (ranges.Index == null)
                {
                    SetResult(TriState.Value.True);
                    return;
                }

                base.OnOptimize(e, context, level, dataSet);
            }

            #endregion
        }

        #endregion

        #region JoinConstraint Class

        private class JoinConstraint : ColumnConstraint
        {
            #region Members

            /// <summary>
            /// Column to build an index on when none exists; set by OnFindIndex only in that case.
            /// </summary>
            private string indexExpression;

            #endregion

            #region Constructor

            internal JoinConstraint(ColumnSignature column, ExpressionSignature low, ExpressionSignature high,
                VistaDB.Engine.Internal.CompareOperation comparison)
                : base(column, low, high, comparison, false)
            {
                RuntimeGuard.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            }

            #endregion

            #region Properties

            protected override bool NullValuesExcluded
            {
                get { return true; }
            }

            #endregion

            #region Protected Methods

            /// <summary>
            /// Both columns on the same table are left without an index, so the constraint keeps
            /// the flags reset by AnalyzeOptimization and is not optimizable.
            /// </summary>
            protected override void OnAnalyze()
            {
                if (lowExpression != null && lowExpression is ColumnSignature &&
                    ReferenceEquals((lowExpression as ColumnSignature).Table, Column.Table))
                    return;

                if (highExpression != null && highExpression is ColumnSignature &&
                    ReferenceEquals((highExpression as ColumnSignature).Table, Column.Table))
                    return;

                base.OnAnalyze();
            }

            /// <summary>
            /// With no existing index the join is still marked fully optimizable, because OnPrepare
            /// can create one from the remembered column.
            /// </summary>
            protected override void OnFindIndex()
            {
                base.OnFindIndex();

                if (!Optimizable)
                {
                    indexExpression = Column.Column;
                    Optimizable = true;
                    FullyOptimizable = true;
                }
            }

            /// <summary>
            /// Looks up the index again, since one may have appeared since analysis. If there is
            /// still none, CreateIndex builds one on the column, and FindIndex then binds it before
            /// ranges are built.
            /// </summary>
            protected override void OnPrepare(QueryDataSet e, int current, GAGCMONMJJAMHOCGDNCGIMBMDNDDFIJIPAHM dataSet)
            {
                if (ranges.Index == null && indexExpression != null)
                {
                    FindIndex();

                    if (ranges.Index == null)
                    {
                        Column.Table.CreateIndex(indexExpression, true);
                        FindIndex();
                    }
                }

                base.OnPrepare(e, current, dataSet);
            }

            #endregion
        }

        #endregion

        #region NullConstraint Class

        private class NullConstraint : ColumnConstraint
        {
            #region Members

            /// <summary>
            /// Current direction of the test. It changes while the range is built and inverted, and
            /// initialIsNull restores it on each Prepare.
            /// </summary>
            private bool isNull;
            private bool initialIsNull;

            #endregion

            #region Constructor

            internal NullConstraint(ColumnSignature node, bool isNull)
                : base(node, null, null, VistaDB.Engine.Internal.CompareOperation.IsNull, false)
            {
                RuntimeGuard.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                this.isNull = isNull;
                initialIsNull = isNull;
            }

            #endregion

            #region Protected Methods

            /// <summary>
            /// IS NOT NULL first gets the IS NULL range from the base, then inverts it. isNull is
            /// set to true first so OnInvert takes the branch that widens the range to the whole
            /// key span.
            /// </summary>
            protected override void OnOptimize(QueryDataSet e, HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL context,
                int level, GAGCMONMJJAMHOCGDNCGIMBMDNDDFIJIPAHM dataSet)
            {
                base.OnOptimize(e, context, level, dataSet);

                if (!isNull && resultState == TriState.Value.Undefined)
                {
                    isNull = true;
                    Invert();
                }
            }

            /// <summary>
            /// Restores the original IS NULL or IS NOT NULL direction before the base Prepare
            /// rebuilds the range.
            /// </summary>
            protected override void OnPrepare(QueryDataSet e, int current, GAGCMONMJJAMHOCGDNCGIMBMDNDDFIJIPAHM dataSet)
            {
                isNull = initialIsNull;
                base.OnPrepare(e, current, dataSet);
            }

            #endregion

            #region Properties

            /// <summary>
            /// While the range describes IS NOT NULL, nulls are excluded when it becomes a filter.
            /// That is what removes null rows from the full-span range built by the inversion.
            /// </summary>
            internal override bool ExcludeNulls
            {
                get
                {
                    return !isNull;
                }
            }

            #endregion

            #region Protected Methods

            protected override void OnInvert()
            {
                // override will be valid when the boolean operation is already evaluated
                if (resultState != TriState.Value.Undefined)
                {
                    base.OnInvert();
                    return;
                }

                // Assumes OnOptimize has already added the range for the current table and index.
                TableRangeMap.TableRange.IndexRange container = ranges.ActiveRange;
                // Inverting IS NULL opens the range to the whole key span and switches to IS NOT
                // NULL. The actual exclusion of nulls happens later, through ExcludeNulls, when
                // the range becomes a filter.
                if (isNull)
                {
                    container.Low.InitTop();
                    container.High.InitBottom();

                    container.Low.RowId = Row.KLEGCNFLBEIKINFGCAEJDAHHHEHKNOFDPMDG;
                    container.High.RowId = Row.JCHAMBAHHMALJCBLAJFJGAFPLLACCOBBPJOB;
                    isNull = false;
                    return;
                }

                // Inverting IS NOT NULL sets every key column on both ends to null and restores
                // the inner row ids, giving the IS NULL range back.
                for (int k = 0; k < container.High.Count; k++)
                {
                    container.Low[k].Value = null;
                    container.High[k].Value = null;
                }

                container.Low.RowId = Row.JCHAMBAHHMALJCBLAJFJGAFPLLACCOBBPJOB + 1;
                container.High.RowId = Row.KLEGCNFLBEIKINFGCAEJDAHHHEHKNOFDPMDG - 1;
                isNull = true;
            }

            /// <summary>
            /// Null tests never drive a scan in And or Or. While the outcome is open, all of this
            /// table's ranges move into the filter, with nulls excluded or kept according to
            /// ExcludeNulls.
            /// </summary>
            internal override void ConvertNullRanges(int read)
            {
                if (resultState != TriState.Value.Undefined)
                    return;

                TableRangeMap.TableRange node = ranges[read];

                if (node == null)
                    return;

                node.ConvertRangesToFilter(this);
            }

            #endregion
        }

        #endregion

        #region ConstantConstraint Class

        private class ConstantConstraint : Constraint
        {
            #region Constructor

            internal ConstantConstraint(ExpressionSignature left, ExpressionSignature right,
                VistaDB.Engine.Internal.CompareOperation comparison)
                : base(ConstraintType.Bitwise, null,
                left, right, comparison, false)
            {
                RuntimeGuard.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            }

            #endregion

            #region Protected Methods

            /// <summary>
            /// Evaluates the comparison once and fixes the outcome. The right value is converted
            /// into a column obtained from the left value, so both sides compare as the same type.
            /// The sign of the comparison then decides: 3 &lt; 5 gives a negative result, which is
            /// True for Less or LessOrEqual, and equal values are True for Equal, GreaterOrEqual
            /// and LessOrEqual.
            /// </summary>
            protected override void OnOptimize(QueryDataSet e, HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL context,
                int level, GAGCMONMJJAMHOCGDNCGIMBMDNDDFIJIPAHM dataSet)
            {
                ColumnValue leftStore = lowExpression.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
                lowExpression.SetChanged();
                ColumnValue rightStore = highExpression.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
                highExpression.SetChanged();

                ColumnValue expression = ((RowColumn)leftStore)
                    .JGGFEGCMAKKKGNJKPPPJEDFHJDIDMFMAHPBH(false);

                e.Conversion.Convert(rightStore, expression);

                int i = leftStore.Compare(expression);

                bool localResult;

                if (i == 0 && (operation == VistaDB.Engine.Internal.CompareOperation.Equal ||
                    operation == VistaDB.Engine.Internal.CompareOperation.GreaterOrEqual ||
                    operation == VistaDB.Engine.Internal.CompareOperation.LessOrEqual))
                    localResult = true;
                else
                    localResult = i != 0 && (operation == VistaDB.Engine.Internal.CompareOperation.NotEqual || (i < 0 ?
                        operation == VistaDB.Engine.Internal.CompareOperation.Less ||
                        operation == VistaDB.Engine.Internal.CompareOperation.LessOrEqual :
                        operation == VistaDB.Engine.Internal.CompareOperation.Greater ||
                        operation == VistaDB.Engine.Internal.CompareOperation.GreaterOrEqual));

                SetResult(localResult ? TriState.Value.True : TriState.Value.False);
            }

            /// <summary>
            /// No index is needed, because the outcome is fixed in OnOptimize without building a
            /// range.
            /// </summary>
            protected override void OnFindIndex()
            {
                Optimizable = true;
                FullyOptimizable = true;
            }

            #endregion
        }

        #endregion

        #region NotConstraint Class

        /// <summary>
        /// Operator marker for Not. ApplyOptimization inverts its operand instead of storing ranges
        /// here.
        /// </summary>
        private class NotConstraint : Constraint
        {
            #region Constructor

            internal NotConstraint()
                : base(ConstraintType.Not)
            {
                RuntimeGuard.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            }


            #endregion
        }

        #endregion

        #region AndConstraint Class

        /// <summary>
        /// Operator marker for And; Conjunction fills its ranges from its two operands.
        /// </summary>
        private class AndConstraint : Constraint
        {
            #region Constructor

            internal AndConstraint()
                : base(ConstraintType.And)
            {
                RuntimeGuard.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            }

            #endregion
        }

        #endregion

        #region OrConstraint Class

        /// <summary>
        /// Operator marker for Or; Disjunction fills its ranges from its two operands.
        /// </summary>
        private class OrConstraint : Constraint
        {
            #region Constructor


            internal OrConstraint()
                : base(ConstraintType.Or)
            {
                RuntimeGuard.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            }

            #endregion
        }

        #endregion

        #region ConstraintType enumeration

        /// <summary>
        /// Type of boolean operations
        /// </summary>
        private enum ConstraintType
        {
            /// <summary>
            /// Bitwise marks leaf comparisons; the other three are the operator markers in the
            /// postfix list.
            /// </summary>
            Bitwise,
            And,
            Or,
            Not
        }

        #endregion
    }
}
