namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH {
    internal partial class SelectStatement {
        internal partial class ResultColumn {
            /// <summary>
            /// Display width of the column: set from its expression at prepare and widened by a
            /// UNION partner when that side is wider.
            /// </summary>
            private int width;

            public int MCEKFAEBMCNIFFLGJAFEJCJAFPLOFGAOFMFA() {
                return width;
            }

            public void NFILOGOAADPACMPKOLCDICGJAPLDEHFBAEFC(int value) {
                width = value;
            }

            /// <summary>
            /// True when the column's value may differ from the last execution.
            /// </summary>
            public bool ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP() {
                return signature.ILLEAJHFCHGJNFEDIBIONDMDKBPNLIMHOBKP();
            }
        }
    }
}
