using System;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    /// <summary>
    /// Optimized filter keeping the state of every row in a bitmap.
    /// </summary>
    internal class NOCKKHJPCAKFMMAHONPIJDJLAHPFBHNFLMOM : JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HFBDMNLNDOPOOOAGGDBCDKEMLKDCIGNDOOLF
    {
        /// <summary>
        /// Two-bit state per row, four rows per byte; the row number is the slot index.
        /// </summary>
        private StateBitmap bitmap;

        #region 4- Implementation Details
        /// <summary>
        /// Number of rows marked as ON.
        /// </summary>
        private long rowCount;

        /// <summary>
        /// Copy constructor used by the clone method below. The bitmap is deep-copied, so later
        /// AND, OR or invert on the copy leave this filter unchanged.
        /// </summary>
        private NOCKKHJPCAKFMMAHONPIJDJLAHPFBHNFLMOM(NOCKKHJPCAKFMMAHONPIJDJLAHPFBHNFLMOM other)
            : base(null, JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI.FilterType.Optimized, true, false, 1)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            bitmap = other.bitmap.Clone();
            rowCount = other.rowCount;
        }

        /// <summary>
        /// maxRow is the highest row number the filter must track. Every slot starts from the
        /// bitmap's initial pattern, with slot 0 and slots above maxRow forced OFF.
        /// </summary>
        internal NOCKKHJPCAKFMMAHONPIJDJLAHPFBHNFLMOM(uint maxRow)
            : base(null, JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI.FilterType.Optimized, true, false, 1)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            bitmap = new StateBitmap(maxRow);
        }

        /// <summary>
        /// Leaves the bitmap null. Any member that reaches the bitmap throws until it is assigned.
        /// </summary>
        protected NOCKKHJPCAKFMMAHONPIJDJLAHPFBHNFLMOM()
            : base(null, JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI.FilterType.Optimized, true, false, 1)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            bitmap = null;
        }

        /// <summary>
        /// A row matches only when both bits of its slot are set. A row number beyond the bitmap
        /// reads as not matching.
        /// </summary>
        protected override bool FILPHFIECOHEGFKFJMADANEACOBPHMEJCBCO(Row row)
        {
            return bitmap.IsOn(row.CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG());
        }

        /// <summary>
        /// Only a false result is written back, which clears the row. A true result leaves the slot
        /// as it is, so a true result never sets a slot.
        /// </summary>
        protected override void MHKNIFGPJNOLKOBLENCEGIKHKBOODMCJHMCM(Row row, bool isOn)
        {
            if (isOn == false)
            {
                JLADIDKGHBOLNMCCDCPNEBBPCCBKJHOBMEKF(row, false);
            }
        }

        /// <summary>
        /// AND with either a fixed value or another filter of this class. Any filter that does not
        /// report a fixed value is cast to this class, so other filter kinds throw here. Returns
        /// the new ON count.
        /// </summary>
        protected virtual long PKIEKFHAJOBHDMAFFHIPGEHDBNCGDMLFDLIL(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HFBDMNLNDOPOOOAGGDBCDKEMLKDCIGNDOOLF filter)
        {
            // The flag decides which cast is valid; the two branches must stay in step with what
            // GNJBOKEHNAIPOJJBELBHAMANDKHMNDDDJOCB reports.
            if (filter.GNJBOKEHNAIPOJJBELBHAMANDKHMNDDDJOCB()) //time to use polymorphisem
            {
                return bitmap.AndValue(((KCBJBLLFBHOIFPOCKDAMBHDEBCEAMNPDGCDM)filter).BNKBJEAHBBDPJFGAPINOLLIGKIDFJFGJCEEO());
            }
            else
            {
                return bitmap.And(((NOCKKHJPCAKFMMAHONPIJDJLAHPFBHNFLMOM)filter).bitmap);
            }
        }

        /// <summary>
        /// OR counterpart of the method above, with the same casting rule and the same count
        /// result.
        /// </summary>
        protected virtual long LEGJGAGODDIINFODLDPBCOHLLNJKFLBOLOCE(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HFBDMNLNDOPOOOAGGDBCDKEMLKDCIGNDOOLF filter)
        {
            if (filter.GNJBOKEHNAIPOJJBELBHAMANDKHMNDDDJOCB()) //time to use polymorphisem
            {
                return bitmap.OrValue(((KCBJBLLFBHOIFPOCKDAMBHDEBCEAMNPDGCDM)filter).BNKBJEAHBBDPJFGAPINOLLIGKIDFJFGJCEEO());
            }
            else
            {
                return bitmap.Or(((NOCKKHJPCAKFMMAHONPIJDJLAHPFBHNFLMOM)filter).bitmap);
            }
        }

        /// <summary>
        /// The count comes from the bitmap's lazy invert. It is only computed when a count is
        /// asked for, and is 0 otherwise.
        /// </summary>
        protected virtual long PFBMIMHJMOGKEGLHMCENBKGBOFBOCACFGEDJ(bool countOn)
        {
            rowCount = bitmap.Invert(countOn);
            return rowCount;
        }

        /// <summary>
        /// Replaces the cached count with the result of the AND. The old count is not kept or
        /// combined.
        /// </summary>
        public void CDEAMKIHIEEJLBEACIHCOLBFEKHIFNFGJJGE(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HFBDMNLNDOPOOOAGGDBCDKEMLKDCIGNDOOLF filter)
        {
            rowCount = PKIEKFHAJOBHDMAFFHIPGEHDBNCGDMLFDLIL(filter);
        }

        public void HANHBDAJBNNIOLFFFJJMEHFNFNEFAOMHBMML(LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HFBDMNLNDOPOOOAGGDBCDKEMLKDCIGNDOOLF filter)
        {
            rowCount = LEGJGAGODDIINFODLDPBCOHLLNJKFLBOLOCE(filter);
        }

        public void OJGHNDGFKGIBOJJPMPLHNNOKLCENPLINNJHE(bool countOn)
        {
            rowCount = PFBMIMHJMOGKEGLHMCENBKGBOFBOCACFGEDJ(countOn);
        }

        /// <summary>
        /// This filter class never reports a fixed value. The AND and OR methods above use this to
        /// choose the bitmap path.
        /// </summary>
        public virtual bool GNJBOKEHNAIPOJJBELBHAMANDKHMNDDDJOCB()
        {
            return false;
        }

        public long RowCount
        {
            get
            {
                return rowCount;
            }
        }

        /// <summary>
        /// The count goes up by one on every call with true, without checking the slot's previous
        /// state. Clearing a row does not lower the count.
        /// </summary>
        internal void JLADIDKGHBOLNMCCDCPNEBBPCCBKJHOBMEKF(Row row, bool isOn)
        {
            if (isOn == true)
            {
                rowCount++;
            }
            bitmap.SetState(row.CCJPNILJAMJAHNANEBAODFPDMLKEAOIAIBJG(), isOn);
        }

        /// <summary>
        /// Applies any pending inversion to the stored bytes, so direct reads of the bits see the
        /// true states.
        /// </summary>
        internal void ENMIFBNDLLMIMMBPKHDLBCLKDJDOBKMKDCFH()
        {
            bitmap.Flush();
        }

        internal NOCKKHJPCAKFMMAHONPIJDJLAHPFBHNFLMOM NDAEDNHDMNMMDPOABPEGDIHHGNGBKFBBKPCL()
        {
            return new NOCKKHJPCAKFMMAHONPIJDJLAHPFBHNFLMOM(this);
        }

        #endregion

        /// <summary>
        /// Bitmap holding a 2-bit state for every value.
        /// </summary>
        private class StateBitmap {

            /// <summary>
            /// Contains bit mask data
            /// </summary>
            private byte []               bits;


            /// <summary>
            /// True while every stored state still has to be complemented.
            /// </summary>
            private bool               inverted;
            /// <summary>
            /// Bit mask containing results of and'ing of set A with set B
            /// </summary>
            private static     byte [,]    andTable;

            /// <summary>
            /// Bit mask containing results of or'ing of set A with set B
            /// </summary>
            private static     byte [,]    orTable;
            /// <summary>
            /// bit mask containing results of complimenting every value in a set
            /// </summary>
            private static     byte []     complementTable;
            /// <summary>
            /// bit mask containing number of ON bits in a set
            /// </summary>
            private static  byte [] onCountTable;


            /// <summary>
            /// Create a bitmap based on another existing bitmap
            /// </summary>
            /// <param name="other">an existing bitmap class to create from.</param>
            private StateBitmap( StateBitmap other) {
                // Copies the bytes and the pending-inversion flag together. Copying only the bytes
                // would flip the meaning of every slot in the copy.
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                bits = new byte[other.bits.Length];
                Array.Copy(other.bits,bits,bits.Length);
                inverted = other.inverted;
            }

            /// <summary>
            /// Create a new bitmap with a maximum size
            /// </summary>
            /// <param name="maxValue">highest value the bitmap will ever need to track</param>
            internal StateBitmap(uint maxValue) {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                // Four two-bit slots per byte, plus one spare byte. For example, maxValue 10 gives
                // 10/4+1 = 3 bytes, which is 12 slots numbered 0 to 11.
                bits = new byte [(maxValue / 4) + 1];       // each byte holds 4 2-bit percisions
                // Initial fill pattern. The loops below then force individual slots OFF.
                byte initial = 170;
                for (int index = 0, max = bits.Length; index < max; index++) {
                    bits[index] = initial;  
                }
                // Slot 0 always starts OFF.
                SetState( 0 , false); 
                // The slots between maxValue and the end of the last byte, such as slot 11 in the
                // example above, are forced OFF. This keeps them out of every ON count.
                for (uint value = maxValue + 1, max = (uint) (bits.Length * 4); value < max; value++) {
                    SetState(value, false); // all values greater than maxValue must be OFF
                }
            }

            /// <summary>
            /// Check wether or not a value is marked as ON in the bitmap
            /// </summary>
            /// <param name="value">value to check</param>
            /// <returns>true if ON, false otherwise</returns>
            internal bool IsOn(uint value) {
                // Row value/4 picks the byte and (value%4)*2 picks the bit offset. For example,
                // value 6 is byte 1, shift 4, mask 0x30.
                uint index = value / 4;
                uint shift = (2 * (value % 4));        //position to be checked
                byte mask = 3;                //0000 0011
                byte shiftedMask = (byte)(mask << (int)shift);
                // Both bits must be set to count as ON. The bounds check makes any out-of-range
                // value read as OFF instead of throwing.
                return ((index < bits.Length) && ((byte)(bits[index] & shiftedMask) == shiftedMask));
            }

            /// <summary>
            /// Set state of a value inside the bitmap
            /// </summary>
            /// <param name="value">value to set state of</param>
            /// <param name="isOn">true to mark as ON, false to mark as OFF</param>
            internal void SetState(uint value, bool isOn) {
                uint index = value / 4;
                uint shift = (2 * (value % 4));        //position to be modified
                byte mask = 3;                //0000 0011
                byte shiftedMask = (byte)(mask << (int)shift);
                // A value beyond the array is silently ignored.
                if (index < bits.Length) {
                    if (isOn == true) {
                        bits[index] |= shiftedMask;   //set bit, OR it
                    }
                    else {
                        bits[index] &= (byte)~shiftedMask;   //clear bit, and it
                    }
                }
            }

            /// <summary>
            /// Compliment each state in the bitmap. ON becomes OFF and vice versa
            /// </summary>
            /// <param name="countOn">true to count the number of ON bits</param>
            /// <returns>Number of ON bits in bitmap if <paramref name="countOn"/> was true</returns>
            internal long Invert(bool countOn) {

                // Inversion is lazy: only the flag flips. Two inverts in a row cancel each other
                // without touching any bytes.
                inverted = ! (inverted);
                long count = 0;
                // The bytes are only rewritten, and counted, when a count is asked for. In every
                // other case the result is 0.
                if (countOn) {

                    for (int index = 0, max = bits.Length; index < max; index++) {
                        byte state = inverted ? complementTable [bits[index]] : bits[index];      //complimenet all states
                        bits[index] = state;
                        count += onCountTable [state];                        // count ON bits
                    }
                    // The bytes now hold the resolved states, so the pending flag must be
                    // cleared or they would be complemented a second time.
                    inverted = false;
                }
                return count;
            }

            /// <summary>
            /// Logical OR of a bitmap with this bitmap and store results in this bitmap
            /// </summary>
            /// <param name="other">bitmap to or with</param>
            /// <returns>Number of ON bits in bitmap</returns>
            internal long Or(StateBitmap other) {
                // Each side is complemented on the fly when its inversion is pending, so the
                // stored bytes never need a separate flush first. The other bitmap must have at
                // least as many bytes as this one.
                long count = 0;
                if (inverted && other.inverted) {
                    for (int index = 0, max = bits.Length; index < max; index++) {
                        byte left = complementTable [bits[index]];      //complimenet all states
                        byte right = complementTable [other.bits[index]];      //complimenet all states
                        byte result = orTable [left,right];
                        bits[index] = result;
                        count += onCountTable [result];        // count ON bits
                    }
                }
                else if (inverted) {
                    for (int index = 0, max = bits.Length; index < max; index++) {
                        byte left = complementTable [bits[index]];      //complimenet all states
                        byte right = other.bits[index];      
                        byte result = orTable [left,right];
                        bits[index] = result;
                        count += onCountTable [result];        // count ON bits
                    }
                }
                else if (other.inverted) {
                    for (int index = 0, max = bits.Length; index < max; index++) {
                        byte left = bits[index];
                        byte right = complementTable [other.bits[index]];      //complimenet all states
                        byte result = orTable [left,right];
                        bits[index] = result;
                        count += onCountTable [result];        // count ON bits
                    }
                }
                else {
                    for (int index = 0, max = bits.Length; index < max; index++) {
                        byte left = bits[index];
                        byte right = other.bits[index];
                        byte result = orTable [left,right];
                        bits[index] = result;
                        count += onCountTable [result];        // count ON bits
                    }
                }

                // The result bytes are stored already resolved, so this bitmap's pending flag is
                // cleared.
                inverted = false;
                other.Flush();
                return count;
            }

            /// <summary>
            /// Logical AND of a bitmap with this bitmap and store results in this bitmap
            /// </summary>
            /// <param name="other">bitmap to and with</param>
            /// <returns>Number of ON bits in bitmap</returns>
            internal long And(StateBitmap other) {
                // Same four-way split as OR: each pending inversion is applied on the fly while
                // combining the bytes.
                long count = 0;
                if (inverted && other.inverted) {
                    for (int index = 0, max = bits.Length; index < max; index++) {
                        byte left = complementTable [bits[index]];      //complimenet all states
                        byte right = complementTable [other.bits[index]];      //complimenet all states
                        byte result = andTable [left,right];
                        bits[index] = result;
                        count += onCountTable [result];        // count ON bits
                    }
                }
                else if (inverted) {
                    for (int index = 0, max = bits.Length; index < max; index++) {
                        byte left = complementTable [bits[index]];      //complimenet all states
                        byte right = other.bits[index];      
                        byte result = andTable [left,right];
                        bits[index] = result;
                        count += onCountTable [result];        // count ON bits
                    }
                }
                else if (other.inverted) {
                    for (int index = 0, max = bits.Length; index < max; index++) {
                        byte left = bits[index];
                        byte right = complementTable [other.bits[index]];      //complimenet all states
                        byte result = andTable [left,right];
                        bits[index] = result;
                        count += onCountTable [result];        // count ON bits
                    }
                }
                else {
                    for (int index = 0, max = bits.Length; index < max; index++) {
                        byte left = bits[index];
                        byte right = other.bits[index];
                        byte result = andTable [left,right];
                        bits[index] = result;
                        count += onCountTable [result];        // count ON bits
                    }
                }

                inverted = false;
                other.Flush();
                return count;
            }
            /// <summary>
            /// Logical OR of given value to each state in the x-bit percision bitmap
            /// </summary>
            /// <param name="value">value to OR with all states of this bitmap</param>      
            /// <returns>Number of ON bits in bitmap</returns>
            internal long OrValue(TriState.Value value) {
                long count=0;
                // The two-bit value is repeated into all four slots, so one table lookup combines
                // a whole byte.
                byte pattern = (byte)((byte) value | ((byte) value <<2) | ((byte) value <<4) | ((byte) value <<6));
                if (inverted) {
                    for (int index = 0, max = bits.Length; index < max; index++) {
                        byte state = complementTable [bits[index]];      //complimenet all states
                        byte result = orTable [state,pattern];
                        bits[index] = result;
                        count += onCountTable [result];        // count ON bits
                    }
                }
                else {
                    for (int index = 0, max = bits.Length; index < max; index++) {
                        byte state = bits[index];
                        byte result = orTable [state,pattern];
                        bits [index] = result;
                        count += onCountTable [result];        // count ON bits
                    }
                }
                // The stored bytes now hold the resolved result, so no inversion remains pending.
                inverted = false;
                return count;
            }



            /// <summary>
            /// Logical AND of given value to each state in the x-bit percision bitmap
            /// </summary>
            /// <param name="value">value to AND with all states of this bitmap</param>      
            /// <returns>Number of ON bits in bitmap</returns>
            internal long AndValue(TriState.Value value) {
                long count=0;
                // Same four-slot spreading of the value as in OrValue.
                byte pattern = (byte)((byte) value | ((byte) value <<2) | ((byte) value <<4) | ((byte) value <<6));
                if (inverted) {
                    for (int index = 0, max = bits.Length; index < max; index++) {
                        byte state = complementTable [bits[index]];      //complimenet all states
                        byte result = andTable [state,pattern];
                        bits[index] = result;
                        count += onCountTable [result];        // count ON bits
                    }
                }
                else {
                    for (int index = 0, max = bits.Length; index < max; index++) {
                        byte state = bits[index];
                        byte result = andTable [state,pattern];
                        bits [index] = result;
                        count += onCountTable [result];        // count ON bits
                    }
                }
                inverted = false;
                return count;
            }

            /// <summary>
            /// Flush cache of bitmap by complimenting every state if inverted
            /// </summary>
            internal void Flush() {
                // When no inversion is pending there is nothing to write.
                if (! (inverted)) return;
                for (int index=0,max = bits.Length; index < max; index++) {
                    bits[index] = complementTable [bits[index]];
                }
                inverted = false;
            }

            /// <summary>
            /// Create a copy of a bitmap
            /// </summary>
            /// <returns>Copy of this bitmap</returns>
            internal  StateBitmap Clone() {
                return new StateBitmap(this);
            }
        
        

            /// <summary>
            /// All fields that will never change after first initialization
            /// are done so in this section
            /// </summary>
            static StateBitmap () {
                // The tables are built once per process and shared by every bitmap. They are
                // read-only after this point.
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                andTable         = LookupTables.BuildAndTable ();
                orTable          = LookupTables.BuildOrTable ();
                complementTable  = LookupTables.BuildComplementTable ();
                onCountTable     = LookupTables.BuildOnCountTable ();
            }

            /// <summary>
            /// Encapsulation class for the generation of all required data
            /// </summary>
            private class LookupTables {

                // 2-bit filled with each possible states
                private static TriState.Value[] states;

                /// <summary>
                /// Generate and fill a byte array with all byte values built from the possible states.
                /// </summary>
                /// <returns></returns>
                private static byte[] AllBytes() {

                    // There are states.Length to the fourth power byte patterns. With the three
                    // states listed below, that is 81 bytes.
                    byte[] result = new byte [states.Length *
                                              states.Length * 
                                              states.Length * 
                                              states.Length];
                    int position = 0;
                    for (int first = 0; first < states.Length; first++)
                        for (int second = 0; second < states.Length; second++)
                            for (int third = 0; third < states.Length; third++)
                                for (int fourth = 0; fourth < states.Length; fourth++) {
                                    // The first state goes in the low bits, matching the slot
                                    // order used by IsOn and SetState.
                                    result [position++] = (byte) ((byte) states[first] |
                                                             ((byte) states[second] << 2) |
				                                             ((byte) states[third] << 4) |
				                                             ((byte) states[fourth] << 6));
                                }

                    return result;
                }


                private static void Split(byte packed, out TriState.Value first, out TriState.Value second, out TriState.Value third, out TriState.Value fourth) {
                    // This is the inverse of the packing in AllBytes: the low two bits hold the
                    // first slot.
                    first = (TriState.Value)(byte)(packed & 3);
                    second = (TriState.Value)(byte)((byte)(packed >> 2) & 3);
                    third = (TriState.Value)(byte)((byte)(packed >> 4) & 3);
                    fourth = (TriState.Value)(byte)((byte)(packed >> 6) & 3);
                }

                private static byte ComplementByte(byte packed) {
                    TriState.Value first, second, third, fourth;
                    Split(packed, out first, out second, out third, out fourth);
                    return (byte) (
                              (byte) TriState.AEGBECKEKHHEJADIEFINEJMGBMFNCHAHACKN(first) |
                             ((byte) TriState.AEGBECKEKHHEJADIEFINEJMGBMFNCHAHACKN(second) << 2) |
                             ((byte) TriState.AEGBECKEKHHEJADIEFINEJMGBMFNCHAHACKN(third) << 4) |
                             ((byte) TriState.AEGBECKEKHHEJADIEFINEJMGBMFNCHAHACKN(fourth) << 6));
                }

                private static byte AndBytes(byte left, byte right) {
                    TriState.Value left1, left2, left3, left4;
                    Split(left, out left1, out left2, out left3, out left4);
                    TriState.Value right1, right2, right3, right4;
                    Split(right, out right1, out right2, out right3, out right4);
                    return (byte) (
                              (byte) TriState.ONAOOJBIEODOLBDPPNKKJKPKMIPOMBLNMGBN(left1, right1) |
                             ((byte) TriState.ONAOOJBIEODOLBDPPNKKJKPKMIPOMBLNMGBN(left2, right2) << 2) |
                             ((byte) TriState.ONAOOJBIEODOLBDPPNKKJKPKMIPOMBLNMGBN(left3, right3) << 4) |
                             ((byte) TriState.ONAOOJBIEODOLBDPPNKKJKPKMIPOMBLNMGBN(left4, right4) << 6));
                }

                private static byte OrBytes(byte left, byte right) {
                    TriState.Value left1, left2, left3, left4;
                    Split(left, out left1, out left2, out left3, out left4);
                    TriState.Value right1, right2, right3, right4;
                    Split(right, out right1, out right2, out right3, out right4);
                    return (byte) (
                              (byte) TriState.BOJFICPADMAKBKJOBCMKHOOOEICJJEPMIJFA(left1, right1) |
                             ((byte) TriState.BOJFICPADMAKBKJOBCMKHOOOEICJJEPMIJFA(left2, right2) << 2) |
                             ((byte) TriState.BOJFICPADMAKBKJOBCMKHOOOEICJJEPMIJFA(left3, right3) << 4) |
                             ((byte) TriState.BOJFICPADMAKBKJOBCMKHOOOEICJJEPMIJFA(left4, right4) << 6));
                }

                private static byte CountOn(byte packed) {
                    byte count = 0;
                    // A slot counts as ON only when both of its bits are set, which is the same
                    // test IsOn uses.
                    for (byte mask = 3, slot = 0; slot < 4; slot++) {
                        if ((byte) (packed & mask) == mask) count++;
                        packed = (byte) (packed >> 2);
                    }
                    return count;
                }

                /// <summary>
                /// Build a byte array of 256 storing the complement of every set
                /// </summary>
                /// <returns>A 256 array containing complement results</returns>
                internal static byte [] BuildComplementTable() {
                    // Only the entries for bytes built from valid states are filled. Every other
                    // index stays 0.
                    byte[] result = new byte [256];
                    foreach (byte packed in AllBytes())
                        result[packed] = ComplementByte (packed);
                    return result;
                }

                /// <summary>
                /// Build a byte array of (256 * 256) storing all results of and'ing a set
                /// with another set
                /// </summary>
                /// <returns>A 256 * 256 array containing and'ing results</returns>
                internal static byte[,] BuildAndTable() {

                    // Only the 81 by 81 valid combinations are computed. Lookups on any other byte
                    // pair return 0.
                    byte[,] result = new byte [256, 256];
                    byte[] toLookup = AllBytes ();
                    for (int first = 0; first < toLookup.Length; first++)
                        for (int second = 0; second < toLookup.Length; second++) {
                            byte left = toLookup[first];
                            byte right = toLookup[second];
                            result[left,right] = AndBytes(left, right);
                        }
                    return result;
                }

                /// <summary>
                /// Build a byte array of (256 * 256) storing all results of or'ing a set
                /// with another set
                /// </summary>
                /// <returns>A 256 * 256 array containing or'ing results</returns>
                internal static byte[,] BuildOrTable() {
                    // Filled the same way as the AND table, using the per-slot OR.
                    byte[,] result = new byte [256, 256];
                    byte[] toLookup = AllBytes ();
                    for (int first = 0; first < toLookup.Length; first++)
                        for (int second = 0; second < toLookup.Length; second++) {
                            byte left = toLookup[first];
                            byte right = toLookup[second];
                            result[left,right] = OrBytes(left, right);
                        }
                    return result;
                }

                /// <summary>
                /// Build a byte array of 256 storing the number of ON states in every set
                /// </summary>
                /// <returns>A 256 array containing ON counts</returns>
                internal static byte[] BuildOnCountTable() {
                    // The ON count per byte lets the combine loops total the matches without a
                    // separate pass.
                    byte[] result = new byte [256];
                    foreach (byte packed in AllBytes())
                        result[packed] = CountOn (packed);
                    return result;
                }

                public LookupTables() {
                    LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                }

                static LookupTables() {
                    LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                    // These three states are the only slot values the tables cover. Adding a state
                    // changes the AllBytes size and every table.
                    states = new TriState.Value[] {TriState.Value.Null, TriState.Value.True, TriState.Value.False};
                }
            }
        }
    }
}
