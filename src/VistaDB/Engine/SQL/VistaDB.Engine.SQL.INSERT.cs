/*
 * Parses and runs an SQL INSERT that adds rows to one table from a VALUES list, from a SELECT
 * subquery, or as one default row. OnParse records the table name, an optional column list and
 * either value expressions or a SelectStatement. OnPrepareQuery builds the target table object,
 * resolves columns against its schema and checks that the count of values or selected columns
 * matches. OnExecuteQuery chooses an execute path by which of setExpressions and selectStatement
 * is set, runs AfterInsert triggers and reports posted rows as AffectedRows.
 */
using System;
using System.Collections.Generic;
using VistaDB.Engine.Internal;
using VistaDB.Engine.Core;
using VistaDB.Diagnostic;


namespace VistaDB.Engine.SQL
{
    internal class StatementInsert : HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement
    {
        /// <summary>
        /// Source query for INSERT ... SELECT forms, whether parenthesized or not; null for VALUES
        /// and DEFAULT VALUES.
        /// </summary>
        private HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SelectStatement selectStatement;
        /// <summary>
        /// Target table object; built in OnPrepareQuery, so execution needs a prior prepare.
        /// </summary>
        private HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.EOFMBBKINANPPDFONAMNNIEGNOJNFHHLAJDK insertTable;
        /// <summary>
        /// Rows posted in the current run; reset at the start of each execution and copied to
        /// AffectedRows even when the insert fails part way.
        /// </summary>
        private long recordExecuted;
        /// <summary>
        /// Target columns in value order; empty after parsing when no column list was given, in
        /// which case PrepareColumns fills it with every schema column.
        /// </summary>
        private List<ColumnEntry> columns;
        /// <summary>
        /// Value expressions from a VALUES list; null when no VALUES list was parsed, which is how
        /// the execute step tells the forms apart.
        /// </summary>
        private List<PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM> setExpressions;
        private string tableName;
        /// <summary>
        /// Line and symbol position of the token captured at the start of OnParse, handed to the
        /// table constructor in OnPrepareQuery.
        /// </summary>
        private int pos;
        private int row;
        
        public StatementInsert(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC cn, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement parent, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser p, long pc) : base(cn, parent, p, pc)
        {            
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();

            columns = new List<ColumnEntry>();
        }

        /// <summary>
        /// After this method, at most one of setExpressions and selectStatement is set; DEFAULT
        /// VALUES leaves both null so execution falls back to ExecuteDefault.
        /// </summary>
        protected override void OnParse(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC cn, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser p)
        {
			bool bParen = false;
            HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser.Token r = p.TokenCurrent;

            p.MoveNextToken(true);

            if (p.CheckTokenCurrent("INTO"))
                p.MoveNextToken(true);

            // The token checked here is the one captured on entry, before the INTO step, so its
            // line and symbol are what row and pos keep.
            if (r.GetTokenType() != TokenType.Unknown && r.GetTokenType() != TokenType.Name && r.GetTokenType() != TokenType.ComplexName)
                throw new VistaDBSQLException(585, r.GetValue(), r.GetLineNo(), r.GetSymbolNo());
            else
                tableName = p.ParseTableName(this);

            row = r.GetLineNo();
            pos = r.GetSymbolNo();

            p.MoveNextToken(true);

            // DEFAULT must be followed by VALUES; nothing else is parsed, so no columns or values
            // are stored.
            if (p.CheckTokenCurrent("DEFAULT"))
            {
                p.MoveNextToken(true);
                p.ErrorExpected("VALUES");
            }
            else
            {
                if (p.CheckTokenCurrent("("))
                {
                    p.MoveNextToken(true);

                    // A parenthesis followed by SELECT, with the entry token of Unknown type, is
                    // read as a parenthesized subquery; anything else after the parenthesis is
                    // taken as a column list.
                    if (r.GetTokenType() != TokenType.Unknown || !p.CheckTokenCurrent("SELECT"))
                        Columns(p);
                    else
                        bParen = true;
                }

                if (bParen)
                {
                    selectStatement = new HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SelectStatement(cn, this, p, 0);

                    selectStatement.DoParse();
                    
                    // The closing parenthesis is only checked here; the final MoveNextToken below
                    // steps past it.
                    p.ErrorExpected(")");
                }
                else
                    OnParseValuesList(p);
            }

            // Every branch leaves the parser on its last consumed token, so this single move steps
            // past the whole statement.
            p.MoveNextToken(false);
        }

