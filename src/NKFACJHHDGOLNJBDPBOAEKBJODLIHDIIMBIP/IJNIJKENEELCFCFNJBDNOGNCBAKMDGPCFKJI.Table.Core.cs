namespace NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP
{
    internal abstract partial class IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI
    {
        private HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.PJPCOPKAPNOECNAEDMHMDFOHDHIDDFHEDGOJ keptPosition;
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

        internal override HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.PJPCOPKAPNOECNAEDMHMDFOHDHIDDFHEDGOJ NDNHGGPDLGHAAJHKNGGCIHPADLGMOJDEEGLM(string expression, bool low)
        {
            HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.PJPCOPKAPNOECNAEDMHMDFOHDHIDDFHEDGOJ key = keyPattern.GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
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
            VistaDB.Glacier parser = ((HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.MEKCBOJJBLBKIHPBONCOIGMBNJEOOLPEBOKD)owner).NewParser();
            string[] parts = expression.Split(';');
            for (int i = 0; i < parts.Length && i < key.Count; i++)
            {
                if (parts[i].Trim().Length == 0)
                {
                    continue;
                }
                GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI part = parser.Parse(parts[i], this, true);
                part.Evaluate(currentRow);
                Conversion.Convert(part.GetResult(), key[i]);
            }
            return key;
        }
    }
}
