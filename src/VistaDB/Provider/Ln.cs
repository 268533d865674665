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
	internal class Ln : GenericFunction
	{
		public Ln(VistaDB.Provider.SQLSourceSelector source)
		  : base(source, 1, true)
		{
			Debug.Assert(true);

			m_OutputType = VistaDBType.Float;
			m_ArgType[0] = VistaDBType.Float;
		}

		/// <summary>
		/// Math.Log gives NaN for negative input and negative infinity for zero, not an error.
		/// </summary>
		protected override object InternalEvaluate()
		{
			return Math.Log((double)_args[0].Value);
		}
	}
}
