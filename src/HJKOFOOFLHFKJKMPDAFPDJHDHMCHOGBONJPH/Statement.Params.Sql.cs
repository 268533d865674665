using System;
using System.Collections.Generic;

namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	internal abstract partial class Statement
	{
		/// <summary>
		/// Binds a parameter object (without '@' in the name) into the nearest scope, replacing a
		/// parameter of that name there: the statement then reads and writes the given object, as
		/// a procedure does with the caller's variable passed for an OUTPUT argument.
		/// </summary>
		public void DoSetParam(string name, VistaDB.Engine.Internal.IParameter parameter)
		{
			if (OuterScope != null && !OwnsScope)
			{
				OuterScope.DoSetParam(name, parameter);
				return;
			}
			if (parameters == null)
			{
				parameters = new Dictionary<string, VistaDB.Engine.Internal.IParameter>(StringComparer.OrdinalIgnoreCase);
			}
			parameters[name] = parameter;
		}
	}
}
