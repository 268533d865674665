namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH {
    internal partial class SelectStatement {
        private partial class KHLBGPCMKBGCBKGNAHBKAMNKLDCHJKJFFCHF {
            /// <summary>
            /// The SELECT statement the ORDER BY list belongs to.
            /// </summary>
            public SelectStatement INOPKEECJLEBJAOFOAALLGDDOOGLJCJJJJNG() {
                return OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI;
            }

            /// <summary>
            /// Equal when both lists hold equal entries in the same order.
            /// </summary>
            public bool HLILMCHBIPLGBNDGBMCKBECIFPEMFFIBGCGI(KHLBGPCMKBGCBKGNAHBKAMNKLDCHJKJFFCHF other) {
                if (Count != other.Count) {
                    return false;
                }
                for (int index = 0; index < Count; index++) {
                    if (!this[index].HLILMCHBIPLGBNDGBMCKBECIFPEMFFIBGCGI(other[index])) {
                        return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// Binds every entry to its result column; must run after the select list is expanded.
            /// </summary>
            public void IJIAOHKMKFKMCNKIGHMHGOKBFPJJEHHCGJLO() {
                for (int index = 0; index < Count; index++) {
                    this[index].IJIAOHKMKFKMCNKIGHMHGOKBFPJJEHHCGJLO();
                }
            }
        }
    }
}
