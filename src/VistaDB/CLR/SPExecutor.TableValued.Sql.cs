using System.Collections;
using System.Reflection;

namespace VistaDB.CLR
{
	/// <summary>
	/// A .NET method with a FillRow companion read as a table (SELECT ... FROM name(arguments)):
	/// the method gives the row objects, the companion turns each into the row's columns, one per
	/// out parameter after the first (the row object).
	/// </summary>
	internal partial class SPExecutor : HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.BJPHAOKLNDKDGJNAGMBAHBKNJNFDKAHNNKLI
	{
		/// <summary>
		/// Row objects of the current evaluation; null when none is open.
		/// </summary>
		private IEnumerator tableRows;

		/// <summary>
		/// True while tableRows has not been read from since it was opened.
		/// </summary>
		private bool tableRowsFresh;

		/// <summary>
		/// The column parameters of FillRow (all but the row object); error 614 for a method
		/// without one.
		/// </summary>
		private ParameterInfo[] GetColumnParameters()
		{
			if (spMethodSql == null)
			{
				throw new VistaDB.Diagnostic.VistaDBSQLException(614, spName, GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			}
			ParameterInfo[] parameters = spMethodSql.GetParameters();
			ParameterInfo[] columns = new ParameterInfo[parameters.Length - 1];
			System.Array.Copy(parameters, 1, columns, 0, columns.Length);
			return columns;
		}

		public VistaDBType[] HFJKIBGNLKAFMBIBABCJJAEEKDFKOFIFPPPC()
		{
			ParameterInfo[] columns = GetColumnParameters();
			VistaDBType[] types = new VistaDBType[columns.Length];
			for (int i = 0; i < columns.Length; i++)
			{
				types[i] = GetVistaDBType(GetParameterType(columns[i]));
			}
			return types;
		}

		public string[] LIEFACDCAMPPDLHLOLIHJKEGDPAEGEDHABIF()
		{
			ParameterInfo[] columns = GetColumnParameters();
			string[] names = new string[columns.Length];
			for (int i = 0; i < columns.Length; i++)
			{
				names[i] = columns[i].Name;
			}
			return names;
		}

		/// <summary>
		/// Calls the method with the arguments' current values.
		/// </summary>
		public void Open()
		{
			object value;
			tableRows = JEDPMFOPPFDJMBOAOFAFCDBJBJNKCFOIMEFB(out value) && value is IEnumerable ? ((IEnumerable)value).GetEnumerator() : null;
			tableRowsFresh = true;
		}

		/// <summary>
		/// The first row; a scan after rows were read calls the method again.
		/// </summary>
		public bool First(VistaDB.Engine.Internal.IRowBufferInternal row)
		{
			if (!tableRowsFresh)
			{
				Open();
			}
			return KPBFDLIIFNKJKOLLPEGABBMKJFFDFGCDEKBI(row);
		}

		public bool KPBFDLIIFNKJKOLLPEGABBMKJFFDFGCDEKBI(VistaDB.Engine.Internal.IRowBufferInternal row)
		{
			tableRowsFresh = false;
			if (tableRows == null || !tableRows.MoveNext())
			{
				return false;
			}
			object[] arguments = new object[spMethodSql.GetParameters().Length];
			arguments[0] = tableRows.Current;
			try
			{
				spMethodSql.Invoke(null, arguments);
			}
			catch (System.Exception e)
			{
				throw new VistaDB.Diagnostic.VistaDBSQLException(e, 615, spName, GEJANHJDENNCAGGPONHADEPNDLNEMDIIBOJH, CDFJAMJOECELFFHOMEMNMBMIDCLBPKFJNLGP);
			}
			for (int i = 1; i < arguments.Length && i - 1 < row.Count; i++)
			{
				row[i - 1].Value = ConvertCLRToVista(arguments[i]);
			}
			return true;
		}

		public void Close()
		{
			tableRows = null;
			tableRowsFresh = false;
		}
	}
}
