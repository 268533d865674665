namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    internal partial class Database
    {
        internal partial class DPHMNDFCKPPDOLGKEOFEDDDLBAFEIBIBCDCC
        {
            /// <summary>
            /// Where the database's own fields start in the header; a rebuild drops the fields
            /// from here on and lays them out again.
            /// </summary>
            private int BKLAIAPLHDEGOGAEFAGLJDIFEBDDNCPLLBIE;

            /// <summary>
            /// Where the fields end after a rebuild.
            /// </summary>
            private int PBBEILMANPHCNMNCDOBABDFOODOKFLPHHDID;

            private int MOANOIHKNBCNGKHOOILIGHBCGGNLICKOHANF;

            /// <summary>
            /// Indexes of the header records a rebuild keeps; the pairs among them are reached as
            /// index and index + 1.
            /// </summary>
            private int JGLPNAGCHBKCIPNNPOBLKAMOMIGDDKFKDDHB;
            private int HJCMDHOPAEOLHAENEPILPFAGPKJBCAOHPLKO;
            private int IDJEOCDDKHELCILFENMLLAJMOLBAGEIHFKFP;
            private int HDAGIOPAPCFAEIMEGLOMLCHCNICGLGNHCJOB;
            private int GKJMBNMELNFKNOAFCDCDBICFIFLAGNDOJPJP;
            private int LMKNIPHONNBNMJKNMGHHPBINCIEBCEHKLHKC;

            /// <summary>
            /// Set on a header that is itself a rebuilt copy.
            /// </summary>
            private bool OAFGLKKECCFDKDHHAIJJKELMNPIJDJNJIOGF;

            /// <summary>
            /// Drops the schema column fields an earlier activation added, so that activating the
            /// header again adds each column once.
            /// </summary>
            private void HPMENMICMBDFNHJPDAFNJFBOFCIHLMAMBENJ()
            {
                if (Count > firstSchemaColumnIndex)
                    RemoveRange(firstSchemaColumnIndex, Count - firstSchemaColumnIndex);
            }
        }
    }
}
