using System;
using System.Diagnostics;
using VistaDB;

namespace VistaDB.Provider
{
	/// <summary>
	/// Summary description for PI.
	/// </summary>
	internal class PI : GenericFunction
	{
		public PI(VistaDB.Provider.SQLSourceSelector source)
		  : base(source, 0, true)
		{
			Debug.Assert(true);

			m_OutputType = VistaDBType.Float;
		}

		protected override object InternalEvaluate()
		{
			return Math.PI;
		}

		/// <summary>
		/// Reports a change on every check even though the value is constant.
		/// </summary>
		protected override bool InternalGetIsChanged()
		{
			return true;
		}
	}
}
