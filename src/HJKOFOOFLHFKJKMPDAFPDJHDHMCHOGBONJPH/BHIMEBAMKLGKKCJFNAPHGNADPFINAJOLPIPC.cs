/*
 * Parses and runs an UPDATE statement of the form table SET column = expression, column =
 * expression. OnParse reads the table name, builds the table source held in a base-class field,
 * requires SET and hands off to ParseSetList, which collects one SetClause per assignment. Later
 * steps must run after parsing, because they use that table source. BEPLPEBM… binds every clause
 * to the table's schema, resolving column indexes and types. DDKNJJCL… then writes each clause's
 * value into the current row and posts it. Update triggers are prepared and executed on the same
 * table source.
 */
namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
    using LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO;
    using PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH;
    using System.Collections.Generic;

    internal class BHIMEBAMKLGKKCJFNAPHGNADPFINAJOLPIPC : FHJKHCOCKIKMBCJPFEDKGKENIFNHNPALCCOE
    {
        /// <summary>
        /// Holds the assignments in the order they were written, so columns are later written in
        /// source order; filled only by ParseSetList.
        /// </summary>
        private List<SetClause> setClauses;

        #region Methods
        public BHIMEBAMKLGKKCJFNAPHGNADPFINAJOLPIPC(OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC database, Statement parent, SqlParser parser, long id)
            : base(database, parent, parser, id)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            this.setClauses = new List<SetClause>();
        }

        protected override void OnParse(OBPFHPDCHJFDHDLLILDHCABANGBPBNIDJEFC database, SqlParser parser)
        {
            SqlParser.Token token;
            token = parser.TokenCurrent;
            parser.MoveNextToken(true);
            // The token after UPDATE must be a Name, a ComplexName or the token type whose value
            // is zero; anything else raises error 585 at the statement's position.
            if ((((int)token.GetTokenType() != 0) && (token.GetTokenType() != VistaDB.Engine.SQL.TokenType.Name)) && (token.GetTokenType() != VistaDB.Engine.SQL.TokenType.ComplexName))
            {
                throw new VistaDB.Diagnostic.VistaDBSQLException(585, token.GetValue(), base.GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, base.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
            }
            string tableName = parser.ParseTableName(this);
            // The parsed table name is passed twice, so the table source's alias is the same as
            // its name; line and symbol come from the first token, for error reports.
            this.PDEKBFGMFFNNJLHEABHDHJFFHICKCDPBAMBL = new EOFMBBKINANPPDFONAMNNIEGNOJNFHHLAJDK(this, tableName, tableName, 0, token.GetLineNo(), token.GetSymbolNo());
            parser.MoveNextToken(true);
            // Only SET may follow the table name; ParseSetList relies on the current token being
            // SET when it starts.
            parser.ErrorExpected("SET", new string[0]);
            this.ParseSetList(parser);
            base.OnParse(database, parser);
        }

        private void ParseSetList(SqlParser parser)
        {
            SqlParser.Token token;
            token = parser.TokenCurrent;
            do
            {
                // On the first pass this steps past SET; on later passes it steps past the comma
                // that kept the loop going, so each pass starts on a column name.
                parser.MoveNextToken(true);
                if ((((int)token.GetTokenType() != 0) && (token.GetTokenType() != VistaDB.Engine.SQL.TokenType.Name)) && (token.GetTokenType() != VistaDB.Engine.SQL.TokenType.ComplexName))
                {
                    throw new VistaDB.Diagnostic.VistaDBSQLException(586, token.GetValue(), base.GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, base.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
                }
                int line;
                int column;
                string columnName;
                AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expression;
                line = token.GetLineNo();
                column = token.GetSymbolNo();
                // ParseColumnName returns any table qualifier and passes back the bare column name
                // through the out parameter; both are kept on the clause.
                string tableName = parser.ParseColumnName(out columnName);
                parser.MoveNextToken(true);
                parser.ErrorExpected("=", new string[0]);
                // Reads the right-hand side after "="; the expression stays unbound until Bind
                // runs against the table schema.
                expression = parser.ScanValueTokenEx(true, true, 6);
                this.setClauses.Add(new SetClause(this, tableName, columnName, expression, line, column));
            }
            while (parser.CheckTokenCurrent(","));
        }

        protected override void PGAOBJBMFNNEIGFEHKGMJCBACMFOGGDJOBOB()
        {
            // The finally block makes sure the closing call on the table source runs even when the
            // base step throws.
            this.PDEKBFGMFFNNJLHEABHDHJFFHICKCDPBAMBL.HMPPGLBEGFAGFPODMICJLFMBGJPFDGPDIMIL(false, false);
            try
            {
                base.PGAOBJBMFNNEIGFEHKGMJCBACMFOGGDJOBOB();
            }
            finally
            {
                this.PDEKBFGMFFNNJLHEABHDHJFFHICKCDPBAMBL.BMJAAGCEPIDOMGMHEOBFFPMOEIEINONELPBI();
            }
        }

        protected override void FBPIEIFIEGKPIMOOHOIDCCAAHJCLNJFKINDD()
        {
            this.PDEKBFGMFFNNJLHEABHDHJFFHICKCDPBAMBL.PrepareTriggers(VistaDB.TriggerAction.AfterUpdate);
        }

        protected override void ILFGPDODAOEIFJCNHECKKJGEHOCDEGHLEMEM(bool use_triggers)
        {
            this.PDEKBFGMFFNNJLHEABHDHJFFHICKCDPBAMBL.ExecuteTriggers(VistaDB.TriggerAction.AfterUpdate, use_triggers);
        }

        protected override void BEPLPEBMAMGKEOJBDCGGOLFKNLOONILNDGDC()
        {
            CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN schema;
            // Every clause is bound against the one schema taken from the table source, so a
            // misspelled column fails here with that clause's position, before any row is changed.
            schema = this.PDEKBFGMFFNNJLHEABHDHJFFHICKCDPBAMBL.JMIDDPEMFNOPOOFPAPBCOMCOCBGOMCFPBOMG();
            foreach (SetClause clause in this.setClauses)
            {
                clause.Bind(schema);
            }
        }

        protected override bool DDKNJJCLCIJJMMALOAFDIBDOINOOPCFPCAGN()
        {
            // With no current row there is nothing to change, but true is still returned, so this
            // case is not reported as a failure.
            if (!this.PDEKBFGMFFNNJLHEABHDHJFFHICKCDPBAMBL.RowAvailable)
            {
                return true;
            }
            foreach (SetClause clause in this.setClauses)
            {
                // Each bound column index gets its clause's value, taken fresh for this row; all
                // assignments are applied before the single Post writes the row.
                this.PDEKBFGMFFNNJLHEABHDHJFFHICKCDPBAMBL.GJJLFJJEPNGBECCEAMJFCBAJOIBJIIIMEDLL(clause.GetColumnIndex(), clause.GetValue());
            }
            this.PDEKBFGMFFNNJLHEABHDHJFFHICKCDPBAMBL.Post();
            // Raised once per posted row, not once per assigned column.
            this.BMHGDFGLNGPNIDCLHCLKNMJACOJKMBFOEIDG++;
            return true;
        }

        public override void SetChanged()
        {
            AHBCCMFMBAPAJAKHDABJIKBDDAMJBGLEFFFI.NLLHJMCLNEOEAGAICJIEACJINPBGNBBBOOJF();
            foreach (SetClause clause in this.setClauses)
            {
                // Passes the change notice on to every clause's expression, so values are worked
                // out again on their next read.
                clause.SetChanged();
            }
        }
        #endregion

        /// <summary>
        /// One column assignment. It stays unresolved (index -1, type Unknown) until Bind gives it
        /// its schema position and type.
        /// </summary>
        private class SetClause
        {
            private string tableName;
            private string columnName;
            private int columnIndex;
            private AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expression;
            private int lineNumber;
            private int columnPosition;
            private VistaDB.VistaDBType columnType;
            private Statement parent;

            #region Methods
            public SetClause(Statement parent, string tableName, string columnName, AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM expression, int lineNumber, int columnPosition)
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                this.parent = parent;
                this.tableName = tableName;
                this.columnName = columnName;
                this.expression = expression;
                this.columnIndex = -1;
                this.lineNumber = lineNumber;
                this.columnPosition = columnPosition;
                this.columnType = VistaDB.VistaDBType.Unknown;
            }

            public void Bind(CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN schema)
            {
                this.columnIndex = schema.KMPPFPLJADLIHJAACMKPNEOECODMJFAFGPIC(this.columnName);
                if (this.columnIndex < 0)
                {
                    // An unknown column raises error 0x237 with the column name and the line and
                    // column where the assignment began.
                    throw new VistaDB.Diagnostic.VistaDBSQLException(0x237, this.columnName, this.lineNumber, this.columnPosition);
                }
                this.columnType = schema.FEHJJCKCECMOJKOMJKIKONJPHBGLAAIAMNNB(this.columnIndex);
                VistaDB.Engine.SQL.SignatureType signature = this.expression.Prepare();
                // When Prepare reports a Common signature and the expression has a known type, the
                // expression is replaced by one built from its current value, the target column's
                // type and the parent statement.
                if ((signature == VistaDB.Engine.SQL.SignatureType.Common) && (this.expression.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED() != VistaDB.VistaDBType.Unknown))
                {
                    this.expression = CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH.LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(this.expression.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(), this.GetColumnType(), this.parent);
                }
            }

            public VistaDB.Engine.Internal.IVistaDBColumnEx GetValue()
            {
                // Evaluates the expression on every call, so each row can get a different value.
                return this.expression.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
            }

            public void SetChanged()
            {
                this.expression.SetChanged();
            }

            #endregion

            #region Properties
            [System.Runtime.CompilerServices.SpecialName]
            public int GetColumnIndex()
            {
                return this.columnIndex;
            }

            [System.Runtime.CompilerServices.SpecialName]
            public VistaDB.VistaDBType GetColumnType()
            {
                return this.columnType;
            }
            #endregion

        }
    }
}