        private void Columns(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser p)
        {
            HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser.Token r = p.TokenCurrent;

            // Reads comma-separated names until a token other than a comma follows a name; at
            // least one name is always added.
            do
            {
                if (r.GetTokenType() != TokenType.Unknown && r.GetTokenType() != TokenType.Name && r.GetTokenType() != TokenType.ComplexName)
                    throw new VistaDBSQLException(586, r.GetValue(), r.GetLineNo(), r.GetSymbolNo());

                // Names are stored unresolved; PrepareColumns looks them up once the table schema
                // is known.
                columns.Add(new ColumnEntry(this, r.GetValue(), r.GetLineNo(), r.GetSymbolNo()));

                p.MoveNextToken(true);

                if (!p.CheckTokenCurrent(","))
                    break;

                p.MoveNextToken(true);
            }
            while (true);

            p.ErrorExpected(")");
            // Leaves the parser on the token after the list, which OnParseValuesList then inspects
            // for VALUES, SELECT or a parenthesis.
            p.MoveNextToken(true);
        }

        private void OnParseValuesList(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser p)
        {
			HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser.Token r = p.TokenCurrent;

			// A parenthesis here, after any column list, starts a parenthesized subquery as the
			// source.
			if (p.CheckTokenCurrent("("))
			{
				p.MoveNextToken(true);

				selectStatement = new HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SelectStatement(connection, this, p, 0);

				selectStatement.DoParse();

				p.ErrorExpected(")");
			}
			else if (r.GetTokenType() == TokenType.Unknown && p.CheckTokenCurrent("SELECT"))
			{
                selectStatement = new HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SelectStatement(connection, this, p, 0);
                selectStatement.DoParse();
            }
            else
            {
				// Any token other than VALUES, SELECT or an opening parenthesis fails with error
				// 576 at the current token's position.
				if (!p.CheckTokenCurrent("VALUES")) 
					throw new VistaDBSQLException(576, "VALUES", r.GetLineNo(), r.GetSymbolNo());

                p.MoveNextToken(true);
                p.ErrorExpected("(");

                setExpressions = new List<PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM>();

                // Each expression is scanned in turn and the loop continues only while the parser
                // then stands on a comma, so a list with no commas yields one value.
                do
                {
                    setExpressions.Add(p.ScanValueTokenEx(true, true, 6));
                }
                while (p.CheckTokenCurrent(","));

                p.ErrorExpected(")");
            }
		}

        protected override VistaDBType OnPrepareQuery()
        {
            int ix = 0;

            insertTable = new HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.EOFMBBKINANPPDFONAMNNIEGNOJNFHHLAJDK(this, tableName, tableName, 0, row, pos);
            // The constructed object is replaced by the result of this call, so later steps use
            // the returned table rather than the one just created.
            insertTable = (HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.EOFMBBKINANPPDFONAMNNIEGNOJNFHHLAJDK)insertTable.FAHPBDHIGLCNGJALFJHFOOGICHIIPMKMEBFK(null, null, null, false, ref ix);
            
            insertTable.FCJCMPAKNFDEJMBODGDDKOAKHEMMOFJPGHCA();

            insertTable.Prepare();

            // resolve target columns
            PrepareColumns();

            // check and prepare the inserted values
            PrepareValues();

            // Runs only after both checks above pass, so a count mismatch leaves it uncalled.
            insertTable.CFDPFNHDDOOHFHHMNLLEMGAADCGMEGOPGFEK();

            return VistaDBType.Unknown;
        }

