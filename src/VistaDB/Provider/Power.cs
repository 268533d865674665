/*
 * Implements POWER with two Float arguments through Math.Pow. For example, 2 and 10 give 1024,
 * while a negative base with a non-integer exponent gives NaN.
 */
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
		public Power(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser source)
		  : base(source, 2, true)
		{
			Debug.Assert(true);

			resultDataType = VistaDBType.Float;
			argumentTypes[0] = VistaDBType.Float;
			argumentTypes[1] = VistaDBType.Float;
		}

		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
		{
			return Math.Pow((double)argumentValues[0].Value, (double)argumentValues[1].Value);
		}
	}
}
