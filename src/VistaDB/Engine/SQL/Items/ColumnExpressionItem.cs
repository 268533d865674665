/*
 * Represents a column reference inside a SQL expression. A ColumnSignature comes either from
 * parsed text, as an optional table name or alias plus a column name where "*" marks a
 * MultiplyColumn, or straight from a source table and column index. OnPrepare binds a parsed
 * signature by finding its owner table and index and copying the column's schema flags. "*"
 * signatures stay unbound and are expanded by AppendColumnSignature into one signature per table
 * column. Execution copies the owner's current field value into the result column and stores the
 * owner's change counter, which InternalGetIsChanged compares to decide whether that value is
 * stale.
 */
using System;
using VistaDB;
using System.Data.SqlTypes;
using System.Globalization;
using System.Collections.Generic;
using VistaDB.Diagnostic;
using VistaDB.DDA;
using VistaDB.Engine.SQL;
using HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH;
using PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH;
using ExecutableItem = PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM;
using SourceTable = HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.HKOKEDEJKHILMCEKPAHFFALDMIEGFFGJPKHL;
using IColumn = VistaDB.Engine.Internal.IVistaDBColumnEx;
using IAggregateFunction = PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.HDAHPOMLHLKAKEEIGOOMKCHLOCKDJCADKHOP;

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
    internal class ColumnSignature : ExecutableItem
    {
        #region Private Members

        /// <summary>
        /// Source table the value is read from; null for parsed signatures until OnPrepare binds
        /// it.
        /// </summary>
        private SourceTable owner;
        /// <summary>
        /// Position of the column in the owner's table; -1 until bound, and a negative value after
        /// lookup makes OnPrepare throw.
        /// </summary>
        private int itemIndex;
        /// <summary>
        /// Qualifier written before the dot, or null for an unqualified column; signatures built
        /// from a source table take the table's OODJGNMKDBMDLLNGGMCMDHMEKGEGBAGIODMJ() value
        /// instead.
        /// </summary>
        private string tableNameOrAlias;
        private string columnName;
        private int width;
        private bool allowNull;
        private bool isUnique;
        private bool identity;
        private bool identityPK;
        private bool readOnly;
        /// <summary>
        /// Caption through enableInitialValue are copied only by the source-table constructor;
        /// OnPrepare does not refresh them, so parsed signatures keep their null, false or 0
        /// defaults.
        /// </summary>
        private string caption = null;
        private string description = null;
        private bool visible;
        private int displayWidth;
        private string expression;
        private string calculatedExpression;
        private string rule;
        private string message;
        private bool enableInitialValue;
        /// <summary>
        /// Owner's change counter captured at the last read; -1 means no read has been recorded
        /// since construction or SetChanged.
        /// </summary>
        private long changeCount;

        #endregion

        #region Constructors

        /// <summary>
        /// Builds an unbound signature from parsed names; every schema field starts at its default,
        /// and the result type stays Unknown until OnPrepare resolves the column.
        /// </summary>
        private ColumnSignature(string tableName, string columnName,
            HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser) : base(parser)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();

            this.tableNameOrAlias = tableName;
            this.columnName = columnName;
            base.resultDataType = VistaDBType.Unknown;

            this.owner = null;
            this.itemIndex = -1;

            this.changeCount = -1L;
            this.width = 0;
            this.allowNull = false;
            this.isUnique = false;
            this.identity = false;
            this.identityPK = false;
            this.readOnly = false;
            this.caption = null;
            this.description = null;
            this.visible = false;
            this.displayWidth = 0;
            this.expression = null;
            this.calculatedExpression = null;
            this.rule = null;
            this.message = null;
            this.enableInitialValue = false;

            // A column name of "*" marks the signature as MultiplyColumn, which OnPrepare returns
            // without binding and AppendColumnSignature later expands; any other name is a plain
            // Column.
            if (String.Compare(columnName, "*", true, CultureInfo.InvariantCulture) == 0)
                this.DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO = SignatureType.MultiplyColumn;
            else
                this.DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO = SignatureType.Column;
        }

        /// <summary>
        /// Builds a signature already bound to column itemIndex of owner and copies all of that
        /// column's schema details at once; the "*" expansion below creates its signatures this
        /// way.
        /// </summary>
        internal ColumnSignature(SourceTable owner, int itemIndex, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.Statement parent)
            : base(parent, owner.JMIDDPEMFNOPOOFPAPBCOMCOCBGOMCFPBOMG().PHMBOJHGAFEIOGCLPPOJLFJHCLLJJCEEOFGE(itemIndex), owner.FJLFDGHBKBPMFFHNCHGBCFGLHJKDGDIJDKHJ(), owner.KJLNIILEPPFBFOFBGONANIHEHHOODFJDGNBD())
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();

            LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN ownerTable = owner.JMIDDPEMFNOPOOFPAPBCOMCOCBGOMCFPBOMG();

            // The signature is a Column only when this item's OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI
            // equals owner.INOPKEECJLEBJAOFOAALLGDDOOGLJCJJJJNG(); otherwise it is marked
            // ExternalColumn.
            if (this.OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI == owner.INOPKEECJLEBJAOFOAALLGDDOOGLJCJJJJNG())
                this.DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO = SignatureType.Column;
            else
                this.DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO = SignatureType.ExternalColumn;

            this.tableNameOrAlias = owner.OODJGNMKDBMDLLNGGMCMDHMEKGEGBAGIODMJ();
            this.columnName = ownerTable.PHMBOJHGAFEIOGCLPPOJLFJHCLLJJCEEOFGE(itemIndex);
            this.resultDataType = ownerTable.FEHJJCKCECMOJKOMJKIKONJPHBGLAAIAMNNB(itemIndex);
            this.width = ownerTable.GetWidth(itemIndex);
            this.owner = owner;
            this.itemIndex = itemIndex;
            this.changeCount = -1L;
            this.HFBJHAFMFMAPMMCMAOOFENKDLDONOMIIHKNH = true;
            this.allowNull = ownerTable.CFMAPMBNELOCBLLFLBHGKHCKAMBKBJFFAAIJ(itemIndex);
            this.isUnique = ownerTable.GLOIAMLBNHIFEDJGLNGHALIPKCHJODNIOEOG(itemIndex);
            this.identity = ownerTable.HBKEEJBFOICKHIGEDDHMHMBLKDOCKDHDJDJO(itemIndex);
            this.identityPK = ownerTable.IHIDFLIDJNBKBDIDBELCFCEMLJAEJBFJLIAI(itemIndex);
            this.readOnly = ownerTable.GIDBEAKENLLIOLICOABDFMNMAAKKNKNDFLNL(itemIndex);
            this.caption = ownerTable.CKNHILNEMCGMHIHBJFHMCCFBKJPLHMMLGEPI(itemIndex);
            this.description = ownerTable.AJHMFBDPBNKKJDCCOFGIBDMOKBJEDJBNGIKG(itemIndex);
            this.visible = ownerTable.JIMFKAHHMJBKMONKDFAHPCJACBFIOHOOLNFO(itemIndex);
            this.displayWidth = ownerTable.LNIMEJOLLAJGIJHCDLNBKOEABFNLKIBNLMIM(itemIndex);
            // One lookup returns the expression and fills calculatedExpression and rule through
            // out parameters; the next does the same for message and enableInitialValue.
            this.expression = ownerTable.GMNGBNPJNIEJJNHCFCDHFABDEOJHFKOKELPM(itemIndex, out this.calculatedExpression, out this.rule);
            this.message = ownerTable.JMAGHPPIDMPJMGGINLEBICHAJIKNODFKFLGO(itemIndex, out this.enableInitialValue);
        }

        /// <summary>
        /// ParseColumnName returns the table part and outputs the column part; the new signature is
        /// recorded in ColumnsRead only when the parser keeps that list.
        /// </summary>
        internal static ColumnSignature Create(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser)
        {
            string name;
            string tableName = parser.ParseColumnName(out name);
            ColumnSignature column = new ColumnSignature(tableName, name, parser);
            if (parser.ColumnsRead != null)
                parser.ColumnsRead.Add(column);
            return column;
        }

        /// <summary>
        /// Builds a signature from names already known; unlike the parsing overload, it never adds
        /// to ColumnsRead.
        /// </summary>
        internal static ColumnSignature Create(string tableName, string columnName, HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser parser)
        {
            return new ColumnSignature(tableName, columnName, parser);
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Expands a "*" signature into concrete signatures appended to the list, and adds nothing
        /// for any other column name. With a qualifier such as T.*, only table T's columns are
        /// added. With a bare * and source tables of 3 and 2 columns, 5 signatures are added: table
        /// by table, column by column.
        /// </summary>
        public void AppendColumnSignature(List<ColumnSignature> columnSignatureList)
        {
            if (this.columnName != "*")
                return;

            if (this.tableNameOrAlias != null)
            {
                SourceTable tblSchema = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.GetTableByAlias(this.tableNameOrAlias);
                // An alias that matches no source table throws instead of expanding to nothing.
                if (tblSchema == null)
                    throw new VistaDBSQLException(572, this.tableNameOrAlias, GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);

                AppendColumnSignature(tblSchema, columnSignatureList);
                return;
            }

            int count = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.SourceTableCount;
            // A bare * with no source tables throws, reporting the column name.
            if (count == 0)
                throw new VistaDBSQLException(608, this.columnName, GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);

            for (int n = 0; n < count; n++)
                AppendColumnSignature(OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.GetSourceTable(n), columnSignatureList);
        }

        /// <summary>
        /// Adds one bound signature per column of the table, from index 0 upward, each taking this
        /// item's OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI as its parent.
        /// </summary>
        private void AppendColumnSignature(SourceTable tblSchema, List<ColumnSignature> columnSignatureList)
        {
            for (int n = 0, count = tblSchema.JMIDDPEMFNOPOOFPAPBCOMCOCBGOMCFPBOMG().ColumnCount; n < count; n++)
                columnSignatureList.Add(new ColumnSignature(tblSchema, n, OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI));
        }

        #endregion

        /// <summary>
        /// Refreshes the result value only when ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP() is true and
        /// the owner is open; otherwise the previously stored value is returned unchanged. Each
        /// refresh records the owner's change counter, so InternalGetIsChanged reports no change
        /// until that counter moves.
        /// </summary>
        protected override IColumn InternalExecute()
        {
            if (ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP() && this.owner.Opened)
            {
                CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = this.owner.GHONMMDAKILNFMPDLBBCGLPHPNHKEFKNCBDG(itemIndex);
                changeCount = this.owner.OIKBHHCJIHPJBAEAJPMEJAPPOLBIJEGJABPD();
            }

            return CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD;
        }

        /// <summary>
        /// Same refresh as InternalExecute, but it reads through the owner's
        /// AGGFGFJICCIGPAALKINLDFDGLAGDCFEHNIJA accessor and does not check whether the owner is
        /// open.
        /// </summary>
        protected override void OnSimpleExecute()
        {
            if (ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP())
            {
                object fieldValue = this.owner.AGGFGFJICCIGPAALKINLDFDGLAGDCFEHNIJA(itemIndex).Value;
                CFPALHBOJLPNFLCJBNILFMHPCOGPNNHDFNCD.Value = fieldValue;
                changeCount = this.owner.OIKBHHCJIHPJBAEAJPMEJAPPOLBIJEGJABPD();
            }
        }

        /// <summary>
        /// Binds a parsed signature to its source table and column, then copies the column's type,
        /// width and flags. With a qualifier, the table is found by alias and the column by name.
        /// Without one, all source tables are searched by column name, and a Duplicated search
        /// result throws.
        /// </summary>
        public override SignatureType OnPrepare()
        {
            if (this.DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO == SignatureType.MultiplyColumn)
                return this.DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO;

            if (this.tableNameOrAlias != null)
            {
                this.owner = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.GetTableByAlias(this.tableNameOrAlias);
                if (this.owner == null)
                    throw new VistaDBSQLException(572, this.tableNameOrAlias, GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);

                this.itemIndex = this.owner.JMIDDPEMFNOPOOFPAPBCOMCOCBGOMCFPBOMG().KMPPFPLJADLIHJAACMKPNEOECODMJFAFGPIC(this.columnName);
            }
            else
            {
                // try to search by column name
                if (OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.GetTableByColumnName(this.columnName, out this.owner, out this.itemIndex) == SearchColumnResult.Duplicated)
                    throw new VistaDBSQLException(579, this.columnName, GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
            }

            // A negative index means the name was found neither in the qualified table nor by the
            // unqualified search.
            if (this.itemIndex < 0)
                throw new VistaDBSQLException(567, this.columnName, GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);

            LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN ownerTable = this.owner.JMIDDPEMFNOPOOFPAPBCOMCOCBGOMCFPBOMG();
            resultDataType = ownerTable.FEHJJCKCECMOJKOMJKIKONJPHBGLAAIAMNNB(this.itemIndex);
            width = ownerTable.GetWidth(this.itemIndex);
            allowNull = ownerTable.CFMAPMBNELOCBLLFLBHGKHCKAMBKBJFFAAIJ(this.itemIndex);
            isUnique = ownerTable.GLOIAMLBNHIFEDJGLNGHALIPKCHJODNIOEOG(this.itemIndex);
            identity = ownerTable.HBKEEJBFOICKHIGEDDHMHMBLKDOCKDHDJDJO(this.itemIndex);
            identityPK = ownerTable.IHIDFLIDJNBKBDIDBELCFCEMLJAEJBFJLIAI(this.itemIndex);
            readOnly = ownerTable.GIDBEAKENLLIOLICOABDFMNMAAKKNKNDFLNL(this.itemIndex);
            HFBJHAFMFMAPMMCMAOOFENKDLDONOMIIHKNH = true;

            // When the owner's INOPKEECJLEBJAOFOAALLGDDOOGLJCJJJJNG() differs from this item's
            // OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI, the type becomes ExternalColumn; nothing here
            // switches it back to Column.
            if (this.OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI != this.owner.INOPKEECJLEBJAOFOAALLGDDOOGLJCJJJJNG())
                DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO = SignatureType.ExternalColumn;

            return DNNDEOIFIGCDOKIDDFHIGCDNJGELDMFCKKCO;
        }

        /// <summary>
        /// A plain column holds no aggregate, so both the result and found are false.
        /// </summary>
        public override bool HasAggregateFunction(out bool found)
        {
            found = false;
            return false;
        }

        public override int GetWidth()
        {
            return width;
        }

        #region IItem Members

        /// <summary>
        /// Two signatures are equal when both the column name and the qualifier, as written,
        /// compare to zero with the statement's comparer; the resolved owner and index play no
        /// part.
        /// </summary>
        protected override bool IsEquals(ExecutableItem item)
        {
            return (item is ColumnSignature) &&
                OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(this.columnName, ((ColumnSignature)item).Column, true) == 0 &&
                OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(this.tableNameOrAlias, ((ColumnSignature)item).TableInfoName, true) == 0;
        }

        protected override void RelinkParameters(ExecutableItem item, ref int paramIndex)
        {
            // nothing to do
        }

        /// <summary>
        /// -1 differs from the owner's counter whenever that counter is not -1, so the next
        /// InternalGetIsChanged reports a change and forces a re-read.
        /// </summary>
        public override void SetChanged()
        {
            changeCount = -1;
        }

        /// <summary>
        /// Marks the current value as up to date by storing the owner's present counter; this reads
        /// the owner, so the signature has to be bound first.
        /// </summary>
        public override void ClearChanged()
        {
            changeCount = this.owner.OIKBHHCJIHPJBAEAJPMEJAPPOLBIJEGJABPD();
        }

        public override void GetAggregateFunctions(List<IAggregateFunction> list)
        {
            // do nothing
        }
        #endregion

        #region IItem Properties

        public override bool AlwaysNull
        {
            get { return false; }
        }

        /// <summary>
        /// An unbound signature always reports a change; a bound one reports a change when its
        /// stored counter differs from the owner's current counter, for example stored 4 and owner
        /// now at 5.
        /// </summary>
        protected override bool InternalGetIsChanged()
        {
            return this.owner == null || changeCount != this.owner.OIKBHHCJIHPJBAEAJPMEJAPPOLBIJEGJABPD();
        }

        /// <summary>
        /// Reports one column even for a "*" signature; the expansion into several signatures
        /// happens in AppendColumnSignature.
        /// </summary>
        public override int ColumnCount
        {
            get { return 1; }
        }

        #endregion

        #region ColumnExpression Properties

        public string Column
        {
            get { return this.columnName; }
        }

        public string TableInfoName
        {
            get { return this.tableNameOrAlias; }
        }

        /// <summary>
        /// -1 until the signature is bound.
        /// </summary>
        public int Index
        {
            get { return this.itemIndex; }
        }

        public SourceTable Table
        {
            get { return this.owner; }
        }

        public bool IsReadOnly
        {
            get { return this.readOnly; }
        }

        public bool AllowNull
        {
            get { return this.allowNull; }
        }

        public bool EnableInitialValue
        {
            get { return this.enableInitialValue; }
        }

        public bool IsUnique
        {
            get { return this.isUnique; }
        }

        public bool IsIdentity
        {
            get { return this.identity; }
        }

        public bool IsIdentityPK
        {
            get { return this.identityPK; }
        }

        public string Caption
        {
            get { return this.caption; }
        }

        public bool Visible
        {
            get { return this.visible; }
        }

        public string Description
        {
            get { return this.description; }
        }

        public int DisplayWidth
        {
            get { return this.displayWidth; }
        }

        public string Expression
        {
            get { return this.expression; }
        }

        public string CalculatedExpression
        {
            get { return this.calculatedExpression; }
        }

        public string Rule
        {
            get { return this.rule; }
        }

        public string Message
        {
            get { return this.message; }
        }

        #endregion
    }
}
