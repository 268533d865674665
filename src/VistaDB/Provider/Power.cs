using System;
using System.Diagnostics;
using VistaDB;

namespace VistaDB.Provider
{
	/// <summary>
	/// Summary description for Power.
	/// </summary>
	internal class Power : GenericFunction
	{
		public Power(VistaDB.Provider.SQLSourceSelector source)
		  : base(source, 2, true)
		{
			Debug.Assert(true);

			m_OutputType = VistaDBType.Float;
			m_ArgType[0] = VistaDBType.Float;
			m_ArgType[1] = VistaDBType.Float;
		}

		/// <summary>
		/// Math.Pow turns 2 and 10 into 1024; a negative base with a fractional exponent gives NaN.
		/// </summary>
		protected override object InternalEvaluate()
		{
			return Math.Pow((double)_args[0].Value, (double)_args[1].Value);
		}
	}
}
