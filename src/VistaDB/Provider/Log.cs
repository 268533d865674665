/*
 * Implements LOG as a base-10 logarithm of one Float argument through Math.Log10. For example,
 * 1000 gives 3, 0 gives negative infinity, and a negative input gives NaN.
 */
using System;
using System.Diagnostics;
using VistaDB;
using VistaDB.Diagnostic;
using VistaDB.Engine.SQL;

namespace VistaDB.Provider
{
	/// <summary>
	/// Summary description for Log.
	/// </summary>
	internal class Log : PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE
	{
		public Log(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser source)
		  : base(source, 1, true)
		{
			Debug.Assert(true);

			resultDataType = VistaDBType.Float;
			argumentTypes[0] = VistaDBType.Float;
		}

		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
		{
			return Math.Log10((double)argumentValues[0].Value);
		}
	}
}
