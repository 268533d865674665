/*
 * Describes each output column of a SELECT statement and keeps the ordered list of those columns
 * for one statement. A ResultColumn is built around an expression signature, with an alias and a
 * hidden flag. Prepare resolves that signature and, when it turns out to be a plain table column,
 * copies the column's metadata into the result column's fields. The list records its parent
 * statement, whose comparison object matches columns by alias, and counts visible columns as they
 * are added or inserted.
 */
namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH {
    using PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH;
    using ColumnSignature = PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.ColumnSignature;

    internal partial class SelectStatement : LOJHDKGIPLEACHIDHBDLJIELEKLFMNADIIBA, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.CMNEOMIIJGAAAJAOJGCFIKBOIGAFAODENFCN, VistaDB.Engine.Internal.IQueryResult {
        internal partial class ResultColumn {
            /// <summary>
            /// Expression that produces this column's value; Prepare may swap it for a new object,
            /// so callers should read it through GetSignature rather than keep their own copy.
            /// </summary>
            private PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM signature;
            private string alias;
            private bool hidden;
            private bool hasAggregate;
            /// <summary>
            /// Starts at 0 and changes only through SetColumnIndex.
            /// </summary>
            private int columnIndex;
            /// <summary>
            /// Filled through the out parameter of HasAggregateFunction in the constructor.
            /// </summary>
            private bool aggregateOnly;
            private string columnName;
            private string tableName;
            private string tableAlias;
            private bool isKey;
            private bool allowNull;
            private bool isExpression;
            private bool isIdentity;
            private bool isReadOnly;
            private string description;
            private string caption;
            private bool isEncrypted;
            private int codePage;
            private string identitySeed;
            private string identityStep;
            private string defaultValue;
            private string checkConstraint;
            private bool useDefaultInUpdate;
            /// <summary>
            /// Set only from the primary constructor's last argument; the ColumnSignature
            /// constructor passes null here.
            /// </summary>
            private string originalName;
            /// <summary>
            /// Until Prepare or the ColumnSignature constructor learns otherwise, the column is
            /// treated as a nullable, writable expression with no table metadata: allowNull and
            /// isExpression start true and the other flags start false. tableAlias is not assigned
            /// here and keeps its default of null.
            /// </summary>
            public ResultColumn(PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e, string i, bool p, string @as) {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                signature = e;
                alias = i;
                hidden = p;
                // One call sets both aggregate flags: the return value goes to hasAggregate and
                // the out value to aggregateOnly.
                hasAggregate = e.HasAggregateFunction(out aggregateOnly);
                columnIndex = 0;
                columnName = null;
                tableName = null;
                isKey = false;
                allowNull = true;
                isExpression = true;
                isIdentity = false;
                isReadOnly = false;
                description = null;
                caption = null;
                isEncrypted = false;
                codePage = 0;
                identitySeed = null;
                identityStep = null;
                defaultValue = null;
                checkConstraint = null;
                useDefaultInUpdate = false;
                originalName = @as;
            }
            /// <summary>
            /// Chains to the primary constructor with hidden false and no original name, then
            /// overwrites the defaults with the metadata of the given table column. A column built
            /// this way is therefore visible from the start.
            /// </summary>
            public ResultColumn(ColumnSignature e, string i) : this(e, i, false, null) {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                columnName = e.Column;
                tableName = e.Table.AEPKABAGOMEAKIIIGCAIPFGMNEEEPENODJCL();
                tableAlias = e.Table.OODJGNMKDBMDLLNGGMCMDHMEKGEGBAGIODMJ();
                isKey = e.IsUnique;
                allowNull = e.AllowNull;
                // Each field below takes the value of the signature property beside it, the same
                // mapping that Prepare uses.
                isExpression = e.IsIdentityPK;
                isIdentity = e.IsIdentity;
                isReadOnly = e.IsReadOnly;
                description = e.Description;
                caption = e.Caption;
                isEncrypted = e.Visible;
                codePage = e.DisplayWidth;
                identitySeed = e.CalculatedExpression;
                identityStep = e.Rule;
                defaultValue = e.Message;
                checkConstraint = e.Expression;
                useDefaultInUpdate = e.EnableInitialValue;
            }
            /// <summary>
            /// Returns false only when the prepared signature reports MultiplyColumn, leaving every
            /// field unchanged. Every other path either returns true or throws a
            /// VistaDBSQLException.
            /// </summary>
            public bool Prepare() {
                VistaDB.Engine.SQL.SignatureType signatureType;
                ColumnSignature columnSignature;
                try {
                    // Any exception from preparing the expression is wrapped as error 662 with the
                    // alias and two values from the signature, so the caller gets one SQL
                    // exception type.
                    signatureType = signature.Prepare();
                } catch (System.Exception ex) {
                    throw new VistaDB.Diagnostic.VistaDBSQLException(ex, 662, alias, signature.FJLFDGHBKBPMFFHNCHGBCFGLHJKDGDIJDKHJ(), signature.KJLNIILEPPFBFOFBGONANIHEHHOODFJDGNBD());
                }
                if (signatureType == VistaDB.Engine.SQL.SignatureType.MultiplyColumn) {
                    return false;
                }
                // A prepare result of Unknown is accepted when the signature itself reports a
                // known kind. The signature is then rebuilt by a static factory from two of its
                // own values. Because of the else, the unknown data type check below is skipped on
                // this path.
                if (signatureType == VistaDB.Engine.SQL.SignatureType.Unknown && signature.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() != VistaDB.Engine.SQL.SignatureType.Unknown) {
                    signature = CDCKOLDKBJHCMBPEPDAHBHPPKLINEJHILPEH.LIOBCHAGGAHGALPEJDCLHLFMGONAEBBPNEDM(signature.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(), signature.INOPKEECJLEBJAOFOAALLGDDOOGLJCJJJJNG());
                } else if (signature.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED() == VistaDB.VistaDBType.Unknown) {
                    // Error 561 is raised when the data type is still Unknown after preparation.
                    throw new VistaDB.Diagnostic.VistaDBSQLException(561, alias, signature.FJLFDGHBKBPMFFHNCHGBCFGLHJKDGDIJDKHJ(), signature.KJLNIILEPPFBFOFBGONANIHEHHOODFJDGNBD());
                }
                // This test reads the signature after any replacement above. For example, a bare
                // column reference such as Name passes the test, while an expression such as Price
                // * 2 does not and keeps the constructor defaults.
                if (signature.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == VistaDB.Engine.SQL.SignatureType.Column || signature.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == VistaDB.Engine.SQL.SignatureType.ExternalColumn) {
                    columnSignature = (ColumnSignature)signature;
                    // Metadata is copied only for columns that are not IsIdentityPK. So
                    // isExpression, which is copied from IsIdentityPK, always ends up false inside
                    // this block.
                    if (!columnSignature.IsIdentityPK) {
                        columnName = columnSignature.Column;
                        tableName = columnSignature.Table.AEPKABAGOMEAKIIIGCAIPFGMNEEEPENODJCL();
                        tableAlias = columnSignature.Table.OODJGNMKDBMDLLNGGMCMDHMEKGEGBAGIODMJ();
                        isKey = columnSignature.IsUnique;
                        allowNull = columnSignature.AllowNull;
                        isExpression = columnSignature.IsIdentityPK;
                        isIdentity = columnSignature.IsIdentity;
                        isReadOnly = columnSignature.IsReadOnly;
                        description = columnSignature.Description;
                        caption = columnSignature.Caption;
                        isEncrypted = columnSignature.Visible;
                        codePage = columnSignature.DisplayWidth;
                        identitySeed = columnSignature.CalculatedExpression;
                        identityStep = columnSignature.Rule;
                        defaultValue = columnSignature.Message;
                        checkConstraint = columnSignature.Expression;
                        useDefaultInUpdate = columnSignature.EnableInitialValue;
                    }
                }
                return true;
            }
            /// <summary>
            /// Returns the current signature, which is not the constructor argument when Prepare
            /// replaced it.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            public PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM GetSignature() {
                return signature;
            }
            [System.Runtime.CompilerServices.SpecialName]
            public string GetAlias() {
                return alias;
            }
            [System.Runtime.CompilerServices.SpecialName]
            public bool GetHidden() {
                return hidden;
            }
            /// <summary>
            /// Changing this after the column is in the list does not update the list's visible
            /// column count.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            public void SetHidden(bool e) {
                hidden = e;
            }
            [System.Runtime.CompilerServices.SpecialName]
            public bool GetHasAggregate() {
                return hasAggregate;
            }
            [System.Runtime.CompilerServices.SpecialName]
            public bool GetAggregateOnly() {
                return aggregateOnly;
            }
            /// <summary>
            /// Read from the signature on every call, so it follows a signature that Prepare
            /// replaced.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            public VistaDB.VistaDBType GetDataType() {
                return signature.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED();
            }
            [System.Runtime.CompilerServices.SpecialName]
            public int GetColumnIndex() {
                return columnIndex;
            }
            [System.Runtime.CompilerServices.SpecialName]
            public void SetColumnIndex(int e) {
                columnIndex = e;
            }
            [System.Runtime.CompilerServices.SpecialName]
            public string GetColumnName() {
                return columnName;
            }
            [System.Runtime.CompilerServices.SpecialName]
            public string GetTableName() {
                return tableName;
            }
            [System.Runtime.CompilerServices.SpecialName]
            public string GetTableAlias() {
                return tableAlias;
            }
            [System.Runtime.CompilerServices.SpecialName]
            public bool GetIsKey() {
                return isKey;
            }
            [System.Runtime.CompilerServices.SpecialName]
            public bool GetAllowNull() {
                return allowNull;
            }
            [System.Runtime.CompilerServices.SpecialName]
            public bool GetIsExpression() {
                return isExpression;
            }
            [System.Runtime.CompilerServices.SpecialName]
            public bool GetIsIdentity() {
                return isIdentity;
            }
            [System.Runtime.CompilerServices.SpecialName]
            public bool GetIsReadOnly() {
                return isReadOnly;
            }
            [System.Runtime.CompilerServices.SpecialName]
            public string GetOriginalName() {
                return originalName;
            }
            [System.Runtime.CompilerServices.SpecialName]
            public string GetDescription() {
                return description;
            }
            [System.Runtime.CompilerServices.SpecialName]
            public string GetCaption() {
                return caption;
            }
            [System.Runtime.CompilerServices.SpecialName]
            public bool GetIsEncrypted() {
                return isEncrypted;
            }
            [System.Runtime.CompilerServices.SpecialName]
            public int GetCodePage() {
                return codePage;
            }
            [System.Runtime.CompilerServices.SpecialName]
            public string GetIdentitySeed() {
                return identitySeed;
            }
            [System.Runtime.CompilerServices.SpecialName]
            public string GetIdentityStep() {
                return identityStep;
            }
            [System.Runtime.CompilerServices.SpecialName]
            public string GetDefaultValue() {
                return defaultValue;
            }
            [System.Runtime.CompilerServices.SpecialName]
            public string GetCheckConstraint() {
                return checkConstraint;
            }
            [System.Runtime.CompilerServices.SpecialName]
            public bool GetUseDefaultInUpdate() {
                return useDefaultInUpdate;
            }
            /// <summary>
            /// True for expressions and for columns whose alias does not match the source column
            /// name. The match is decided by the statement's comparison object; a nonzero result
            /// means the two differ. For example, Name selected as N compares nonzero and gives
            /// true.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            public bool GetIsExpressionOrRenamed() {
                return isExpression || signature.INOPKEECJLEBJAOFOAALLGDDOOGLJCJJJJNG().IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(alias, columnName, true) != 0;
            }
            /// <summary>
            /// Mapped from GetDataType by a static helper, so it changes whenever the data type
            /// does.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            public System.Type GetSystemType() {
                return LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.BJPOALNILCPHEGAJKLBMADKCNBOECCCNJEOP(GetDataType());
            }
            /// <summary>
            /// Text, NText, Image and VarBinary count as blobs; every other type does not.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            public bool GetIsBlob() {
                switch (GetDataType()) {
                case VistaDB.VistaDBType.Text:
                case VistaDB.VistaDBType.NText:
                case VistaDB.VistaDBType.Image:
                case VistaDB.VistaDBType.VarBinary:
                    return true;
                default:
                    return false;
                }
            }
            /// <summary>
            /// Equal means the same data type and the same signature by the == operator. Alias and
            /// hidden flag are not compared.
            /// </summary>
            public bool IsEqual(ResultColumn e) {
                return GetDataType() == e.GetDataType() && signature == e.signature;
            }
            public bool IsNull() {
                return signature.AlwaysNull;
            }
        }
        internal partial class AFDKKFMKANPCNAKALIPGLLJMMJGMPIMNAGJO : System.Collections.Generic.List<ResultColumn> {
            /// <summary>
            /// Its comparison object decides whether an alias matches in IndexOfColumn.
            /// </summary>
            private SelectStatement parent;
            /// <summary>
            /// Counts columns that were not hidden when AddColumn or InsertColumn took them. Plain
            /// List methods such as Add, Insert or Remove bypass this count.
            /// </summary>
            private int visibleColumnCount;
            private int reservedCount;
            public AFDKKFMKANPCNAKALIPGLLJMMJGMPIMNAGJO(SelectStatement e) {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                parent = e;
                visibleColumnCount = 0;
                reservedCount = 0;
            }
            /// <summary>
            /// Returns the new column's position, which is the last index after the append. For
            /// example, adding to a list of three columns returns 3.
            /// </summary>
            public int AddColumn(ResultColumn e) {
                if (!e.GetHidden()) {
                    visibleColumnCount = visibleColumnCount + 1;
                }
                Add(e);
                return Count - 1;
            }
            /// <summary>
            /// Shifts the column at the given position and all later ones up by one, so indexes
            /// returned earlier by AddColumn may no longer hold.
            /// </summary>
            public void InsertColumn(int e, ResultColumn i) {
                if (!i.GetHidden()) {
                    visibleColumnCount = visibleColumnCount + 1;
                }
                Insert(e, i);
            }
            /// <summary>
            /// Linear search by alias using the parent's comparison object, where a result of 0
            /// means equal. With duplicate aliases the first one wins; -1 means no match.
            /// </summary>
            public int IndexOfColumn(string e) {
                for (System.Int32 i = 0; i < Count; i++) {
                    if (parent.IJENLAMJBDIAJFHLJKEIOJIMKKBGJNHJCBIK().FFGNIDFDBEIHNEDOGJLFHGABMMLHNOGJOPHF(e, base[i].GetAlias(), true) == 0) {
                        return i;
                    }
                }
                return -1;
            }
            /// <summary>
            /// Matches the signature object with ==, so a signature that Prepare replaced is no
            /// longer found under the old object. Returns the first match or -1.
            /// </summary>
            public int IndexOfColumn(PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM e) {
                for (System.Int32 i = 0; i < Count; i++) {
                    if (base[i].GetSignature() == e) {
                        return i;
                    }
                }
                return -1;
            }
        }
    }
}
