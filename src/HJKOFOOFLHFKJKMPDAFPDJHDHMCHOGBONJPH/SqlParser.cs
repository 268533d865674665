/*
 * Scans raw SQL text and builds expression trees from the token stream. The character-level half
 * works directly on the text string OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB, the cursor index
 * CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP and the line and column counters
 * ABNDFFGFKHEODDLLIHPBOCACNNDMPHLPEHOO and KEIPKHBLFFNOBOCIEDGLPOACAMPIBOBFLCMM. SkipComment and
 * SkipWhitespace move that cursor through AdvanceChar. The token-level half reads the current
 * token, and ParseExpression and ParseOperand call each other recursively. ParseRoutineCall peeks
 * one token ahead and then rewinds the cursor and the token with RestorePosition. The type parsers
 * turn a type name, an optional length and an optional second number into a VistaDBType.
 */
using System;
using System.Globalization;
using VistaDB.Diagnostic;
namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
    
    internal partial class SqlParser
    {
        /// <summary>
        /// Returns true only when a comment was consumed. In that case the cursor ends on the first
        /// non-blank character after the comment. Both comment markers are compared
        /// case-insensitively against the two characters at the cursor.
        /// </summary>
        private bool SkipComment()
        {
            SkipWhitespace();
            // Fewer than two characters remain (length <= cursor + 1), so no two-character marker
            // can start here.
            if (MFNGMMLNNEBJOFFJGFAEBNMMAAFGPKJLAHJH <= CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP + 2 - 1)
            {
                return false;
            }
            char current;
            string prefix = OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB.Substring(CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP, 2);
            if (string.Compare(prefix, MHNIBOKJOLDAJKJCDBGEMEKHNGKDHEJNEOIM, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
            {
                CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP += 2;
                // Scans only while at least COOGJPACEBGKGIFDEEEJLLIACJLOMBNPIPPF.Length characters
                // remain, so the Substring below stays inside the text.
                while (MFNGMMLNNEBJOFFJGFAEBNMMAAFGPKJLAHJH > CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP + COOGJPACEBGKGIFDEEEJLLIACJLOMBNPIPPF.Length - 1)
                {
                    if (string.Compare(OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB.Substring(CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP, MHNIBOKJOLDAJKJCDBGEMEKHNGKDHEJNEOIM.Length), COOGJPACEBGKGIFDEEEJLLIACJLOMBNPIPPF, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                    {
                        CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP += COOGJPACEBGKGIFDEEEJLLIACJLOMBNPIPPF.Length;
                        SkipWhitespace();
                        return true;
                    }
                    AdvanceChar(false);
                }
                // The closing marker never appeared before the end of the text. Error 506 carries
                // the current line and the column plus one.
                throw new VistaDBSQLException(506, "", ABNDFFGFKHEODDLLIHPBOCACNNDMPHLPEHOO, KEIPKHBLFFNOBOCIEDGLPOACAMPIBOBFLCMM + 1);
            }
            // Runs to the end of the line. If the text ends before a CR or LF, the loop exits and
            // the method returns false with the cursor at the end.
            if (string.Compare(prefix, MIKIFHEEIEBEHJLFDEODMOEBHGHDPGNDIEEC, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
            {
                CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP += 2;
                while (MFNGMMLNNEBJOFFJGFAEBNMMAAFGPKJLAHJH > CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP)
                {
                    current = OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP];
                    // Either a CR or an LF ends the comment. The line break itself is left for
                    // SkipWhitespace, which updates the line counter through AdvanceChar.
                    if (current == 13 | current == 10)
                    {
                        SkipWhitespace();
                        return true;
                    }
                    CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP++;
                }
            }
            return false;
        }
        
        private void SkipWhitespace()
        {
            // Every character up to and including a space counts as blank, so control characters
            // are skipped as well as tab, CR and LF.
            while (MFNGMMLNNEBJOFFJGFAEBNMMAAFGPKJLAHJH > CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP && (OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP] == 9 | OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP] <= ' '))
            {
                AdvanceChar(false);
            }
        }
        
        /// <summary>
        /// Steps past the current character, then looks at the new one. A CR, CR+LF pair, LF or tab
        /// found there is consumed in the same call. Line breaks reset the column to 1 and add one
        /// line, and a tab adds 4 columns. Returns true only when the cursor lands on an ordinary
        /// character, whose column it counts. Example: in "a\r\nb" at index 0, the cursor moves to
        /// 1, swallows "\r\n" and ends on index 3 with the line counter up by one.
        /// DAKFNPCOHHGKPFNAGOMAJJKJELKFGJLKKLLF grows once per call, plus once per line-break
        /// character when countLineBreak is true.
        /// </summary>
        private bool AdvanceChar(bool countLineBreak)
        {
            CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP++;
            DAKFNPCOHHGKPFNAGOMAJJKJELKFGJLKKLLF++;
            // Reaching exactly the text length means the cursor is at the end, so no character is
            // read there.
            if (MFNGMMLNNEBJOFFJGFAEBNMMAAFGPKJLAHJH == CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP)
            {
                return false;
            }
            switch (OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP])
            {
                case '\r':
                    CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP++;
                    if (countLineBreak)
                    {
                        DAKFNPCOHHGKPFNAGOMAJJKJELKFGJLKKLLF++;
                    }
                    ABNDFFGFKHEODDLLIHPBOCACNNDMPHLPEHOO++;
                    KEIPKHBLFFNOBOCIEDGLPOACAMPIBOBFLCMM = 1;
                    if (MFNGMMLNNEBJOFFJGFAEBNMMAAFGPKJLAHJH > CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP && OMHKMAIJNCEFEHHGFKLPOIANIBBNIGKKGNJB[CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP] == '\n')
                    {
                        CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP++;
                        if (countLineBreak)
                        {
                            DAKFNPCOHHGKPFNAGOMAJJKJELKFGJLKKLLF++;
                        }
                    }
                    return false;
                case '\t':
                    CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP++;
                    KEIPKHBLFFNOBOCIEDGLPOACAMPIBOBFLCMM += 4;
                    return false;
                case '\n':
                    CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP++;
                    if (countLineBreak)
                    {
                        DAKFNPCOHHGKPFNAGOMAJJKJELKFGJLKKLLF++;
                    }
                    ABNDFFGFKHEODDLLIHPBOCACNNDMPHLPEHOO++;
                    KEIPKHBLFFNOBOCIEDGLPOACAMPIBOBFLCMM = 1;
                    return false;
                default:
                    KEIPKHBLFFNOBOCIEDGLPOACAMPIBOBFLCMM++;
                    return true;
            }
        }
        
        /// <summary>
        /// Accepts ASCII letters, '_', '.' and '@'. Digits are rejected, so callers must test them
        /// separately.
        /// </summary>
        private static bool IsNameChar(char c)
        {
            if (c != '_')
            {
                if (c < 'A' | c > 'Z')
                {
                    if (c < 'a' | c > 'z')
                    {
                        if (c != '.')
                        {
                            return c == '@';
                        }
                    }
                }
            }
            return true;
        }
        
        private static bool IsDigit(char c)
        {
            return c >= '0' && !(c > '9');
        }
        
        /// <summary>
        /// Covers every character that can appear in a numeric literal with a decimal point, an
        /// exponent and exponent sign, for example "1.5e-3".
        /// </summary>
        private static bool IsNumberChar(char c)
        {
            return IsDigit(c) || c == 'e' || c == 'E' || c == '-' || c == '+' || c == '.';
        }
        
        private static bool IsHexDigit(char c)
        {
            if (!IsDigit(c))
            {
                if (c < 'A' || c > 'F')
                {
                    return c >= 'a' && !(c > 'f');
                }
            }
            return true;
        }
        /// <summary>
        /// Operator-precedence loop. An operator found in EDNNLNGGEPCCKEBOLKMJJOEAEGHNEBOALGOC is
        /// applied only when its priority lies between the priority last applied and maxPriority.
        /// The first operator outside that range ends this call and hands the operand built so far
        /// back to the caller. Example: after applying an operator of priority 2, an operator of
        /// priority 1 stops the loop, but one of priority 3 (up to maxPriority) is applied to the
        /// result.
        /// </summary>
        private PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM ParseExpression(int maxPriority)
        {
            PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM operand;
            string operatorText;
            // A token of a known type starts with an operand. Otherwise the expression starts with
            // an operator symbol, whose text is looked up with
            // HGOAOBDNKCKGEBFKLEENIAJEODNJEIHCIMPD appended.
            if (IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetTokenType() != VistaDB.Engine.SQL.TokenType.Unknown)
            {
                operand = ParseOperand();
                operatorText = IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetValue();
            }
            else
            {
                operand = null;
                operatorText = IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetValue() + HGOAOBDNKCKGEBFKLEENIAJEODNJEIHCIMPD;
            }
            int currentPriority = 0;
            // Operators arrive as tokens of type Unknown. Any other token type, or the end of the
            // text, finishes the expression.
            while (IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetTokenType() == VistaDB.Engine.SQL.TokenType.Unknown && !EndOfText)
            {
                PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GNAEHKJKFPIGJALKAOEBJKHIGOCGPOCGLJAJ op = EDNNLNGGEPCCKEBOLKMJJOEAEGHNEBOALGOC.Find(operatorText);
                if (op == null || op.Priority < currentPriority || op.Priority > maxPriority)
                {
                    // With no operand yet, the text is parsed as an operand instead of ending the
                    // expression.
                    if (operand != null)
                    {
                        return operand;
                    }
                    operand = ParseOperand();
                }
                else
                {
                    // The operator builds its node from the left operand, which may be null, and
                    // this parser. It reads any right-hand side itself.
                    operand = op.LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(operand, this);
                    currentPriority = op.Priority;
                }
                operatorText = IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetValue();
            }
            return operand;
        }
        
        /// <summary>
        /// Tries CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH first, and falls back to the token type only
        /// when that returns null. Unless a subquery was built, the method finishes by moving to
        /// the token after the operand.
        /// </summary>
        private PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM ParseOperand()
        {
            string tokenText;
            PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM operand;
            bool advance = true;
            operand = PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH.LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(this);
            if (operand == null)
            {
                switch (IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetTokenType())
                {
                    case VistaDB.Engine.SQL.TokenType.LeftBracket:
                        MoveNextToken(true);
                        // A bracketed sub-expression is parsed with maxPriority 6, the same limit
                        // used elsewhere for a full value. After it, ErrorExpected checks for the
                        // closing ")".
                        operand = ParseExpression(6);
                        ErrorExpected(")", new string[0]);
                        break;
                    case VistaDB.Engine.SQL.TokenType.Name:
                    case VistaDB.Engine.SQL.TokenType.ComplexName:
                        {
                            // A plain name is tried as a routine call only inside these two
                            // statement kinds, and only with allowFunction false. Any name that
                            // yields no routine becomes a column.
                            if (((object)this.OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI is KPCCFADDIFGNNJNJCPIJPBFGJMIFKLOHEFOM) || ((object)this.OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI is SelectStatement))
                            {
                                operand = ParseRoutineCall(false);
                            }
                            if (operand == null)
                            {
                                operand = PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.ColumnSignature.Create(this);
                            }
                            break;
                        }
                    case VistaDB.Engine.SQL.TokenType.Unknown:
                        tokenText = IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetValue();
                        if (PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.LFFADAFKIHHEDGBCIIGNHKBCGDLNDNPPGDGC.MAMFGCJHOBFNMCHGODNBJFOKAOBNHHDLMLLE(tokenText))
                        {
                            operand = PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.LFFADAFKIHHEDGBCIIGNHKBCGDLNDNPPGDGC.LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(this);
                        }
                        else
                        {
                            if (SqlEngine.SubQuerySignature.IsSubQuery(tokenText))
                            {
                                operand = SqlEngine.SubQuerySignature.CreateSignature(this);
                                // The subquery signature is built from the current position
                                // onward, so the usual advance to the next token is skipped.
                                advance = false;
                            }
                            else
                            {
                                operand = ParseRoutineCall(true);
                                if (operand == null)
                                {
                                    operand = PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.ColumnSignature.Create(this);
                                }
                            }
                        }
                        break;
                    default:
                        operand = null;
                        break;
                }
            }
            if (advance)
            {
                MoveNextToken(false);
            }
            return operand;
        }
        
        /// <summary>
        /// Decides whether the current name is a routine. It peeks at the following token to choose
        /// between the function and procedure sets, then rewinds. A CLR procedure match is tested
        /// after the user-defined function and stored procedure lookups and overrides them: it
        /// returns an SPExecutor at once, without rewinding. When allowFunction is false, only the
        /// database's routines are considered.
        /// </summary>
        private PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM ParseRoutineCall(bool allowFunction)
        {
            string name;
            PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.BLLPBJDHNIABPNLMGLDLJLLPIJPEPDOHIADK routine;
            name = IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetValue();
            if (allowFunction)
            {
                routine = BDBEKMPNDDPHCOFBOPOLAFBNJKOPCDEGCLEG.Find(name);
            }
            else
            {
                routine = null;
            }
            // Both the character-level cursor and the token state are saved, because the peek
            // below moves both.
            int position = this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP;
            int line = this.ABNDFFGFKHEODDLLIHPBOCACNNDMPHLPEHOO;
            int column = this.KEIPKHBLFFNOBOCIEDGLPOACAMPIBOBFLCMM;
            int tokenPosition = IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetCursorPos();
            int tokenLine = IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetLineNo();
            int tokenColumn = IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetSymbolNo();
            bool tokenFlag = IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.IsUnquoted();
            VistaDB.Engine.SQL.TokenType tokenType = IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetTokenType();
            MoveNextToken(false);
            // Without the object returned by MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ, only the
            // BDBEKMPNDDPHCOFBOPOLAFBNJKOPCDEGCLEG lookup can supply a routine.
            if (this.OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ() != null)
            {
                LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.JBBDKLPBDGDHBEIMEDJFEAEOMBKEBPOKAMMM procedures;
                LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CCEKCJGNEEMADLMNDJMLNJNHBKIFCHDPHGOA functions;
                if (CheckTokenCurrent("("))
                {
                    functions = this.OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().GetUserDefinedFunctions();
                    if (functions.ContainsKey(name))
                    {
                        routine = new PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.DDPPCDJEMDDGLIDILPKMJJIGLCNNGGDKMLDH(functions[name]);
                    }
                    else if (InStoredFunction(name))
                    {
                        // For a name found by InStoredFunction, the parenthesised arguments are
                        // skipped without being parsed. The value is then read by ScanValueTokenEx
                        // with priority limit 6.
                        this.NONHGPNLADOLANDINKELCCPCMAPOMMPJFKNJ();
                        return this.ScanValueTokenEx(true, true, 6);
                    }
                }
                else
                {
                    procedures = this.OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().GetStoredProcedures();
                    if (procedures.ContainsKey(name))
                    {
                        routine = new PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.EMBPIEILFHOBPOEMFGADPELLCLDPEIHBJAJG(procedures[name]);
                    }
                }
                Hosting.ClrHosting.ClrMethod procedure;
                if (this.OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().TryGetProcedure(name, out procedure))
                {
                    return new VistaDB.CLR.SPExecutor(this, name);
                }
                VistaDB.DDA.IVistaDBClrProcedureCollection vistaDBClrProcedureCollection = this.OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().GetClrProcedures();
                if (vistaDBClrProcedureCollection.ContainsKey(name))
                {
                    return new VistaDB.CLR.SPExecutor(this, name);
                }
            }
            // A name followed by "(" that is no routine at all is an unknown function (error 607,
            // as for a missing procedure), not a column.
            if (routine == null && allowFunction && CheckTokenCurrent("("))
            {
                throw new VistaDBSQLException(607, name, tokenLine, tokenColumn);
            }
            // Rewinds to the name token so that the routine's builder, or the caller's
            // ColumnSignature.Create, starts from the name again. The saved IsUnquoted flag is
            // passed negated.
            this.RestorePosition(line, column, position, tokenLine, tokenColumn, tokenPosition, name, tokenType, !tokenFlag);
            if (routine != null)
            {
                return routine.LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(this);
            }
            return null;
        }
        
        /// <summary>
        /// Sets the line, column and cursor back, and reinitialises the current token from the
        /// saved values. The order of the first six parameters differs from the order of the fields
        /// they restore.
        /// </summary>
        private void RestorePosition(int line, int column, int position, int tokenLine, int tokenColumn, int tokenPosition, string tokenText, VistaDB.Engine.SQL.TokenType tokenType, bool tokenFlag)
        {
            this.ABNDFFGFKHEODDLLIHPBOCACNNDMPHLPEHOO = line;
            this.KEIPKHBLFFNOBOCIEDGLPOACAMPIBOBFLCMM = column;
            this.CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP = position;
            IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.Init(tokenLine, tokenColumn, tokenPosition, tokenText, tokenType, tokenFlag);
        }
        
        /// <summary>
        /// Returns the VistaDBType for a type clause and sets length from its first number. A
        /// second number after a comma is parsed and checked but not returned. Without "(", length
        /// stays 0 and the type comes straight from the HENCLNJBPAAFFOBKAGJHGPBCBGBBOAMBMGCA table,
        /// indexed by the SqlDataType value. Example: a type followed by "(50)" returns length 50,
        /// provided the table limit allows it.
        /// </summary>
        public VistaDB.VistaDBType ICLILKNFOBFADKIGBEDJLMHFFJFIHEBOEDBG(out int length)
        {
            VistaDB.Engine.SQL.SqlDataType sqlType = this.ParseSqlDataType();
            length = 0;
            if (!this.CheckTokenCurrent("("))
            {
                return HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser.HENCLNJBPAAFFOBKAGJHGPBCBGBBOAMBMGCA[(int)sqlType];
            }
            VistaDB.VistaDBType vistaType;
            length = this.ParseTypeLength(sqlType, out vistaType);
            if (this.CheckTokenCurrent(")"))
            {
                this.MoveNextToken(false);
                return vistaType;
            }
            this.ErrorExpected(",", new string[0]);
            this.ParseTypeLength(sqlType);
            this.ErrorExpected(")", new string[0]);
            this.MoveNextToken(false);
            return vistaType;
        }
        
        /// <summary>
        /// Clears KAHIFBCJFJKALAPNMDGINOPGCOMPCAIBOEAC on every call, so it is non-null only after
        /// a Table type. Some types read one more word, which can change the result: Binary and
        /// Char become their Var forms, and National becomes NText, NChar or NVarChar.
        /// </summary>
        private VistaDB.Engine.SQL.SqlDataType ParseSqlDataType()
        {
            KAHIFBCJFJKALAPNMDGINOPGCOMPCAIBOEAC = null;
            string typeName = IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetValue();
            if (!KNGDJIIOCNIBPMJJAMMGFDMBILDMKMLGKBPM.ContainsKey(typeName))
            {
                // The lookup is an exact ContainsKey on the token text, so any name absent from
                // KNGDJIIOCNIBPMJJAMMGFDMBILDMKMLGKBPM, whatever its comparer, stops the parse
                // with error 624.
                throw new VistaDBSQLException(624, "Expected to find Sql Data Type", IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetLineNo(), IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetSymbolNo());
            }
            VistaDB.Engine.SQL.SqlDataType dataType = KNGDJIIOCNIBPMJJAMMGFDMBILDMKMLGKBPM[typeName];
            this.MoveNextToken(false);
            VistaDB.Engine.SQL.SqlDataType selected = dataType;
            switch (selected)
            {
                case VistaDB.Engine.SQL.SqlDataType.Double:
                    {
                        // Double is a two-word type. Its second word is required and then
                        // consumed.
                        this.ErrorExpected(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser.EHLKAJPHGJDNFHEHEJEMFKLDACFDIHGLFKFK, new string[0]);
                        this.MoveNextToken(false);
                        break;
                    }
                case VistaDB.Engine.SQL.SqlDataType.Binary:
                    if (this.CheckTokenCurrent(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser.NBIDFPNIAIEKLOGLGPDFPOKKHEKEPAALOAGN))
                    {
                        this.MoveNextToken(false);
                        dataType = VistaDB.Engine.SQL.SqlDataType.VarBinary;
                    }
                    break;
                case VistaDB.Engine.SQL.SqlDataType.Char:
                    if (this.CheckTokenCurrent(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser.NBIDFPNIAIEKLOGLGPDFPOKKHEKEPAALOAGN))
                    {
                        this.MoveNextToken(false);
                        dataType = VistaDB.Engine.SQL.SqlDataType.VarChar;
                    }
                    break;
                case VistaDB.Engine.SQL.SqlDataType.National:
                    if (this.CheckTokenCurrent(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser.EBPIHPJNBICBFGOICALKOLCOHBKGGEMDBFDC))
                    {
                        dataType = VistaDB.Engine.SQL.SqlDataType.NText;
                    }
                    else
                    {
                        if (!this.CheckTokenCurrent(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser.JNKKLNIMFMOILBEKHFNFMCKFPNBGEHJMIPFE))
                        {
                            this.ErrorExpected(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser.KANAPCMNGMOCGBOMPEALHKNAAGEEPGDJCOII, new string[0]);
                        }
                        // The second word is consumed first. Then a following
                        // NBIDFPNIAIEKLOGLGPDFPOKKHEKEPAALOAGN word selects NVarChar, and
                        // otherwise the type is NChar.
                        if (this.MoveNextToken(false) && this.CheckTokenCurrent(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser.NBIDFPNIAIEKLOGLGPDFPOKKHEKEPAALOAGN))
                        {
                            this.MoveNextToken(false);
                            dataType = VistaDB.Engine.SQL.SqlDataType.NVarChar;
                        }
                        else
                        {
                            dataType = VistaDB.Engine.SQL.SqlDataType.NChar;
                        }
                    }
                    break;
                case VistaDB.Engine.SQL.SqlDataType.Table:
                    // The object is built with this parser, the current statement and what that
                    // statement's IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK returns, plus -1L.
                    KAHIFBCJFJKALAPNMDGINOPGCOMPCAIBOEAC = new HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.FNJPCKDPMOFKGHGFPJHAOMPMLPNLAEGMEFOM(this.OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK(), this.OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI, this, -1L);
                    break;
            }
            return dataType;
        }
        /// <summary>
        /// Skips a parenthesised list without parsing it and leaves the current token on the
        /// matching ")". Nested brackets are counted. Example: for "(a, f(b))", depth rises to 1 at
        /// "f(" and falls back at "b)", so the loop stops on the final ")". If the text ends first,
        /// the loop just stops at the end.
        /// </summary>
        internal void NONHGPNLADOLANDINKELCCPCMAPOMMPJFKNJ()
        {
            this.ErrorExpected("(", new string[0]);
            this.MoveNextToken(true);
            uint depth = 0U;
            while (!this.EndOfText)
            {
                if (this.CheckTokenCurrent("("))
                {
                    depth += 1U;
                }
                else if (this.CheckTokenCurrent(")"))
                {
                    if (depth == 0U)
                    {
                        break;
                    }
                    depth -= 1U;
                }
                this.MoveNextToken(true);
            }
        }
        
        /// <summary>
        /// Expects the current token to be "(". It reads either MAX or an integer and leaves the
        /// token after that value. A negative limit in PHLBJLFFNNKGFIOIBNABCJABJBAONFCHAFKH marks a
        /// type that takes no length. An Unknown entry in OJHFMHBANMCCEFIHCOEJHAAGJGNPFFNPEALF
        /// marks a type that takes no MAX. Either case raises error 624.
        /// </summary>
        private int ParseTypeLength(VistaDB.Engine.SQL.SqlDataType dataType, out VistaDB.VistaDBType vistaType)
        {
            this.MoveNextToken(true);
            bool isMax = this.CheckTokenCurrent("MAX");
            // Int here only keeps the Unknown test below from firing for a numeric length. The
            // non-MAX branch then chooses the real type itself.
            VistaDB.VistaDBType vistaDBType = isMax ? HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser.OJHFMHBANMCCEFIHCOEJHAAGJGNPFFNPEALF[(int)dataType] : VistaDB.VistaDBType.Int;
            int maxLength = HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser.PHLBJLFFNNKGFIOIBNABCJABJBAONFCHAFKH[(int)dataType];
            if (maxLength < 0 || vistaDBType == VistaDB.VistaDBType.Unknown || (!isMax && this.IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetTokenType() != VistaDB.Engine.SQL.TokenType.Integer))
            {
                throw new VistaDBSQLException(624, "Expected to find DataType and Length", this.IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetLineNo(), this.IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetSymbolNo());
            }
            int result;
            if (isMax)
            {
                // MAX is reported as length 0 with the type from the MAX table.
                result = 0;
                vistaType = vistaDBType;
            }
            else
            {
                // int.Parse throws on a value beyond the int range. A value above the table limit
                // raises error 625, whose message carries the limit.
                result = int.Parse(this.TokenCurrent.GetValue(), NumberStyles.Integer, VistaDB.Engine.Core.DataTypeMap.GetNumberFormat());
                if (maxLength < result)
                {
                    throw new VistaDBSQLException(625, maxLength.ToString(), this.IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetLineNo(), this.IJFAKCIAENAJBEAGEGFNPLMOGECDHFJCGMIO.GetSymbolNo());
                }
                // Example: FLOAT(24) gives Real, while FLOAT(25) and above take the table entry
                // for Float.
                if (dataType == VistaDB.Engine.SQL.SqlDataType.Float && result <= 24)
                {
                    vistaType = VistaDB.VistaDBType.Real;
                }
                else
                {
                    vistaType = HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser.HENCLNJBPAAFFOBKAGJHGPBCBGBBOAMBMGCA[(int)dataType];
                }
            }
            this.MoveNextToken(true);
            return result;
        }
    }
    
}
