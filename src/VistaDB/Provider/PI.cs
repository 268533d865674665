/*
 * Implements PI as a function with zero arguments that returns Math.PI as a Float.
 */
using System;
using System.Diagnostics;
using VistaDB;

namespace VistaDB.Provider
{
	/// <summary>
	/// Summary description for PI.
	/// </summary>
	internal class PI : PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH.GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE
	{
		public PI(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser source)
		  : base(source, 0, true)
		{
			Debug.Assert(true);

			resultDataType = VistaDBType.Float;
		}

		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
		{
			return Math.PI;
		}

		/// <summary>
		/// Returns true on every call, whatever the base class would report.
		/// </summary>
		protected override bool InternalGetIsChanged()
		{
			return true;
		}
	}
}
