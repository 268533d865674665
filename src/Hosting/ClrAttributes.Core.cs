using System;
using System.Collections.Generic;
using System.Reflection;

namespace VistaDB
{
	/// <summary>
	/// Marks a public static method as a CLR procedure for the engine. FillRow names, by its
	/// namespace-qualified "Type.Method" name, the method that fills each row of the procedure's
	/// result.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
	public sealed class VistaDBClrProcedureAttribute : Attribute
	{
		public string FillRow { get; set; }
	}
}

namespace VistaDB.Compatibility.SqlServer
{
	/// <summary>
	/// The SQL Server form of the function attribute: FillRowMethodName names a method of the
	/// same type that fills each row of the function's result.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
	public sealed class SqlFunctionAttribute : Attribute
	{
		public string FillRowMethodName { get; set; }
	}
}

namespace VistaDB.Engine.Functions
{
	/// <summary>
	/// The engine's own CLR procedures: every public static method declared on this class.
	/// </summary>
	internal static class SystemFunctions
	{
		/// <summary>
		/// Adds each system procedure to the hosting table under its method name and lists that
		/// name in names.
		/// </summary>
		internal static void RegisterIntoHosting(Hosting.ClrHosting hosting, List<string> names)
		{
			Type type = typeof(SystemFunctions);
			foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly))
			{
				hosting.AddMethod(method.Name, new Hosting.ClrHosting.ClrMethod(string.Concat(type.FullName, ".", method.Name), type.Assembly, method, null));
				names.Add(method.Name);
			}
		}
	}
}
