/*
 * Keeps a name-keyed registry of static methods from .NET assemblies so the database engine can
 * call them as stored procedures, functions or triggers. The constructor registers the built-in
 * system functions first, and their names are kept so GetSystemProcedures can list them later.
 * User assemblies go through ReadAssemblyFile, then LoadAssembly, then CreateMethod, which
 * resolves a method and any fill-row companion into a ClrMethod that AddMethod stores.
 * ListProcedures and ListTriggers scan an assembly for candidate methods without registering
 * anything. All name matching is case-insensitive.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI;
using VistaDB;

namespace Hosting
{
    /// <summary>
    /// Contains, Add, Remove and the string indexer used below come from the base class and are
    /// keyed by the registered name.
    /// </summary>
    [DefaultMember("Item")]
	internal class ClrHosting : HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.BKABNKBECONICABJJFNGIPDDFOIMJMJPPBBO
	{
		/// <summary>
		/// Names registered by the system functions at construction; GetSystemProcedures looks each
		/// one up again in this registry.
		/// </summary>
		private List<string> systemProcedureNames;
		
		internal ClrHosting()
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			RegisterSystemProcedures();
		}

		internal ClrHosting.ClrMethod Find(string name)
		{
			// Returns null instead of throwing when the name is not registered.
			return (ClrHosting.ClrMethod)(Contains(name) ? this[name] : null);
		}

		internal void AddMethod(string name, ClrHosting.ClrMethod method)
		{
			Add(name, method);
		}

		internal bool ContainsMethod(string name)
		{
			return Contains(name);
		}

		/// <summary>
		/// Scans every registered method, so the cost grows with the registry size; the match is
		/// against the assembly's full display name, ignoring case.
		/// </summary>
		internal bool ContainsAssembly(string assemblyName)
		{
			foreach (ClrHosting.ClrMethod method in this)
			{
				if (NamesEqual(assemblyName, method.GetAssembly().FullName))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Reads the whole file into one buffer sized from the stream length.
		/// </summary>
		internal static byte[] ReadAssemblyFile(string fileName)
		{
			byte[] result;
			using (FileStream stream = File.OpenRead(fileName))
			{
				byte[] buffer = new byte[stream.Length];
				stream.Read(buffer, 0, (int)stream.Length);
				result = buffer;
			}
			return result;
		}

		internal void RemoveMethod(string name)
		{
			Remove(name);
		}

		internal static Assembly LoadAssembly(byte[] data, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LDDLHFCKEFDBCPCAPDFHCMGMFIHBOMEHOCAM database)
		{
			return Assembly.Load(data);
		}

		/// <summary>
		/// Resolves fullName as "Namespace.Type.Method", for example "Lib.MathUtil.Add". It throws
		/// error 380 if no public static method matches. A fill-row method is then taken from the
		/// VistaDB attribute, searched by full name across all types. After that it is taken from
		/// the SqlServer-compatible attribute, searched by simple public name on the declaring
		/// type. If both attributes name one, the second lookup overrides the first. An attribute
		/// whose name resolves to nothing throws error 384.
		/// </summary>
		internal static ClrHosting.ClrMethod CreateMethod(string fullName, Assembly assembly)
		{
			MethodInfo fillRowMethod = null;
			Type[] types = assembly.GetTypes();
			MethodInfo method = ClrHosting.FindMethod(fullName, types);
			if (method == null)
			{
				throw new VistaDB.Diagnostic.VistaDBException(380, fullName);
			}
			object[] attributes = method.GetCustomAttributes(typeof(VistaDBClrProcedureAttribute), false);
			for (int j = 0; j < attributes.Length; j++)
			{
				string fillRow = ((VistaDBClrProcedureAttribute)attributes[j]).FillRow;
				// Attributes with no FillRow are skipped; only the first one that names a method
				// is used.
				if (fillRow != null)
				{
					fillRowMethod = ClrHosting.FindMethod(fillRow, types);
					if (fillRowMethod != null)
					{
						break;
					}
					throw new VistaDB.Diagnostic.VistaDBException(384, fillRow);
				}
			}
			attributes = method.GetCustomAttributes(typeof(VistaDB.Compatibility.SqlServer.SqlFunctionAttribute), false);
			for (int k = 0; k < attributes.Length; k++)
			{
				string fillRowMethodName = ((VistaDB.Compatibility.SqlServer.SqlFunctionAttribute)attributes[k]).FillRowMethodName;
				// Unlike the loop above, an empty name is treated the same as null here.
				if (!string.IsNullOrEmpty(fillRowMethodName))
				{
					Type declaringType = method.DeclaringType;
					fillRowMethod = declaringType.GetMethod(fillRowMethodName);
					if (fillRowMethod != null)
					{
						break;
					}
					throw new VistaDB.Diagnostic.VistaDBException(384, fillRowMethodName);
				}
			}
			return new ClrHosting.ClrMethod(fullName, assembly, method, fillRowMethod);
		}

		/// <summary>
		/// Returns the first public static method, in type order, whose "Type.FullName.Method"
		/// equals fullName ignoring case; among overloads with the same name, the first one
		/// GetMethods returns wins.
		/// </summary>
		private static MethodInfo FindMethod(string fullName, Type[] types)
		{
			Type[] typeArray = types;
			for (int j = 0; j < typeArray.Length; j++)
			{
				Type type = typeArray[j];
				if (type.IsPublic)
				{
					MethodInfo[] methods = type.GetMethods();
					for (int k = 0; k < methods.Length; k++)
					{
						MethodInfo method = methods[k];
						if (method.IsStatic && type.IsPublic && method.MemberType == MemberTypes.Method && ClrHosting.NamesEqual(string.Concat(type.FullName, ".", method.Name), fullName))
						{
							return method;
						}
					}
				}
			}
			return null;
		}

		internal static bool NamesEqual(string first, string second)
		{
			// Case-insensitive ordinal-style comparison under the invariant culture, so results do
			// not depend on the current thread culture.
			return string.Compare(first, second, true, CultureInfo.InvariantCulture) == 0;
		}

		/// <summary>
		/// Offers every public static method of the assembly as an unassigned procedure. It is
		/// built in two passes because a fill-row method can appear before the method that names
		/// it.
		/// </summary>
		internal static HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Database.ClrProcedureCollection ListProcedures(string assemblyName, Assembly assembly)
		{
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Database.ClrProcedureCollection result = new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Database.ClrProcedureCollection();
			Type[] types = assembly.GetTypes();
			int number = 1;
			Type[] typeArray = types;
			for (int j = 0; j < typeArray.Length; j++)
			{
				Type type = typeArray[j];
				if (type.IsPublic)
				{
					MethodInfo[] methods = type.GetMethods();
					for (int k = 0; k < methods.Length; k++)
					{
						MethodInfo method = methods[k];
						if (method.IsStatic && type.IsPublic && method.MemberType == MemberTypes.Method)
						{
							string fullName = string.Concat(type.FullName, ".", method.Name);
							// Placeholder names count up from 1 in scan order. The assembly name
							// is stored as UTF-16 bytes, and the final false marks the entry as
							// non-system.
							result.AddProcedure(string.Concat("Not assigned #", number.ToString()), HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Database.ClrProcedureCollection.ClrProcedureInformation.CombineHostedName(fullName, method.ToString()), null, Encoding.Unicode.GetBytes(assemblyName), false);
							number++;
						}
					}
				}
			}
			// Second pass drops helpers named by VistaDBClrProcedureAttribute.FillRow. The
			// placeholder numbers are not renumbered, so gaps such as #1, #3 can remain.
			// SqlFunctionAttribute fill-row names are not dropped here.
			Type[] typeArray1 = types;
			for (int l = 0; l < typeArray1.Length; l++)
			{
				Type type = typeArray1[l];
				if (type.IsPublic)
				{
					MethodInfo[] methods = type.GetMethods();
					for (int m = 0; m < methods.Length; m++)
					{
						MethodInfo method = methods[m];
						if (method.IsStatic && type.IsPublic && method.MemberType == MemberTypes.Method)
						{
							object[] attributes = method.GetCustomAttributes(typeof(VistaDBClrProcedureAttribute), false);
							for (int n = 0; n < attributes.Length; n++)
							{
								string fillRow = ((VistaDBClrProcedureAttribute)attributes[n]).FillRow;
								if (fillRow != null)
								{
									result.RemoveByHostedName(fillRow);
								}
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Same two-pass scan as ListProcedures, but only parameterless public static methods
		/// qualify as trigger candidates.
		/// </summary>
		internal static HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Database.EFLANGJGDABNGJLEPNAIIHPHKPJOHGGNEOAG ListTriggers(string assemblyName, Assembly assembly)
		{
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Database.EFLANGJGDABNGJLEPNAIIHPHKPJOHGGNEOAG result = new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Database.EFLANGJGDABNGJLEPNAIIHPHKPJOHGGNEOAG();
			Type[] types = assembly.GetTypes();
			int number = 1;
			Type[] typeArray = types;
			for (int j = 0; j < typeArray.Length; j++)
			{
				Type type = typeArray[j];
				if (type.IsPublic)
				{
					MethodInfo[] methods = type.GetMethods();
					for (int k = 0; k < methods.Length; k++)
					{
						MethodInfo method = methods[k];
						if (method.IsStatic && type.IsPublic && method.MemberType == MemberTypes.Method && method.GetParameters().Length <= 0)
						{
							string fullName = string.Concat(type.FullName, ".", method.Name);
							// Each candidate gets a counted placeholder name, the combined hosted
							// name and the UTF-16 assembly name, with false and two zero values as
							// the remaining arguments.
							result.AddTrigger(string.Concat("Not assigned #", number.ToString()), HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Database.ClrProcedureCollection.ClrProcedureInformation.CombineHostedName(fullName, method.ToString()), (string)null, Encoding.Unicode.GetBytes(assemblyName), false, 0uL, 0L);
							number++;
						}
					}
				}
			}
			Type[] typeArray1 = types;
			for (int l = 0; l < typeArray1.Length; l++)
			{
				Type type = typeArray1[l];
				if (type.IsPublic)
				{
					MethodInfo[] methods = type.GetMethods();
					for (int m = 0; m < methods.Length; m++)
					{
						MethodInfo method = methods[m];
						if (method.IsStatic && type.IsPublic && method.MemberType == MemberTypes.Method)
						{
							object[] attributes = method.GetCustomAttributes(typeof(VistaDBClrProcedureAttribute), false);
							for (int n = 0; n < attributes.Length; n++)
							{
								string fillRow = ((VistaDBClrProcedureAttribute)attributes[n]).FillRow;
								if (fillRow != null)
								{
									// Each fill-row name from the attribute is passed to the
									// collection, mirroring the removal pass in ListProcedures.
									result.LPCLKBCGKHIMKIOANMHHLAHHMGDEKINDNFCG(fillRow);
								}
							}
						}
					}
				}
			}
			return result;
		}

		private void RegisterSystemProcedures()
		{
			// Created here rather than at the field, so it exists only after the constructor has
			// run this method.
			systemProcedureNames = new List<string>();
			VistaDB.Engine.Functions.SystemFunctions.RegisterIntoHosting(this, systemProcedureNames);
		}

		internal VistaDB.DDA.IVistaDBClrProcedureCollection GetSystemProcedures()
		{
			HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Database.ClrProcedureCollection result = new HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI.Database.ClrProcedureCollection();
			foreach (string name in systemProcedureNames)
			{
				ClrHosting.ClrMethod method = Find(name);
				// The hosted name is the bare method name ending in a null character, and the
				// final true marks these entries as system procedures, unlike the false used in
				// the listings above.
				result.AddProcedure(name, string.Concat(method.GetMethod().Name, '\0'), null, Encoding.Unicode.GetBytes(method.GetAssembly().FullName), true);
			}
			return result;
		}
		
		/// <summary>
		/// Holds one resolved static method with its assembly and optional fill-row method;
		/// fillRowMethod is null when neither attribute named one.
		/// </summary>
		internal class ClrMethod
		{
			private string name;

			private Assembly assembly;

			private MethodInfo method;

			private MethodInfo fillRowMethod;

			internal ClrMethod(string name, Assembly assembly, MethodInfo method, MethodInfo fillRowMethod)
			{
				LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
				this.name = name;
				this.assembly = assembly;
				this.method = method;
				this.fillRowMethod = fillRowMethod;
			}

			internal Assembly GetAssembly()
			{
				return this.assembly;
			}

			internal MethodInfo GetMethod()
			{
				return this.method;
			}

			internal MethodInfo GetFillRowMethod()
			{
				return this.fillRowMethod;
			}

			/// <summary>
			/// Checks only the argument count against the parameter count, throwing error 382 on
			/// mismatch. Types are left to reflection, and a null target is passed because the
			/// method is static.
			/// </summary>
			internal object Invoke(params object[] prms)
			{
                object obj;
				try
				{
					ParameterInfo[] parameters = this.method.GetParameters();
					if (prms.Length != parameters.Length)
					{
						throw new VistaDB.Diagnostic.VistaDBException(382, this.method.ToString());
					}
					obj = this.method.Invoke(null, prms);
				}
				catch
				{
					throw;
				}
				return obj;
			}

			internal object Invoke()
			{
				// Passes null arguments, which reflection accepts only for a parameterless method.
				return this.method.Invoke(null, null);
			}

			/// <summary>
			/// Same count check as Invoke, applied to the fill-row method; call it only when
			/// GetFillRowMethod is not null.
			/// </summary>
			internal object InvokeFillRow(params object[] prms)
			{
                object obj;
				try
				{
					ParameterInfo[] parameters = this.fillRowMethod.GetParameters();
					if (prms.Length != parameters.Length)
					{
						throw new VistaDB.Diagnostic.VistaDBException(382, this.fillRowMethod.ToString());
					}
					obj = this.fillRowMethod.Invoke(null, prms);
				}
				catch (Exception)
				{
					throw;
				}
				return obj;
			}
		}
	}
}
