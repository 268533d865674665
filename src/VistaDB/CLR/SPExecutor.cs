using System;
using System.Collections.Generic;
using System.Reflection;
using VistaDB.Diagnostic;
using VistaDB.Engine.Core;
using VistaDB.Engine.SQL;
using PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH;
using VistaDB.VistaDBTypes;
using System.Data.SqlTypes;

namespace VistaDB.CLR
{
	/// <summary>
	/// Executes a stored procedure
	/// </summary>
	internal partial class SPExecutor : GGECGENOLDGDBCBPCOAHLGIJPBDFLECHPGIE
	{
		#region Variables

		/// <summary>
		/// Name of the stored procecure.
		/// </summary>
		protected string spName;

		/// <summary>
		/// Executable method of the stored procecure.
		/// </summary>
		protected MethodInfo spMethod;

		/// <summary>
		/// SQLData reference.
		/// </summary>
		protected MethodInfo spMethodSql;

		/// <summary>
		/// Base VistaDBValue implemnting object
		/// </summary>
		private VistaDBValue[] spParamsImpl;

		/// <summary>
		/// OUTPUT parameters
		/// </summary>
		private List<OutputParam> spOutput;

		/// <summary>
		/// CLR types to SQL types dictionary
		/// </summary>
		private static readonly IDictionary<System.Type, VistaDBType>
			clrToSql;

		/// <summary>
		/// SQL types to CLR types dictionary
		/// </summary>
		private static readonly IDictionary<VistaDBType, System.Type>
			sqlToClr;
		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the SPExecutor class.
		/// </summary>
		/// <param name="iLogicalOperator">Logical operator.</param>
		/// <param name="spName">Stored procedure name.</param>
		public SPExecutor(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser iLogicalOperator, string spName)
			: base(iLogicalOperator, -1, false)
		{
			this.spName = spName;
			spMethod = null;
			spMethodSql = null;
			spParamsImpl = null;
			spOutput = null;
			// Output values are copied explicitly at the end of OnExecute instead.
			propagatesNulls = false;
		}
		#endregion

		#region Conversion Dictionaries

		/// <summary>
		/// Gets CLR types to SQL types conversion
		/// </summary>
		/// <returns></returns>
		private static IDictionary<System.Type, VistaDBType> GetCLRToSQLDictionary()
		{
			// CLR to SQL types conversion
			IDictionary<System.Type, VistaDBType> dictionary =
				new Dictionary<System.Type, VistaDBType>();

			// Add .NET types
			dictionary.Add(typeof(VistaDBString), VistaDBType.NChar);
			// Several CLR types share one SQL type, which is why sqlToClr only maps back to the
			// VistaDB wrapper classes and not to a unique CLR type.
			dictionary.Add(typeof(string), VistaDBType.NVarChar);
			dictionary.Add(typeof(SqlString), VistaDBType.NVarChar);
			dictionary.Add(typeof(VistaDBDateTime), VistaDBType.DateTime);
			dictionary.Add(typeof(DateTime), VistaDBType.DateTime);
			dictionary.Add(typeof(SqlDateTime), VistaDBType.DateTime);
			dictionary.Add(typeof(VistaDBBoolean), VistaDBType.Bit);
			dictionary.Add(typeof(bool), VistaDBType.Bit);
			dictionary.Add(typeof(SqlBoolean), VistaDBType.Bit);
			dictionary.Add(typeof(VistaDBByte), VistaDBType.TinyInt);
			dictionary.Add(typeof(byte), VistaDBType.TinyInt);
			dictionary.Add(typeof(SqlByte), VistaDBType.TinyInt);
			dictionary.Add(typeof(VistaDBInt16), VistaDBType.SmallInt);
			dictionary.Add(typeof(short), VistaDBType.SmallInt);
			dictionary.Add(typeof(SqlInt16), VistaDBType.SmallInt);
			dictionary.Add(typeof(VistaDBInt32), VistaDBType.Int);
			dictionary.Add(typeof(int), VistaDBType.Int);
			dictionary.Add(typeof(SqlInt32), VistaDBType.Int);
			dictionary.Add(typeof(VistaDBInt64), VistaDBType.BigInt);
			dictionary.Add(typeof(long), VistaDBType.BigInt);
			dictionary.Add(typeof(SqlInt64), VistaDBType.BigInt);
			dictionary.Add(typeof(VistaDBDecimal), VistaDBType.Decimal);
			dictionary.Add(typeof(decimal), VistaDBType.Decimal);
			dictionary.Add(typeof(SqlDecimal), VistaDBType.Decimal);
			dictionary.Add(typeof(VistaDBBinary), VistaDBType.VarBinary);
			dictionary.Add(typeof(byte[]), VistaDBType.VarBinary);
			dictionary.Add(typeof(SqlBytes), VistaDBType.VarBinary);
			dictionary.Add(typeof(VistaDBGuid), VistaDBType.UniqueIdentifier);
			dictionary.Add(typeof(Guid), VistaDBType.UniqueIdentifier);
			dictionary.Add(typeof(SqlGuid), VistaDBType.UniqueIdentifier);
			dictionary.Add(typeof(VistaDBDouble), VistaDBType.Float);
			dictionary.Add(typeof(double), VistaDBType.Float);
			dictionary.Add(typeof(SqlDouble), VistaDBType.Float);
			dictionary.Add(typeof(VistaDBSingle), VistaDBType.Real);
			dictionary.Add(typeof(float), VistaDBType.Real);
			dictionary.Add(typeof(SqlSingle), VistaDBType.Real);
			// A void return maps to Unknown so that methods returning nothing can still be
			// prepared; sqlToClr has no Unknown entry, so void is never valid as a parameter type.
			dictionary.Add(typeof(void), VistaDBType.Unknown);

			return dictionary;
		}

