using System;
using System.Diagnostics;
using VistaDB;

namespace VistaDB.Provider
{
	/// <summary>
	/// Summary description for Power.
	/// </summary>
	internal class Power : PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE
	{
		public Power(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.KFHCOOBIFEGNHAGBLACJPCCFIEDBOLHIPGIH source)
		  : base(source, 2, true)
		{
			Debug.Assert(true);

			IKJGLNAENFLACBCHKEJBMBJBFEFAOCJOBODP = VistaDBType.Float;
			HGNDBDEBKNPOJINPOIFFFEMNNGKFNNBGPBJO[0] = VistaDBType.Float;
			HGNDBDEBKNPOJINPOIFFFEMNNGKFNNBGPBJO[1] = VistaDBType.Float;
		}

		/// <summary>
		/// Math.Pow turns 2 and 10 into 1024; a negative base with a fractional exponent gives NaN.
		/// </summary>
		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
		{
			return Math.Pow((double)COHDDADDLGKJIEGPLNDGCAECBDLEMEDLDFJB[0].Value, (double)COHDDADDLGKJIEGPLNDGCAECBDLEMEDLDFJB[1].Value);
		}
	}
}
