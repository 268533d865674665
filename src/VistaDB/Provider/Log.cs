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
	internal class Log : GenericFunction
	{
		public Log(VistaDB.Provider.SQLSourceSelector source)
		  : base(source, 1, true)
		{
			Debug.Assert(true);

			m_OutputType = VistaDBType.Float;
			m_ArgType[0] = VistaDBType.Float;
		}

		/// <summary>
		/// Base-10 logarithm: 1000 gives 3, zero gives negative infinity and negatives give NaN.
		/// </summary>
		protected override object InternalEvaluate()
		{
			return Math.Log10((double)_args[0].Value);
		}
	}
}