		/// <summary>
		/// Gets SQL types to CLR types conversion dictionary.
		/// </summary>
		/// <returns></returns>
		private static IDictionary<VistaDBType, System.Type> GetSQLToCLRDictionary()
		{
			// SQL to CLR types conversion
			IDictionary<VistaDBType, System.Type> dictionary =
				new Dictionary<VistaDBType, System.Type>();

			// Add .NET types
			dictionary.Add(VistaDBType.NChar, typeof(VistaDBString));
			// NChar and NVarChar both map to VistaDBString, so this dictionary is not the inverse
			// of clrToSql.
			dictionary.Add(VistaDBType.NVarChar, typeof(VistaDBString));
			dictionary.Add(VistaDBType.DateTime, typeof(VistaDBDateTime));
			dictionary.Add(VistaDBType.Bit, typeof(VistaDBBoolean));
			dictionary.Add(VistaDBType.TinyInt, typeof(VistaDBByte));
			dictionary.Add(VistaDBType.SmallInt, typeof(VistaDBInt16));
			dictionary.Add(VistaDBType.Int, typeof(VistaDBInt32));
			dictionary.Add(VistaDBType.BigInt, typeof(VistaDBInt64));
			dictionary.Add(VistaDBType.Decimal, typeof(VistaDBDecimal));
			dictionary.Add(VistaDBType.VarBinary, typeof(VistaDBBinary));
			dictionary.Add(VistaDBType.UniqueIdentifier, typeof(VistaDBGuid));
			dictionary.Add(VistaDBType.Float, typeof(VistaDBDouble));
			dictionary.Add(VistaDBType.Real, typeof(VistaDBSingle));

			return dictionary;
		}
		#endregion

		#region Utility Methods

		/// <summary>
		/// Gets the parameter type, without the reference for out parameters.
		/// </summary>
		/// <param name="parameterInfo"></param>
		/// <returns></returns>
		private static System.Type GetParameterType(ParameterInfo parameterInfo)
		{
			// Only out parameters are unwrapped; a plain ref parameter keeps its by-reference type
			// and will then miss the clrToSql lookup.
			if (!parameterInfo.IsOut)
				return parameterInfo.ParameterType;

			System.Type type = parameterInfo.ParameterType;

			string fullName = type.FullName;

			// AssemblyQualifiedName is FullName followed by the assembly part, so cutting off
			// FullName's length leaves just ", Assembly, Version=..." to reattach after the
			// element type name.
			string typeRef = type.AssemblyQualifiedName.Substring(fullName.Length);

			// An out or ref parameter type has a FullName that ends in "&"; dropping that one
			// character gives the element type, so System.Int32& becomes System.Int32.
			fullName = fullName.Substring(0, fullName.Length - 1); // getting rid of &

			// Returns null if the rebuilt name cannot be resolved, and the lookup that follows
			// then fails on the null key.
			return System.Type.GetType(fullName + typeRef);
		}

