/*
 * Converts one Float argument from degrees to radians by multiplying by π/180. For example, 180
 * gives π and 90 gives π/2.
 */
using System;
using System.Diagnostics;
using VistaDB;

namespace VistaDB.Provider
{
	/// <summary>
	/// Summary description for Radians.
	/// </summary>
	internal class Radians : PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE
	{
		public Radians(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser source)
		  : base(source, 1, true)
		{
			Debug.Assert(true);

			resultDataType = VistaDBType.Float;
			argumentTypes[0] = VistaDBType.Float;
		}

		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
		{
			return (double)(((double)argumentValues[0].Value) * Math.PI/(double)180);
		}
	}
}
