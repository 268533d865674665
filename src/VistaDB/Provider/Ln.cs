/*
 * Implements LN: its single argument is taken as Float and passed to Math.Log. An input of 0
 * yields negative infinity, and a negative input yields NaN, not an error.
 */
using System;
using System.Diagnostics;
using VistaDB;
using VistaDB.Diagnostic;
using VistaDB.Engine.SQL;

namespace VistaDB.Provider
{
	/// <summary>
	/// Summary description for Ln.
	/// </summary>
	internal class Ln : PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE
	{
		public Ln(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser source)
		  : base(source, 1, true)
		{
			Debug.Assert(true);

			resultDataType = VistaDBType.Float;
			argumentTypes[0] = VistaDBType.Float;
		}

		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
		{
			return Math.Log((double)argumentValues[0].Value);
		}
	}
}