        protected override IQueryResult OnExecuteQuery()
        {
            recordExecuted = 0L;

            // open table
            if (!insertTable.Opened)
                insertTable.LMHFHMDADGHGLKPFHHJIONJKDIAHKKIJACJG();
            
			// Called with true and false before trigger preparation; the matching
			// BMJAAGCEPIDOMGMHEOBFFPMOEIEINONELPBI call in the inner finally runs whether or not
			// the insert succeeds.
			insertTable.HMPPGLBEGFAGFPODMICJLFMBGJPFDGPDIMIL(true, false);

            try
            {
                try
                {
					insertTable.PrepareTriggers(TriggerAction.AfterInsert);

                    // Stays true unless the execute step returns normally, so the trigger call
                    // below receives true after a failure and false after success.
                    bool appended = true;

                    try
                    {
                        if (setExpressions != null)
                            ExecuteValues();
                        else if (selectStatement != null)
                            ExecuteSelect();
                        else
                            ExecuteDefault();

                        appended = false;
                    }
                    finally
                    {
						insertTable.ExecuteTriggers(TriggerAction.AfterInsert, appended);
                    }

                }
                finally
                {
                    insertTable.BMJAAGCEPIDOMGMHEOBFFPMOEIEINONELPBI();
                    // Set in a finally block so a failed multi-row insert still reports the rows
                    // already posted.
                    AffectedRows = recordExecuted;
                }
            }
            catch
            {
                // On any failure the table is closed and the exception rethrown, so the release
                // steps after this block run only on success.
                insertTable.Close();
                throw;
            }

			insertTable.HLGHCNAJBDNPGHOAFDLKCPFLJLFKDDEDJOPI();
			// The table is released (opened again on the next run), so it does not stay open and
			// block an exclusive open of it.
			insertTable.ANJHMBIKAENBKPHHLFLJAMFPDCCJLJBKMPCN();

            return null;
        }

        private void PrepareColumns()
        {
            LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN schema = insertTable.JMIDDPEMFNOPOOFPAPBCOMCOCBGOMCFPBOMG();

            // With an explicit list each name must exist in the schema, else Resolve throws 567;
            // without one, a three-column table yields entries for indexes 0, 1 and 2 in schema
            // order.
            if (columns.Count != 0)
            {
                foreach (ColumnEntry column in columns)
                    column.Resolve(schema);

                return;
            }

            for (int i = 0, count = schema.ColumnCount; i < count; i++)
                columns.Add(new ColumnEntry(this, i, schema.FEHJJCKCECMOJKOMJKIKONJPHBGLAAIAMNNB(i)));
        }

