using System;
using System.Diagnostics;
using VistaDB;

namespace VistaDB.Provider
{
	/// <summary>
	/// Summary description for Radians.
	/// </summary>
	internal class Radians : GenericFunction
	{
		public Radians(VistaDB.Provider.SQLSourceSelector source)
		  : base(source, 1, true)
		{
			Debug.Assert(true);

			m_OutputType = VistaDBType.Float;
			m_ArgType[0] = VistaDBType.Float;
		}

		protected override object InternalEvaluate()
		{
			// Degrees times pi over 180, so 180 gives about 3.14159 and 90 about 1.5708.
			return (double)(((double)_args[0].Value) * Math.PI/(double)180);
		}
	}
}
