using System.Collections.Generic;

namespace NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP
{
    internal abstract partial class IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI
    {
        /// <summary>
        /// The key expression in its stored form: the column parts separated by ';', each part
        /// trimmed, with no empty part. "A;DESC(B);" becomes "A;DESC(B)", and an expression
        /// with no column left becomes the empty string.
        /// </summary>
        internal static string IBHPLFOGOMMNEBLKJLKFLNFFLNEPKHDIMIAP(string expression)
        {
            List<string> parts = new List<string>();
            foreach (string part in expression.Split(';'))
            {
                string trimmed = part.Trim();
                if (trimmed.Length > 0)
                {
                    parts.Add(trimmed);
                }
            }
            return string.Join(";", parts.ToArray());
        }

        /// <summary>
        /// Whether this is a full text index; a rowset that is no such index says false.
        /// </summary>
        internal virtual bool NCONENLIMBENEDDEOOGIEKGBNNHNKACKDHDA()
        {
            return false;
        }

        /// <summary>
        /// The key the cursor stands on in the tree. Callers that keep it take a copy.
        /// </summary>
        internal HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row GCNIGNAFCGFBLCECPHFKFOECBMJJGAONLAOM()
        {
            return tree.PLCHDOGKMAAOJFFEAJEFOLHFFGMFDHOOKKNP();
        }

        /// <summary>
        /// The cursor position, as a copy of the key it stands on (row id included). Setting it
        /// puts the cursor back on that key, or on the first key after it when the key has gone,
        /// and reads the row there.
        /// </summary>
        internal HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Row Context
        {
            get
            {
                return tree.PLCHDOGKMAAOJFFEAJEFOLHFFGMFDHOOKKNP().GHBNDBFHJLKKMPEFEHBHNOKMBKHLJMFJIJBJ();
            }
            set
            {
                SeekNotBefore(value);
                AGAEBPIEHLGGCDEGMHAOEICGBGCAJOGEEJMA();
            }
        }
    }
}