		/// <summary>
		/// Retrieves SQL type for a spesified CLR type.
		/// </summary>
		/// <param name="type">CLR type</param>
		/// <returns>Corresponding SQL type.</returns>
		private VistaDBType GetVistaDBType(System.Type type)
		{
			VistaDBType vistaType;

			if (!clrToSql.TryGetValue(type, out vistaType))
			{
				throw new VistaDBSQLException(614,
					spName, GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			}

			return vistaType;
		}

		/// <summary>
		/// Retrieves CLR type for a spesified SQL type.
		/// </summary>
		/// <param name="type">SQL type.</param>
		/// <returns>Corresponding CLR type.</returns>
		private System.Type GetCLRType(VistaDBType type)
		{
			System.Type clrType;

			if (!sqlToClr.TryGetValue(type, out clrType))
			{
				throw new VistaDBSQLException(614,
					spName, GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			}

			return clrType;
		}

		/// <summary>
		/// Prepares the stored procecure for execution.
		/// </summary>
		private void PrepareSP()
		{
			ParameterInfo[] parameters;

			// retrieve the method
			try
			{
				Hosting.ClrHosting.ClrMethod clrMethod;
				if (!OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().TryGetProcedure(spName, out clrMethod))
					throw new VistaDBException(383, spName);
				spMethod = clrMethod.GetMethod();
				spMethodSql = clrMethod.GetFillRowMethod();
			}
			catch (Exception e)
			{
				throw new VistaDBSQLException(e, 607,
					spName, GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			}

			// check return value
			if (spMethodSql == null)
				resultDataType = GetVistaDBType(spMethod.ReturnType);
			else
				resultDataType = VistaDBType.Unknown;

			// retrieve parameters
			parameters = spMethod.GetParameters();

			// verify parameter count
			if (parameters.Length != AHCDLJOEMANNCJEHJKKKCGLLANDFFHCCMJCF())
				throw new VistaDBSQLException(501,
					spName, GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);

			// get parameters info and create necessary instrumentation
			spParamsImpl = new VistaDBValue[AHCDLJOEMANNCJEHJKKKCGLLANDFFHCCMJCF()];

			// types[i] and the OUTPUT list are filled in parameter order; OutputParam.Position
			// keeps the index into spParamsImpl and the method's parameter list.
			for (int i = 0; i < AHCDLJOEMANNCJEHJKKKCGLLANDFFHCCMJCF(); i++)
			{
				// create parameter
				VistaDBType type = ConstructParam(parameters[i], out spParamsImpl[i]);

				// add type, so the stored procedure knows
				argumentTypes[i] = type;

				// retrieve param
				AMDFCGJHEILENADFJGNHOODHHIMHLMPMEIJM parameter = NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(i);

				// if OUTPUT, create output parameter
				if (parameter.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH() == SignatureType.Parameter)
				{
					// Stays null when the call has no OUTPUT parameters, and OnExecute checks for
					// that.
					if (spOutput == null)
						spOutput = new List<OutputParam>();

					// add params that are output
					spOutput.Add(new OutputParam((LFFADAFKIHHEDGBCIIGNHKBCGDLNDNPPGDGC)parameter, i));
				}
			}
		}

		/// <summary>
		/// Creates the VistaDBValue holder for a stored procedure parameter.
		/// </summary>
		/// <param name="parameterInfo">Method parameter.</param>
		/// <param name="value">Created VistaDBValue.</param>
		/// <returns>SQL type of the parameter.</returns>
		protected VistaDBType ConstructParam(ParameterInfo parameterInfo, out VistaDBValue value)
		{
			System.Type type = GetParameterType(parameterInfo);

			VistaDBType vistaType = GetVistaDBType(type);

			// Plain .NET and SqlTypes parameters get the engine's own value class for their SQL
			// type as a holder, for example int maps to Int and then to VistaDBInt32; VistaDBValue
			// subclasses are used directly.
			if (!type.IsSubclassOf(typeof(VistaDBValue)))
				type = GetCLRType(vistaType);

			// Every holder type must have a public parameterless constructor, or this throws.
			value = (VistaDBValue)type.GetConstructor(new System.Type[0]).Invoke(new object[0]);

			return vistaType;
		}
		#endregion

		#region Static Helpers

		/// <summary>
		/// Converts VistaDB parameter value to CLR value.
		/// </summary>
		/// <param name="vistaValue">VistaDB parameter value.</param>
		/// <param name="param">Corresponding spParam.</param>
		/// <returns>CLR parameter value.</returns>
		protected static object ConvertVistaToCLR(VistaDBValue vistaValue,
			ParameterInfo param)
		{
			// get the type
			System.Type parameterType = GetParameterType(param);

			// check if parameter derives from VistaDBValue, if yes, then assign a reference
			if (parameterType.IsSubclassOf(typeof(VistaDBValue)))
				return vistaValue;

			// Primitives, the holder's own .NET type (such as decimal) and strings receive the raw
			// Value; if the holder has no value, such a parameter gets null and Invoke passes its
			// default.
			if (parameterType.IsPrimitive || parameterType.Equals(vistaValue.SystemType))
				return vistaValue.Value;

			if (parameterType.Equals(typeof(string)))
				return vistaValue.Value;

			// create a new CLR parameter of corresponding type
			if (vistaValue.HasValue)
				return parameterType.GetConstructor(new System.Type[] { vistaValue.SystemType }).Invoke(new object[] { vistaValue.Value });

			// With no value, a SqlTypes parameter gets its default struct instance, which for
			// these types is their null value.
			return Activator.CreateInstance(parameterType);
		}

		/// <summary>
		/// Converts CLR parameter value to VistaDB value.
		/// </summary>
		/// <param name="clrValue">CLR parameter value.</param>
		/// <returns>VistaDB value (.VistaDBValue).</returns>
		protected static object ConvertCLRToVista(object clrValue)
		{
			// Null CLR results become SQL NULL, and so does each SqlTypes value whose IsNull is
			// set.
			if (clrValue == null)
				return null;

			if (clrValue is VistaDBValue)
			{
				VistaDBValue vistaValue = clrValue as VistaDBValue;

				return vistaValue.HasValue ? vistaValue.Value : null;
			}

			System.Type type = clrValue.GetType();

			// Primitives and the other plain .NET types of clrToSql (such as decimal) are kept as
			// they are.
			if (type.IsPrimitive || clrToSql.ContainsKey(type) && !(clrValue is INullable))
				return clrValue;

			if (type.Equals(typeof(string)))
				return clrValue;

			if (type.Equals(typeof(SqlString)))
			{
				SqlString sqlValue = (SqlString)clrValue;

				if (sqlValue.IsNull)
					return null;

				return sqlValue.Value;
			}

			if (type.Equals(typeof(SqlDateTime)))
			{
				SqlDateTime sqlValue = (SqlDateTime)clrValue;

				if (sqlValue.IsNull)
					return null;

				return sqlValue.Value;
			}

			if (type.Equals(typeof(SqlBoolean)))
			{
				SqlBoolean sqlValue = (SqlBoolean)clrValue;

				if (sqlValue.IsNull)
					return null;

				return sqlValue.Value;
			}

			if (type.Equals(typeof(SqlByte)))
			{
				SqlByte sqlValue = (SqlByte)clrValue;

				if (sqlValue.IsNull)
					return null;

				return sqlValue.Value;
			}

			if (type.Equals(typeof(SqlInt16)))
			{
				SqlInt16 sqlValue = (SqlInt16)clrValue;

				if (sqlValue.IsNull)
					return null;

				return sqlValue.Value;
			}

			if (type.Equals(typeof(SqlInt32)))
			{
				SqlInt32 sqlValue = (SqlInt32)clrValue;

				if (sqlValue.IsNull)
					return null;

				return sqlValue.Value;
			}

			if (type.Equals(typeof(SqlInt64)))
			{
				SqlInt64 sqlValue = (SqlInt64)clrValue;

				if (sqlValue.IsNull)
					return null;

				return sqlValue.Value;
			}

			if (type.Equals(typeof(SqlDecimal)))
			{
				SqlDecimal sqlValue = (SqlDecimal)clrValue;

				if (sqlValue.IsNull)
					return null;

				return sqlValue.Value;
			}

			if (type.Equals(typeof(SqlBytes)))
			{
				SqlBytes sqlValue = (SqlBytes)clrValue;

				if (sqlValue.IsNull)
					return null;

				return sqlValue.Value;
			}

			if (type.Equals(typeof(SqlGuid)))
			{
				SqlGuid sqlValue = (SqlGuid)clrValue;

				if (sqlValue.IsNull)
					return null;

				return sqlValue.Value;
			}

			if (type.Equals(typeof(SqlDouble)))
			{
				SqlDouble sqlValue = (SqlDouble)clrValue;

				if (sqlValue.IsNull)
					return null;

				return sqlValue.Value;
			}

			if (type.Equals(typeof(SqlSingle)))
			{
				SqlSingle sqlValue = (SqlSingle)clrValue;

				if (sqlValue.IsNull)
					return null;

				return sqlValue.Value;
			}

			// Any CLR type not listed above converts to null, so its value is lost instead of
			// raising an error.
			return null;
		}

		/// <summary>
		/// Copies value from CLR parameter to corresponding VistaDBValue.
		/// </summary>
		/// <param name="vistaParam">VistaDBValue parameter.</param>
		/// <param name="clrParam">CLR parameter value.</param>
		protected static void CopyValueFromCLRToVista(VistaDBValue vistaParam, object clrParam)
		{
			if (clrParam == null)
			{
				vistaParam.Value = null;
				return;
			}

			// A parameter declared as a VistaDBValue subclass is passed by reference, so the
			// method has already written into the holder and nothing needs to be copied.
			if (ReferenceEquals(vistaParam, clrParam))
				return;

			vistaParam.Value = ConvertCLRToVista(clrParam);
		}

		/// <summary>
		/// Copies value from CLR result to the corresponding VistaDB value.
		/// </summary>
		/// <param name="vistaParam">VistaDB value.</param>
		/// <param name="clrParam">CLR result value.</param>
		protected static void CopyValuesFromCLRToVista(VistaDB.Engine.Internal.IParameter vistaParam, object clrParam)
		{
			if (clrParam == null)
			{
				vistaParam.Value = null;
				return;
			}

			System.Type type = clrParam.GetType();

			// Equal types mean the result object is itself a VistaDBValue of the same class as the
			// target, so only its inner value is taken.
			if (type.Equals(vistaParam.GetType()))
			{
				VistaDBValue temp = clrParam as VistaDBValue;

				if (temp.IsNull)
					vistaParam.Value = null;
				else
					vistaParam.Value = temp.Value;

				return;
			}
			// if type is nullable, skip it
			if (Nullable.GetUnderlyingType(type) != null)
				return;

			// A SqlTypes result is flattened to its raw value, as for output parameters.
			vistaParam.Value = ConvertCLRToVista(clrParam);
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Runs the preparation step of the executor.
		/// </summary>
		/// <returns></returns>
		public override SignatureType OnPrepare()
		{
			// prepare the stored procedure
			PrepareSP();

			// go on to the single table function preparation
			base.OnPrepare();

			// the methods can be used in an expression
			return SignatureType.Expression;
		}

		/// <summary>
		/// Executor implementation.
		/// </summary>
		/// <returns></returns>
		protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
		{
			object returnValue, clrParam;
			OutputParam param;

			// retrieve parameters data
			for (int i = 0; i < AHCDLJOEMANNCJEHJKKKCGLLANDFFHCCMJCF(); i++)
				spParamsImpl[i].Value = argumentValues[i].Value;

			// create parameter array
			object[] operands = new object[spParamsImpl.Length];

			// spParamsImpl is set in PrepareSP, so OnPrepare must run before OnExecute; the loop
			// above and the array size already depend on it.
			if (spParamsImpl != null)
			{
				ParameterInfo[] paramInfo = spMethod.GetParameters();

				for (int i = 0; i < paramInfo.Length; i++)
				{
					// the actual conversion (from VistaDB value to CLR value)
					operands[i] = ConvertVistaToCLR(spParamsImpl[i], paramInfo[i]);
				}
			}

			// invoke the method
			try
			{
				// The target is static, because no instance is passed; out parameters come back
				// through the operands array and not through the return value.
				returnValue = spMethod.Invoke(null, operands);
			}
			catch (Exception e)
			{
				// Any exception thrown inside the stored procedure, including the reflection
				// wrapper, is reported as error 615 with the call's position.
				throw new VistaDBSQLException(e, 615,
					spName, GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			}

			// put the returned value in the result value
			if (returnValue != null && EAFELNLIALGKLDMGKCEMHBPFGHALGNBCBNID != null)
				CopyValuesFromCLRToVista(EAFELNLIALGKLDMGKCEMHBPFGHALGNBCBNID, returnValue);

			// copy CLR parameter values back into VistaDB values
			if (operands != null)
				for (int i = 0; i < operands.Length; i++)
					CopyValueFromCLRToVista(spParamsImpl[i], operands[i]);

			// pass values to OUTPUT parameters of the original call
			if (spOutput != null)
			{
				// spOutput[i] holds the method index of an output parameter in Position, so
				// spParamsImpl and paramInfo are both read through Position.
				ParameterInfo[] paramInfo = spMethod.GetParameters();
				int methodCount = paramInfo.Length;
				for (int i = 0, count = spOutput.Count; i < count && i < methodCount; i++)
				{
					param = spOutput[i];

					// just set the value
					if ((paramInfo[param.Position].Attributes & ParameterAttributes.Out)
						== ParameterAttributes.Out || param.Param.FECEDOBPCLDGFCCCKFFDEDHHKJGDMNHFGNAH()
							== SignatureType.Parameter)
					{
						// By now spParamsImpl has been refreshed from operands, so this is the
						// value the method wrote.
						clrParam = spParamsImpl[param.Position].Value;

						// only when the types are compatible
						if (HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.LOBMDNPEIHNELMNAJEKLLILPNNECEJPNLECG.KAHMEMLOPIKCECHCNHKCKKIMNBGPAPKFLLKE(param.Param.KBFLHNBBHEEOFIAHBAMEKAJNFGMAAJGOKIED(), argumentValues[i].Type))
							param.Param.SetValue(clrParam);
					}
				}
			}

			// SQL data methods return the value as it is
			if (spMethodSql != null)
				return returnValue;

			// unwrap VistaDBValue
			if (returnValue is VistaDBValue)
				return ((VistaDBValue)returnValue).Value;

			// A plain CLR or SqlTypes result is flattened to a raw value, with SqlTypes nulls
			// becoming null.
			return ConvertCLRToVista(returnValue);
		}
		#endregion

		#region Private Helper Classes

		/// <summary>
		/// Output parameter description.
		/// </summary>
		private class OutputParam
		{
			/// <summary>
			/// Parameter.
			/// </summary>
			public LFFADAFKIHHEDGBCIIGNHKBCGDLNDNPPGDGC Param;

			/// <summary>
			/// Parameter position in ordered array list.
			/// </summary>
			public int Position;

			/// <summary>
			/// Initializes the OutputParam class.
			/// </summary>
			/// <param name="param"></param>
			/// <param name="position"></param>
			public OutputParam(LFFADAFKIHHEDGBCIIGNHKBCGDLNDNPPGDGC param, int position)
			{
				Param = param;
				Position = position;
			}
		}
		#endregion

		#region Static Variable Intiation
		/// <summary>
		/// Both tables are built once per AppDomain and are only read afterwards.
		/// </summary>
		static SPExecutor()
		{
			// init dictionaries
			clrToSql = GetCLRToSQLDictionary();
			sqlToClr = GetSQLToCLRDictionary();
		}
		#endregion
	}
}