        private void PrepareValues()
        {
            if (setExpressions == null && selectStatement == null)
                return;

            if (setExpressions != null)
            {
                // Counts must match exactly: INSERT INTO t (a, b) VALUES (1, 2, 3) has 2 columns
                // and 3 values and fails with 587; the reverse case fails with 588.
                if (columns.Count < setExpressions.Count)
                    throw new VistaDBSQLException(587, "", GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);

                if (columns.Count > setExpressions.Count)
                    throw new VistaDBSQLException(588, "", GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);

                for (int i = 0; i < setExpressions.Count; i++)
                {
                    PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e = setExpressions[i];
                    SignatureType type = e.Prepare();

                    // A constant whose type is not the enum's zero value is replaced by a new
                    // expression built from its evaluated value and the target column's DataType,
                    // which is why columns must be resolved before this step.
                    if (type == SignatureType.Constant && e.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED() != default(VistaDBType))
                        setExpressions[i] = PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH.LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(e.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(), columns[i].DataType, this);
                }

                return;
            }

            selectStatement.PrepareQuery();
            // The select is prepared first so that its output column count is known; 589 means
            // more selected columns than targets, 590 fewer.
            int selectColumnCount = ((LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN)selectStatement).ColumnCount;

            if (columns.Count < selectColumnCount)
                throw new VistaDBSQLException(589, "", GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);

            if (columns.Count > selectColumnCount)
                throw new VistaDBSQLException(590, "", GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
        }

        // default action - appends a record made of the column defaults
        private void ExecuteDefault()
        {
            insertTable.LHEGMECKKEAOELLIPHLOBMGGPNOBFBMIGHDM();

            insertTable.Post();
            recordExecuted = 1L;
        }

        // values of form Values(val)
        private void ExecuteValues()
        {
			insertTable.LHEGMECKKEAOELLIPHLOBMGGPNOBFBMIGHDM();

            for (int i = 0; i < setExpressions.Count; i++)
            {
                PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e = setExpressions[i];
                // Value i goes to columns[i]: for a list (b, a) resolving to indexes 1 and 0 with
                // VALUES (10, 20), 10 is written to column index 1 and 20 to index 0.
                VistaDB.Engine.Internal.IVistaDBColumnEx value = e.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
                
                int columnIndex = columns[i].Index;
                
                insertTable.GJJLFJJEPNGBECCEAMJFCBAJOIBJIIIMEDLL(columnIndex, value);
                e.SetChanged();
            }

			insertTable.Post();
            recordExecuted = 1L;
        }

		// rows produced by a SELECT
        private void ExecuteSelect()
        {
			IQueryResult cursor = null;

			// When the select reads from exactly one source table whose
			// AEPKABAGOMEAKIIIGCAIPFGMNEEEPENODJCL result equals that of the target, and
			// JMGAAOIGMBFODIMLDEPMABIJMILPMHKLANBI returns true, the cursor comes from
			// HDAKBOMADDONFJIEKHBOKNFFCGGDAFOOIMCM instead of ExecuteQuery.
			if (selectStatement.SourceTableCount == 1 && selectStatement.JMGAAOIGMBFODIMLDEPMABIJMILPMHKLANBI() && selectStatement.GetSourceTable(0).AEPKABAGOMEAKIIIGCAIPFGMNEEEPENODJCL().Equals(insertTable.AEPKABAGOMEAKIIIGCAIPFGMNEEEPENODJCL()))
				cursor = selectStatement.HDAKBOMADDONFJIEKHBOKNFFCGGDAFOOIMCM();
			else
				cursor = selectStatement.ExecuteQuery();

			try
			{
				cursor.FirstRow();
				while (!cursor.EndOfTable)
				{
					insertTable.LHEGMECKKEAOELLIPHLOBMGGPNOBFBMIGHDM();
					
					// Select output column i is copied to the target column at position i in the
					// list, matching the order checked in PrepareValues.
					for (int i = 0; i < columns.Count; i++)
					{
						int columnIndex = columns[i].Index;
						insertTable.GJJLFJJEPNGBECCEAMJFCBAJOIBJIIIMEDLL(columnIndex, cursor.GetColumn(i));
					}
					
					insertTable.Post();
					cursor.NextRow();
					// The count rises only after Post returns, so on an exception it holds the
					// rows actually posted.
					recordExecuted++;
				}
			}
			finally
			{
				// The cursor is closed even when a post fails, before the exception reaches
				// OnExecuteQuery.
				cursor.Close();
			}
        }

        public override void Dispose()
        {
            base.Dispose();

            if (selectStatement != null)
                selectStatement.Dispose();
        }

        /// <summary>
        /// Holds one target column: either a parsed name resolved later against the schema, or a
        /// schema position and type given directly.
        /// </summary>
        private class ColumnEntry
        {
            private string name;
            private int columnIndex;
            private VistaDBType dataType;
            private int lineNo;
            private int symbolNo;
            private StatementInsert parent;

            public ColumnEntry(StatementInsert parent, string name, int lineNo, int symbolNo)
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                this.name = name;
                // Index -1 and Unknown type mark the entry as unresolved until Resolve is called.
                columnIndex = -1;
                dataType = VistaDBType.Unknown;
                this.lineNo = lineNo;
                this.symbolNo = symbolNo;
                this.parent = parent;
            }

            public ColumnEntry(StatementInsert parent, int columnIndex, VistaDBType dataType)
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                this.parent = parent;
                name = null;
                this.columnIndex = columnIndex;
                this.dataType = dataType;
                // Positions are -1 because positional entries come from the schema, not from
                // parsed text, and are never passed to Resolve.
                lineNo = -1;
                symbolNo = -1;
            }

            public void Resolve(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN schema)
            {
                columnIndex = schema.KMPPFPLJADLIHJAACMKPNEOECODMJFAFGPIC(name);

                // A negative index means the name is not in the schema; the error carries the name
                // and its parsed line and symbol.
                if (columnIndex < 0)
                    throw new VistaDBSQLException(567, name, lineNo, symbolNo);

                dataType = schema.FEHJJCKCECMOJKOMJKIKONJPHBGLAAIAMNNB(columnIndex);
            }

            public int Index
            {
                get { return columnIndex; }
            }

            public VistaDBType DataType
            {
                get { return dataType; }
            }
        }
    }
}
