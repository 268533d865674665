/*
 * Parses the GROUP BY, HAVING and UNION parts of a SELECT statement from SqlParser tokens, then
 * prepares and runs the statement. The aggregate list NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL is
 * built from the result columns and from the HAVING condition, so
 * GABPNEDCAOBDCGMJCKFJGFLEENKBDKCCHJIN only sees HAVING aggregates if
 * ECONGBPKAAPILJDFCGIFBGDPMFMEHBICMPBO has already parsed that condition. OnPrepareQuery prepares
 * the parts in a fixed order, sets each result column's width from its signature, and checks any
 * UNION query against this one. OnExecuteQuery either returns the result table or, when
 * BOOBPMFJIBCFDHIMGBPFPFPEMOFFFGDOCDJB is set, copies result values into parameters and returns
 * null. The GROUP token's position is kept in two fields and reused when a later error has no
 * token of its own.
 */
using System.Collections.Generic;
using VistaDB;
using VistaDB.Diagnostic;
using VistaDB.Engine.Internal;
using VistaDB.DDA;
using VistaDB.Provider;
// using VistaDB.Engine.Core.QueryTree; (namespace declared nowhere; VistaDB.Engine.Core is imported below)
// using VistaDB.Engine.Core.Cost; (namespace declared nowhere; VistaDB.Engine.Core is imported below)
using VistaDB.Engine.SQL;
using VistaDB.Engine.Core;
// using VistaDB.Engine.Core.Design; (namespace declared nowhere; VistaDB.Engine.Core is imported below)

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
    internal partial class SelectStatement : LOJHDKGIPLEACHIDHBDLJIELEKLFMNADIIBA, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN, VistaDB.Engine.Internal.IQueryResult
    {
        /// <summary>
        /// Handles the optional GROUP BY clause; without GROUP it only validates the result
        /// columns, and with it each comma-separated expression is parsed and registered in
        /// KIJBHBHMJKDGDAAPBICCMAELDGEMKBBHCAIM.
        /// </summary>
        private void FEONKOPIKLKDDJFBCBPNBPDHMJFDBJKNNNHA(SqlParser e)
        {
            ResultColumn p;
            string sFieldName;
            bool bHasNonBooleanAgregateFunc;

            if (!e.CheckTokenCurrent("GROUP"))
            {
                // With no GROUP BY and AFODAKPPJJFDKMEFMPOIIPDMEKHKADMDBPBC false, no check is
                // needed and the method returns.
                if (!AFODAKPPJJFDKMEFMPOIIPDMEKHKADMDBPBC)
                {
                    return;
                }
                // Every result column must either be an aggregate whose signature has a
                // ColumnCount of 0, or have a Constant signature; any other column raises error
                // 569 with the column's alias and its position.
                for (int i = 0; i < NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.Count; i++)
                {
                    p = NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(i);
                    if (p.GetHasAggregate())
                    {
                        if (p.GetSignature().ColumnCount > 0)
                        {
                            throw new VistaDBSQLException(569, p.GetAlias(),
                                                                p.GetSignature().FJLFDGHBKBPMFFHNCHGBCFGLHJKDGDIJDKHJ(),
                                                                p.GetSignature().KJLNIILEPPFBFOFBGONANIHEHHOODFJDGNBD());
                        }
                    }
                    else if (p.GetSignature().FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() != SignatureType.Constant)
                    {
                        throw new VistaDBSQLException(569, p.GetAlias(),
                                                            p.GetSignature().FJLFDGHBKBPMFFHNCHGBCFGLHJKDGDIJDKHJ(),
                                                            p.GetSignature().KJLNIILEPPFBFOFBGONANIHEHHOODFJDGNBD());
                    }
                }
                return;
            }
            // Stores the line and symbol of the GROUP token; OnPrepareQuery reports error 616 at
            // this position.
            GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH = e.TokenCurrent.GetLineNo();
            CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP = e.TokenCurrent.GetSymbolNo();
            e.MoveNextToken(true);
            // The token after GROUP must be BY.
            e.ErrorExpected("BY");
            do
            {
                PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e1 = e.ScanValueTokenEx(true, true, 6);
                // A grouping expression may not contain an aggregate function (error 574) or be a
                // constant (error 580); both errors point at the expression itself.
                if (e1.HasAggregateFunction(out bHasNonBooleanAgregateFunc))
                {
                    throw new VistaDBSQLException(574, "", e1.FJLFDGHBKBPMFFHNCHGBCFGLHJKDGDIJDKHJ(), e1.KJLNIILEPPFBFOFBGONANIHEHHOODFJDGNBD());
                }

                if (e1.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == SignatureType.Constant)
                {
                    throw new VistaDBSQLException(580, "", e1.FJLFDGHBKBPMFFHNCHGBCFGLHJKDGDIJDKHJ(), e1.KJLNIILEPPFBFOFBGONANIHEHHOODFJDGNBD());
                }

                // Reuses a result column matching the expression; if none exists, a new
                // ResultColumn with a name from LCKKBDLCJGGKHPKEBFHFOAJHGDGNLCAEMGNE is added, so
                // a grouping expression missing from the select list still becomes a column.
                p = NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(e1);
                if (p == null)
                {
                    sFieldName = NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.LCKKBDLCJGGKHPKEBFHFOAJHGDGNLCAEMGNE(e1);
                    p = new ResultColumn(e1, sFieldName, true, null);
                    NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.AddColumn(p);
                }

                KIJBHBHMJKDGDAAPBICCMAELDGEMKBBHCAIM.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF(p, e1.FJLFDGHBKBPMFFHNCHGBCFGLHJKDGDIJDKHJ(), e1.KJLNIILEPPFBFOFBGONANIHEHHOODFJDGNBD());

            } while (e.CheckTokenCurrent(","));

            // When GROUP BY is present but AFODAKPPJJFDKMEFMPOIIPDMEKHKADMDBPBC is false,
            // MJPLEGGMKIECCNOELFGMEOMIELJBKAKNJMPI is set.
            if (!AFODAKPPJJFDKMEFMPOIIPDMEKHKADMDBPBC)
            {
                MJPLEGGMKIECCNOELFGMEOMIELJBKAKNJMPI = true;
            }
        }
        /// <summary>
        /// Handles the optional HAVING clause. It is only accepted when
        /// AFODAKPPJJFDKMEFMPOIIPDMEKHKADMDBPBC is set; otherwise error 575 is raised at the HAVING
        /// token.
        /// </summary>
        private void ECONGBPKAAPILJDFCGIFBGDPMFMEHBICMPBO(SqlParser e)
        {
            if (!e.CheckTokenCurrent("HAVING"))
            {
                return;
            }
            if (!AFODAKPPJJFDKMEFMPOIIPDMEKHKADMDBPBC)
            {
                throw new VistaDBSQLException(575, "",
                                                    e.TokenCurrent.GetLineNo(),
                                                    e.TokenCurrent.GetSymbolNo());
            }
            // While the condition is scanned, the parser resolves columns through the HAVING
            // object's Columns. ColumnsRead is set back to null afterwards, so later scans do not
            // use that set.
            e.ColumnsRead = LPHAHGLOKBNMGHJNKNGLMBGKHLFOOKJJDJPO.Columns;
            LPHAHGLOKBNMGHJNKNGLMBGKHLFOOKJJDJPO.PLJFIMJOEOCDFDGEBPINGBOBMDCKPIPICCBF(e.ScanValueTokenEx(true, true, 6));
            e.ColumnsRead = null;
        }
        /// <summary>
        /// Rebuilds the list of aggregate entries, one per aggregate function, each paired with a
        /// name from LCKKBDLCJGGKHPKEBFHFOAJHGDGNLCAEMGNE(null). It does nothing unless
        /// AFODAKPPJJFDKMEFMPOIIPDMEKHKADMDBPBC is set.
        /// </summary>
        private void GABPNEDCAOBDCGMJCKFJGFLEENKBDKCCHJIN()
        {
            ResultColumn p;
            PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP aggFunc;
            string sFieldName;

            if (!AFODAKPPJJFDKMEFMPOIIPDMEKHKADMDBPBC)
            {
                return;
            }
            List<PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP> aggFuncs = new List<PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP>();
            // The flag is reset and the entry list replaced on each call, so a repeated call does
            // not keep entries from the previous one.
            KGCIMLCMJEKPBNFFNGEIDDIHGDLECADMFLII = false;
            NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL = new MGFBLDMKAIACIKDMIBPJBEFLHMODCNEEKGLJ();
            // This loop is bounded by FLGNOEGINLLAINAOKDOBFOEPILEFLJMGKMNB(), the same bound used
            // for the UNION column comparison, while the GROUP BY check loops to Count.
            for (int i = 0; i < NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.FLGNOEGINLLAINAOKDOBFOEPILEFLJMGKMNB(); i++)
            {
                p = NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(i);
                if (p.GetHasAggregate())
                {
                    // The aggregate functions of one column are collected into the shared aggFuncs
                    // list. Example: a column with two aggregate functions adds two entries, each
                    // with its own generated name.
                    p.GetSignature().GetAggregateFunctions(aggFuncs);
                    foreach (PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP func in aggFuncs)
                    {
                        aggFunc = func;
                        sFieldName = NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.LCKKBDLCJGGKHPKEBFHFOAJHGDGNLCAEMGNE(null);
                        NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL.Add(new EJAFMPMNOHMIKOHALDJMNEEBIDAKKCICKPPN(aggFunc, sFieldName));
                    }
                    // KGCIMLCMJEKPBNFFNGEIDDIHGDLECADMFLII becomes true if at least one aggregate
                    // column reports GetAggregateOnly.
                    if (p.GetAggregateOnly())
                    {
                        KGCIMLCMJEKPBNFFNGEIDDIHGDLECADMFLII = true;
                    }
                    // The list is cleared after each fill, so no function is added twice, and the
                    // list is empty when the HAVING functions are gathered below.
                    aggFuncs.Clear();
                }
            }
            // The aggregates of the HAVING condition are computed per group like those of the
            // columns.
            if (LPHAHGLOKBNMGHJNKNGLMBGKHLFOOKJJDJPO.JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD() != null)
            {
                LPHAHGLOKBNMGHJNKNGLMBGKHLFOOKJJDJPO.JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD().GetAggregateFunctions(aggFuncs);
                foreach (PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP func in aggFuncs)
                {
                    NAHMBBNJBIKCHDGHDJALMJMGGPGFFLFOIOGL.Add(new EJAFMPMNOHMIKOHALDJMNEEBIDAKKCICKPPN(func, NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.LCKKBDLCJGGKHPKEBFHFOAJHGDGNLCAEMGNE(null)));
                }
            }
        }
        /// <summary>
        /// Handles an optional UNION or UNION ALL. The keyword must be followed by SELECT, which is
        /// then parsed into a nested SelectStatement that gets this statement and the same parser.
        /// </summary>
        private void KJDBOEIEKCMAPBIIMFIHCDCEHPFNCIBDFPED(SqlParser e)
        {
            if (!e.CheckTokenCurrent("UNION"))
            {
                return;
            }
            e.MoveNextToken(true);
            if (e.CheckTokenCurrent("ALL"))
            {
                // unionAll is only set when ALL directly follows UNION.
                unionAll = true;
                e.MoveNextToken(true);
            }
            e.ErrorExpected("SELECT");
            unionQuery = new SelectStatement(CLHDMBENNHFMICPLBPLLAFMKOMHFGPCCDJML, this, e);
            // The nested query is given AddUnionRow as its row callback.
            unionQuery.rowCallback = AddUnionRow;
        }
        /// <summary>
        /// Calls NLLHJMCLNEOEAGAICJIEACJINPBGNBBBOOJF on the result column list and the two clause
        /// objects, and KHBIPLLOHHCGIDDNFFGENKODADKFBKHFFALL on
        /// HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF when that field is not null. OnExecuteQuery calls
        /// this before executing when BOOBPMFJIBCFDHIMGBPFPFPEMOFFFGDOCDJB is set.
        /// </summary>
        public override void SetChanged()
        {
            NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NLLHJMCLNEOEAGAICJIEACJINPBGNBBBOOJF();
            AHBCCMFMBAPAJAKHDABJIKBDDAMJBGLEFFFI.NLLHJMCLNEOEAGAICJIEACJINPBGNBBBOOJF();
            LPHAHGLOKBNMGHJNKNGLMBGKHLFOOKJJDJPO.NLLHJMCLNEOEAGAICJIEACJINPBGNBBBOOJF();

            if (HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF != null)
            {
                HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF.KHBIPLLOHHCGIDDNFFGENKODADKFBKHFFALL();
            }
        }
        /// <summary>
        /// Calls FEDCJEFLNALIFLHLHDJPDBNCGFIJDFBNOCLC on the same three members and
        /// IIPBCEHJJPEGJOKAHPBDGCAKNPIFCAMHFMJM on HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF when that
        /// field is not null.
        /// </summary>
        public void FEDCJEFLNALIFLHLHDJPDBNCGFIJDFBNOCLC()
        {
            NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.FEDCJEFLNALIFLHLHDJPDBNCGFIJDFBNOCLC();
            AHBCCMFMBAPAJAKHDABJIKBDDAMJBGLEFFFI.FEDCJEFLNALIFLHLHDJPDBNCGFIJDFBNOCLC();
            LPHAHGLOKBNMGHJNKNGLMBGKHLFOOKJJDJPO.FEDCJEFLNALIFLHLHDJPDBNCGFIJDFBNOCLC();

            if (HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF != null)
            {
                HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF.IIPBCEHJJPEGJOKAHPBDGCAKNPIFCAMHFMJM();
            }
        }
        protected override VistaDBType OnPrepareQuery()
        {
            // HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF is replaced by the result of
            // FAHPBDHIGLCNGJALFJHFOOGICHIIPMKMEBFK, which receives the database's table names and
            // views. The statement index starts at 0 and is passed by reference.
            if (HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF != null)
            {
                LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.BDNFLOBALEMGOPBJOBDPMBMEDADPDFAJBKGF views = MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().EnumViews();
                IVistaDBTableNameCollection tables = MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().GetTableNames();
                int iStatementIndex = 0;

                HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF = HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF.FAHPBDHIGLCNGJALFJHFOOGICHIIPMKMEBFK(tables, views, OJNCNIKMNHPHDHNBGJDCNIGHIKBGADBIFKEH, false, ref iStatementIndex);
            }

            if (EGMLICMBPMCJOEGIKKDNFEAHOMPOMJCHBHBA != null)
            {
                EGMLICMBPMCJOEGIKKDNFEAHOMPOMJCHBHBA.Prepare();
            }
                
            OJNCNIKMNHPHDHNBGJDCNIGHIKBGADBIFKEH.IJIAOHKMKFKMCNKIGHMHGOKBFPJJEHHCGJLO();
            NBMKHLGAEMPJCMMADHPEACDFOEHPIPLJBKPC();
            NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.IJIAOHKMKFKMCNKIGHMHGOKBFPJJEHHCGJLO();
            // When BOOBPMFJIBCFDHIMGBPFPFPEMOFFFGDOCDJB is set, every result column's original
            // name must match a parameter. Example: a column named total with no such parameter
            // raises error 616 with "@total", reported at the stored GROUP position.
            if (BOOBPMFJIBCFDHIMGBPFPFPEMOFFFGDOCDJB)
            {
                string sParamName;
                VistaDB.Engine.Internal.IParameter par;
                foreach (ResultColumn field in NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC)
                {
                    sParamName = field.GetOriginalName();
                    par = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.DoGetParam(sParamName);

                    if (par == null)
                    {
                        throw new VistaDBSQLException(616, "@" + sParamName,
                                                            GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH,
                                                            CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
                    }
                }
            }
            AHBCCMFMBAPAJAKHDABJIKBDDAMJBGLEFFFI.IJIAOHKMKFKMCNKIGHMHGOKBFPJJEHHCGJLO();
            GKCLFMBHNBDIKCCALKGKJNKEPFAOBMCGODHF.IJIAOHKMKFKMCNKIGHMHGOKBFPJJEHHCGJLO();

            if (HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF != null)
            {
                HAOGDGHEEDFGDJAIAPADBPOBMAAPGAIHGBDF.Prepare();
            }
            KIJBHBHMJKDGDAAPBICCMAELDGEMKBBHCAIM.IJIAOHKMKFKMCNKIGHMHGOKBFPJJEHHCGJLO();
            LPHAHGLOKBNMGHJNKNGLMBGKHLFOOKJJDJPO.IJIAOHKMKFKMCNKIGHMHGOKBFPJJEHHCGJLO();

            OJNCNIKMNHPHDHNBGJDCNIGHIKBGADBIFKEH.GNGGAOJFOLPDBKLILMEBGDELKEAAAPGKJDNN();

            // Each result column's width is set from its signature's width before the UNION
            // comparison, which may widen it further.
            for (int i = 0; i < NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.Count; i++)
            {
                NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(i).NFILOGOAADPACMPKOLCDICGJAPLDEHFBAEFC(NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(i).GetSignature().GetWidth());
            }
            if (unionQuery != null)
            {
                ResultColumn col1;
                ResultColumn col2;
                int nLength;

                // The union query is prepared first, so its column count, data types and lengths
                // are known before they are compared with this query's.
                unionQuery.PrepareQuery();
                // Error 577 is raised when the column counts differ, and error 578 when
                // KAHMEMLOPIKCECHCNHKCKKIMNBGPAPKFLLKE rejects a pair of data types; both are
                // reported at the position of the union query's first column.
                if (NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.FLGNOEGINLLAINAOKDOBFOEPILEFLJMGKMNB() != unionQuery.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.FLGNOEGINLLAINAOKDOBFOEPILEFLJMGKMNB())
                {
                    throw new VistaDBSQLException(577, "",
                                                        unionQuery.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0).GetSignature().FJLFDGHBKBPMFFHNCHGBCFGLHJKDGDIJDKHJ(),
                                                        unionQuery.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0).GetSignature().KJLNIILEPPFBFOFBGONANIHEHHOODFJDGNBD());
                }
                for (int i = 0; i < NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.FLGNOEGINLLAINAOKDOBFOEPILEFLJMGKMNB(); i++)
                {
                    col1 = NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(i);
                    col2 = unionQuery.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(i);
                    if (!LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.KAHMEMLOPIKCECHCNHKCKKIMNBGPAPKFLLKE(col2.GetDataType(), col1.GetDataType()))
                    {
                        throw new VistaDBSQLException(578, "",
                                                            unionQuery.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0).GetSignature().FJLFDGHBKBPMFFHNCHGBCFGLHJKDGDIJDKHJ(),
                                                            unionQuery.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0).GetSignature().KJLNIILEPPFBFOFBGONANIHEHHOODFJDGNBD());
                    }
                    // Each column keeps the larger of the two MCEKFAEBMCNIFFLGJAFEJCJAFPLOFGAOFMFA
                    // values. Example: 10 here and 25 in the union query gives this column 25; 10
                    // here and 5 there leaves 10.
                    nLength = unionQuery.NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(i).MCEKFAEBMCNIFFLGJAFEJCJAFPLOFGAOFMFA();
                    if (nLength > NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(i).MCEKFAEBMCNIFFLGJAFEJCJAFPLOFGAOFMFA())
                    {
                        NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(i).NFILOGOAADPACMPKOLCDICGJAPLDEHFBAEFC(nLength);
                    }
                }
            }
            // A concrete type is returned only when Count minus
            // JKGDFHGLIPMCIBPHDFCDHOEKFGFKMPJCJCPD() equals 1, and it is the first column's type.
            // Example: 3 columns and a value of 2 give column 0's type; 2 columns and a value of 0
            // give Unknown.
            if (NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.Count - NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.JKGDFHGLIPMCIBPHDFCDHOEKFGFKMPJCJCPD() == 1)
            {
                return NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(0).GetDataType();
            }
            else
            {
                return VistaDBType.Unknown;
            }
        }
        protected override VistaDB.Engine.Internal.IQueryResult OnExecuteQuery()
        {
            if (BOOBPMFJIBCFDHIMGBPFPFPEMOFFFGDOCDJB)
            {
                SetChanged();
            }

            HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL sort;
            // The table comes from FMDKGAJJPMBLBOPLGAFHKEGCKDALGIHGJPCM when
            // JMGAAOIGMBFODIMLDEPMABIJMILPMHKLANBI() is true, and from
            // HDAKBOMADDONFJIEKHBOKNFFCGGDAFOOIMCM otherwise; the sort output is not used here.
            VistaDB.Engine.Internal.IQueryResult table = JMGAAOIGMBFODIMLDEPMABIJMILPMHKLANBI() ? FMDKGAJJPMBLBOPLGAFHKEGCKDALGIHGJPCM(null, true, out sort) : HDAKBOMADDONFJIEKHBOKNFFCGGDAFOOIMCM();
            // In the parameter case, the values are written into parameters, the table is closed
            // by that call, and the caller gets null instead of a result.
            if (BOOBPMFJIBCFDHIMGBPFPFPEMOFFFGDOCDJB)
            {
                HLOGEAOKNGNNBBFCFHANIAFEEEELCHHPOCBO(table);
                return null;
            }
            return table;
        }
        /// <summary>
        /// Calls EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN on the column list only when
        /// AFODAKPPJJFDKMEFMPOIIPDMEKHKADMDBPBC is false, then passes the column list on as a
        /// ResultColumnList row.
        /// </summary>
        protected override bool DDKNJJCLCIJJMMALOAFDIBDOINOOPCFPCAGN()
        {
            if (!AFODAKPPJJFDKMEFMPOIIPDMEKHKADMDBPBC)
            {
                NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
            }
            return DDMPPNNJDOEOBCBMJOCKNDHBELANHMDMBNNJ(DataRowType.ResultColumnList, NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC, false);
        }
        /// <summary>
        /// The statement implements the schema interface itself, so it returns itself.
        /// </summary>
        public override LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN GetSchemaInfo()
        {
            return this;
        }
        /// <summary>
        /// BKOAJBJMFGCBIMPBJHKAPPJBJGDCHKOHGEAE is computed on demand by evaluating
        /// EGMLICMBPMCJOEGIKKDNFEAHOMPOMJCHBHBA and converting the result to a number. Zero means
        /// not yet computed, so an evaluated 0 is evaluated again on each call.
        /// </summary>
        private long FELPMKIHAOLOCCLEBHCJAJGDIMGAHDONBBPH()
        {
            if (EGMLICMBPMCJOEGIKKDNFEAHOMPOMJCHBHBA != null && BKOAJBJMFGCBIMPBJHKAPPJBJGDCHKOHGEAE == 0)
            {
                VistaDB.Engine.Internal.IVistaDBValue number = new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.PIHHFMOILGLPFMBBBPAPFENCMKGMJDKFMEIE();

                MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().Conversion.Convert(EGMLICMBPMCJOEGIKKDNFEAHOMPOMJCHBHBA.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(), number);
                BKOAJBJMFGCBIMPBJHKAPPJBJGDCHKOHGEAE = (long)number.Value;
            }

            // When HDGJJFOAFBNMMOAEEAGIIMECPOCKBGDJGFKJ is set, the count collapses to 1 or 0.
            // Example: a stored 7 returns 1 with the flag and 7 without it, and a stored 0 returns
            // 0 either way.
            if (!HDGJJFOAFBNMMOAEEAGIIMECPOCKBGDJGFKJ)
            {
                return BKOAJBJMFGCBIMPBJHKAPPJBJGDCHKOHGEAE;
            }
            else
            {
                if (BKOAJBJMFGCBIMPBJHKAPPJBJGDCHKOHGEAE > 0)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Writes result values into parameters. It returns early for an empty table, but the
        /// finally block still closes the table, and it closes it on exceptions as well.
        /// </summary>
        private void HLOGEAOKNGNNBBFCFHANIAFEEEELCHHPOCBO(VistaDB.Engine.Internal.IQueryResult table)
        {
            try
            {
                if (table.EndOfTable)
                    return;

                ResultColumn desc;
                VistaDB.Engine.Internal.IParameter param;
                VistaDB.Engine.Internal.IVistaDBColumnEx val;

                table.FirstRow();
                // Calls EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN on the column list once per row, from
                // the first row to the end.
                while (!table.EndOfTable)
                {
                    NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
                    table.NextRow();
                }

                // For each table column, the result column at the same index supplies the
                // parameter name and a value holder of the parameter's DataType. The source is the
                // signature's value when JMGAAOIGMBFODIMLDEPMABIJMILPMHKLANBI() is true, and the
                // table's column otherwise.
                for (int i = 0, j = table.GetColumnCount(); i < j; i++)
                {
                    desc = NIFOOLLLJHEIMBLBCFGPDMMONFGENICOIBPC.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(i);
                    param = DoGetParam(desc.GetOriginalName());
                    val = desc.GetSignature().HHAGFBCPMLKHGKNEJBEINHGLHFLCOEPJOMEG(param.DataType);

                    MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().Conversion.Convert(JMGAAOIGMBFODIMLDEPMABIJMILPMHKLANBI() ? desc.GetSignature().FPOCNFONHHEKEOHCLIMFPJPMMMKAGALMHJMN() : table.GetColumn(i), val);
                    param.Value = val.Value;
                }
            }
            finally
            {
                table.Close();
            }
        }
        /// <summary>
        /// Calls PKCGDENEGBJDPBBBJHGCNJBGECEKJPCDOFBK, then resets
        /// IODAGLEIFFKENCGHBBFGLBCJFMCFCHHHLAOF to false and LJKCKFKDPPEKMMGPEIBJKPHEAKGHDPJLJAIJ
        /// to null.
        /// </summary>
        private void LOENICEFCAGHOPHKCPECAJIILEOLJLIOLPEK()
        {
            PKCGDENEGBJDPBBBJHGCNJBGECEKJPCDOFBK();
            IODAGLEIFFKENCGHBBFGLBCJFMCFCHHHLAOF = false;
            LJKCKFKDPPEKMMGPEIBJKPHEAKGHDPJLJAIJ = null;
        }
        /// <summary>
        /// Passes e, i and p on to SwitchToTempTable of AHBCCMFMBAPAJAKHDABJIKBDDAMJBGLEFFFI's
        /// JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD(). If either of these is null, the call does
        /// nothing.
        /// </summary>
        internal void IPAADFICHLJEBCFBJABDCHCEGKPLIHPAKAOO(AFJMHCGCLHDOEMHLDBBCLBOIEGFEMFJAHOFD e, int i, ResultColumn p)
        {
            if (AHBCCMFMBAPAJAKHDABJIKBDDAMJBGLEFFFI == null || AHBCCMFMBAPAJAKHDABJIKBDDAMJBGLEFFFI.JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD() == null)
            {
                return;
            }
            AHBCCMFMBAPAJAKHDABJIKBDDAMJBGLEFFFI.JBCBPDNHGHHCHAIMKGNNEBKDNFIDABKCLOOD().SwitchToTempTable(e, i, p);
        }
    }
}
