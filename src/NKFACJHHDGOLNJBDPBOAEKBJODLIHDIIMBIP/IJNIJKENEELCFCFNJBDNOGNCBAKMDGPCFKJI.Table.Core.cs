namespace NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP
{
    internal abstract partial class IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI
    {
        private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row keptPosition;
        private bool positionKept;

        internal override void EJKECFEEOIGENNLGCMBLGMKKOEMNKGJJEHPB()
        {
            keptPosition = NEIHBOBPHENDFINACCLEPDJINOLGHHNPJIKK() ? null : tree.PLCHDOGKMAAOJFFEAJEFOLHFFGMFDHOOKKNP().GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
            positionKept = true;
        }

        /// <summary>
        /// A cursor kept past the end goes past the last key again.
        /// </summary>
        internal override void CKMAHDKHDPCOKGJIHEKMAHGKLOPMFMJHBCKF()
        {
            if (!positionKept)
            {
                return;
            }
            positionKept = false;
            if (keptPosition == null)
            {
                MDKOGJINEHIMGGHNJOHONFMNNHICPINOODEO();
                tree.MEPEIKIPBMOCMHCGMHEHBBIBCMDOOMBFHKFP();
            }
            else
            {
                SeekNotBefore(keptPosition);
                keptPosition = null;
            }
            AGAEBPIEHLGGCDEGMHAOEICGBGCAJOGEEJMA();
        }

        internal override HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row NDNHGGPDLGHAAJHKNGGCIHPADLGMOJDEEGLM(string expression, bool low)
        {
            HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row key = keyPattern.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
            if (low)
            {
                key.InitTop();
            }
            else
            {
                key.InitBottom();
            }
            if (expression == null)
            {
                return key;
            }
            IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI owner = this;
            while (owner.ParentRowset != null)
            {
                owner = owner.ParentRowset;
            }
            VistaDB.Glacier parser = ((HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.DataStorage)owner).NewParser();
            string[] parts = expression.Split(';');
            for (int i = 0; i < parts.Length && i < key.Count; i++)
            {
                if (parts[i].Trim().Length == 0)
                {
                    continue;
                }
                GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI part = parser.Parse(parts[i], this, false);
                part.Evaluate(currentRow);
                Conversion.Convert(part.GetResult(), key[i]);
            }
            return key;
        }

        /// <summary>
        /// The value of the row's column at rowIndex as a value of the type asked for: the
        /// column itself when the types agree, else a converted copy.
        /// </summary>
        internal VistaDB.Engine.Internal.IVistaDBValue PHFBJOBMECJMIFDLJBJADNJNOMLOGDMGGABO(int rowIndex, VistaDB.VistaDBType type, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row row)
        {
            HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column column = row[rowIndex];
            if (column.Type == type)
            {
                return column;
            }
            HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row.Column value = CreateEmptyColumn(type);
            Conversion.Convert(column, value);
            return value;
        }

        /// <summary>
        /// A map of the rows whose keys lie from low to high: each key marks the row it points
        /// at. With excludeNulls a key whose first column is null marks nothing. The scope and
        /// the cursor are as they were afterwards.
        /// </summary>
        internal LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.HFBDMNLNDOPOOOAGGDBCDKEMLKDCIGNDOOLF EFFMNDFDGDCBAHMPCHELFMCHAPIENCCJOIJM(HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row low, HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row high, bool excludeNulls)
        {
            IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI owner = this;
            while (owner.ParentRowset != null)
            {
                owner = owner.ParentRowset;
            }
            uint maxRow = ((HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.DataStorage)owner).MPOINFFFPCHBJEMOLEMBLNCCAKBNGJPJIMFD().NKOAAICCEPOIMHBLMCGOBGBIBFDEPPFONDBC();
            HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.NOCKKHJPCAKFMMAHONPIJDJLAHPFBHNFLMOM map = new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.NOCKKHJPCAKFMMAHONPIJDJLAHPFBHNFLMOM(maxRow);
            HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row savedLow = scopeLow;
            HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row savedHigh = scopeHigh;
            EJKECFEEOIGENNLGCMBLGMKKOEMNKGJJEHPB();
            try
            {
                scopeLow = low;
                scopeHigh = high;
                for (LLAFNPOHBOOCCOCEKOKJAAFPLNAEMEBKEAPN(); !NEIHBOBPHENDFINACCLEPDJINOLGHHNPJIKK(); tree.MEPEIKIPBMOCMHCGMHEHBBIBCMDOOMBFHKFP())
                {
                    HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row key = tree.PLCHDOGKMAAOJFFEAJEFOLHFFGMFDHOOKKNP();
                    if (excludeNulls && key.Count > 0 && key[0].IsNull)
                    {
                        continue;
                    }
                    map.JLADIDKGHBOLNMCCDCPNEBBPCCBKJHOBMEKF(key, true);
                }
            }
            finally
            {
                scopeLow = savedLow;
                scopeHigh = savedHigh;
                CKMAHDKHDPCOKGJIHEKMAHGKLOPMFMJHBCKF();
            }
            return map;
        }

        /// <summary>
        /// Lets go of what the rowset keeps for a full text search; a rowset that is no full
        /// text index keeps nothing.
        /// </summary>
        internal virtual void MHDFPALCFANOMAAOLOAJOPIDMHJONJKLJPNE()
        {
        }

        /// <summary>
        /// Readies a full text search over the rowset; a rowset that is no full text index has
        /// nothing to ready.
        /// </summary>
        internal virtual void ALAPAGLFKEFNBFMDNHDIEGHHJPKCJDAJANFG()
        {
        }

        /// <summary>
        /// Drops the row maps the rowset keeps; this rowset keeps none, the maps it builds go to
        /// the caller.
        /// </summary>
        internal virtual void MBPADEJLNJPLCALPCDNLMBMKDKCHJBEBHAAC()
        {
        }
    }
}
