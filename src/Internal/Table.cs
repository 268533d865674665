/*
 * Implements the IVistaDBTable members of the partial Table class by turning each call into work
 * on the storage object that GetStorage() returns. Each typed Put wraps the value in a Row.Column
 * of a fixed VistaDBType. The name overloads pass that column to PutColumn and the ordinal
 * overloads pass it to Put. Reads by name resolve the column first and then go through Get(int).
 * The file methods move whole column contents, as text in the column's code page for NChar or as
 * raw bytes for VarBinary. Filters, identities, defaults, constraints, foreign keys and event
 * delegates are forwarded to the storage.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using VistaDB;
using VistaDB.Diagnostic;
using VistaDB.DDA;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	internal partial class Table : Dictionary<string, NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI>, LGMJDMOGBJCCGMHCMLJFPDDLKLDPFCMHLKKO.LJCHPICLBIPGEMKPIOJDBAGEPAFJAGMKNBPG, IVistaDBTable, IDisposable
	{					
		#region ********************* PutXXX ********************* 			
		/// <summary>
		/// Reads the whole file into memory and stores it in the column at this ordinal; the
		/// column's internal type decides how the bytes become a value.
		/// </summary>
		void IVistaDBTable.PutFromFile(int ordinal, string fileName)
		{
			Row.Column columnValue;

			// This is the column definition, used only to choose the conversion; the value written
			// is a separate column object created in each branch.
			Row.Column column = GetStorage().MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN()[ordinal];

			using (FileStream stream = new FileStream(fileName, FileMode.Open))
			{
				int length = (int)stream.Length;
				byte[] buffer = new byte[length];

				stream.Read(buffer, 0, length);

				// For NChar the bytes are decoded with the column's code page, so with code page
				// 65001 (UTF-8) a 3-byte file holding one multi-byte character gives a 1-character
				// string.
				if (column.InternalType == VistaDBType.NChar)
				{
					columnValue = GetStorage().NewColumn();
					Encoding encoding = Encoding.GetEncoding(column.CodePage);
					columnValue.Value = encoding.GetString(buffer, 0, length);
				}
				else if (column.InternalType == VistaDBType.VarBinary)
				{
					// VarBinary targets receive an Image-typed value, the same type PutBinary
					// uses; clearing buffer afterwards only drops this method's local variable.
					columnValue = GetStorage().CreateEmptyColumn(VistaDBType.Image);
					columnValue.Value = buffer;
					buffer = null;
				}
				else
				{
					// Any other column type throws error 179 with the column type's name before
					// anything is put; the using block still closes the file.
					throw new VistaDBException(179, column.Type.ToString());
				}
			}

			// Put runs after the using block, so the file is already closed when the value is
			// stored.
			this.Put(columnValue, ordinal);
		}

		void IVistaDBTable.PutString(string columnName, string value)
		{
			// String values come from NewColumn() rather than a typed empty column; like every
			// name overload here, the column is cast to the engine's IVistaDBValue and passed to
			// PutColumn.
			Row.Column columnValue = GetStorage().NewColumn();			
			columnValue.Value = value;						
		
			this.PutColumn((VistaDB.Engine.Internal.IVistaDBValue)columnValue, columnName);
		}

		void IVistaDBTable.PutString(int ordinal, string value)
		{
			Row.Column columnValue = GetStorage().NewColumn();			
			columnValue.Value = value;						
		
			this.Put(columnValue, ordinal);
		}


		void IVistaDBTable.PutByte(string columnName, byte value)
		{
			// Each typed Put pairs a .NET type with one VistaDBType: byte with TinyInt, short with
			// SmallInt, int with Int and long with BigInt.
			Row.Column columnValue = GetStorage().CreateEmptyColumn(VistaDBType.TinyInt);			
			columnValue.Value = (object) value;						
		
			this.PutColumn((VistaDB.Engine.Internal.IVistaDBValue)columnValue, columnName);
		}

		void IVistaDBTable.PutByte(int ordinal, byte value)
		{
			Row.Column columnValue = GetStorage().CreateEmptyColumn(VistaDBType.TinyInt);			
			columnValue.Value = (object) value;						
		
			this.Put(columnValue, ordinal);
		}



		
		void IVistaDBTable.PutInt16(string columnName, short value)
		{
			Row.Column columnValue = GetStorage().CreateEmptyColumn(VistaDBType.SmallInt);			
			columnValue.Value = (object) value;						
		
			this.PutColumn((VistaDB.Engine.Internal.IVistaDBValue)columnValue, columnName);
		}

		void IVistaDBTable.PutInt16(int ordinal, short value)
		{
			Row.Column columnValue = GetStorage().CreateEmptyColumn(VistaDBType.SmallInt);			
			columnValue.Value = (object) value;						
		
			this.Put(columnValue, ordinal);
		}



		
		void IVistaDBTable.PutInt32(string columnName, int value)
		{
			Row.Column columnValue = GetStorage().CreateEmptyColumn(VistaDBType.Int);			
			columnValue.Value = (object) value;						
		
			this.PutColumn((VistaDB.Engine.Internal.IVistaDBValue)columnValue, columnName);
		}

		void IVistaDBTable.PutInt32(int ordinal, int value)
		{
			Row.Column columnValue = GetStorage().CreateEmptyColumn(VistaDBType.Int);			
			columnValue.Value = (object) value;						
		
			this.Put(columnValue, ordinal);
		}



		
		void IVistaDBTable.PutInt64(string columnName, long value)
		{
			Row.Column columnValue = GetStorage().CreateEmptyColumn(VistaDBType.BigInt);			
			columnValue.Value = (object) value;						
		
			this.PutColumn((VistaDB.Engine.Internal.IVistaDBValue)columnValue, columnName);
		}

		void IVistaDBTable.PutInt64(int ordinal, long value)
		{
			Row.Column columnValue = GetStorage().CreateEmptyColumn(VistaDBType.BigInt);			
			columnValue.Value = (object) value;						
		
			this.Put(columnValue, ordinal);
		}



		
		void IVistaDBTable.PutSingle(string columnName, float value)
		{
			// float is stored through a Real column, while PutDouble below uses Float for double.
			Row.Column columnValue = GetStorage().CreateEmptyColumn(VistaDBType.Real);			
			columnValue.Value = (object) value;						
		
			this.PutColumn((VistaDB.Engine.Internal.IVistaDBValue)columnValue, columnName);
		}

		void IVistaDBTable.PutSingle(int ordinal, float value)
		{
			Row.Column columnValue = GetStorage().CreateEmptyColumn(VistaDBType.Real);			
			columnValue.Value = (object) value;						
		
			this.Put(columnValue, ordinal);
		}


		
		
		void IVistaDBTable.PutDouble(string columnName, double value)
		{
			Row.Column columnValue = GetStorage().CreateEmptyColumn(VistaDBType.Float);			
			columnValue.Value = (object) value;						
		
			this.PutColumn((VistaDB.Engine.Internal.IVistaDBValue)columnValue, columnName);
		}

		void IVistaDBTable.PutDouble(int ordinal, double value)
		{
			Row.Column columnValue = GetStorage().CreateEmptyColumn(VistaDBType.Float);			
			columnValue.Value = (object) value;						
		
			this.Put(columnValue, ordinal);
		}



		void IVistaDBTable.PutDecimal(string columnName, decimal value)
		{
			Row.Column columnValue = GetStorage().CreateEmptyColumn(VistaDBType.Decimal);			
			columnValue.Value = (object) value;						
		
			this.PutColumn((VistaDB.Engine.Internal.IVistaDBValue)columnValue, columnName);
		}

		void IVistaDBTable.PutDecimal(int ordinal, decimal value)
		{
			Row.Column columnValue = GetStorage().CreateEmptyColumn(VistaDBType.Decimal);			
			columnValue.Value = (object) value;						
		
			this.Put(columnValue, ordinal);
		}



		
		void IVistaDBTable.PutBoolean(string columnName, bool value)
		{
			Row.Column columnValue = GetStorage().CreateEmptyColumn(VistaDBType.Bit);			
			columnValue.Value = (object) value;						
		
			this.PutColumn((VistaDB.Engine.Internal.IVistaDBValue)columnValue, columnName);
		}

		void IVistaDBTable.PutBoolean(int ordinal, bool value)
		{
			Row.Column columnValue = GetStorage().CreateEmptyColumn(VistaDBType.Bit);			
			columnValue.Value = (object) value;						
		
			this.Put(columnValue, ordinal);
		}



		
		void IVistaDBTable.PutDateTime(string columnName, DateTime value)
		{
			Row.Column columnValue = GetStorage().CreateEmptyColumn(VistaDBType.DateTime);			
			columnValue.Value = (object) value;						
		
			this.PutColumn((VistaDB.Engine.Internal.IVistaDBValue)columnValue, columnName);
		}

		void IVistaDBTable.PutDateTime(int ordinal, DateTime value)
		{
			Row.Column columnValue = GetStorage().CreateEmptyColumn(VistaDBType.DateTime);			
			columnValue.Value = (object) value;						
		
			this.Put(columnValue, ordinal);
		}



		void IVistaDBTable.PutBinary(string columnName, byte[] value)
		{
			// The array is assigned as given, so a null array reaches PutColumn as a null value.
			Row.Column columnValue = GetStorage().CreateEmptyColumn(VistaDBType.Image);			
			columnValue.Value = value;						
		
			this.PutColumn((VistaDB.Engine.Internal.IVistaDBValue)columnValue, columnName);
		}

		void IVistaDBTable.PutBinary(int ordinal, byte[] value)
		{
			Row.Column columnValue = GetStorage().CreateEmptyColumn(VistaDBType.Image);			
			columnValue.Value = value;						
		
			this.Put(columnValue, ordinal);
		}



		void IVistaDBTable.PutGuid(string columnName, Guid value)
		{
			Row.Column columnValue = GetStorage().CreateEmptyColumn(VistaDBType.UniqueIdentifier);			
			columnValue.Value = (object) value;						
		
			this.PutColumn((VistaDB.Engine.Internal.IVistaDBValue)columnValue, columnName);
		}

		void IVistaDBTable.PutGuid(int ordinal, Guid value)
		{
			Row.Column columnValue = GetStorage().CreateEmptyColumn(VistaDBType.UniqueIdentifier);			
			columnValue.Value = (object) value;						
		
			this.Put(columnValue, ordinal);
		}



		
		void IVistaDBTable.PutNull(string columnName)
		{
			// Null is written through an Int-typed empty column whatever the target column's type
			// is.
			Row.Column columnValue = GetStorage().CreateEmptyColumn(VistaDBType.Int);			
			columnValue.Value = null;						
		
			this.PutColumn((VistaDB.Engine.Internal.IVistaDBValue)columnValue, columnName);
		}

		void IVistaDBTable.PutNull(int ordinal)
		{
			Row.Column columnValue = GetStorage().CreateEmptyColumn(VistaDBType.Int);			
			columnValue.Value = null;						
		
			this.Put(columnValue, ordinal);
		}


		#endregion

		#region ********************* GetXXX ********************* 				

		/// <summary>
		/// The closed check comes first, so a closed table fails with 180 even for an unknown name;
		/// an unknown name fails with 181 carrying that name.
		/// </summary>
		IVistaDBValue IVistaDBTable.Get(string columnName)
		{
			if (this.IsClosed)
				throw new VistaDBException(180);

			Row.Column column = GetStorage().BKDHEONNECHLPMJJBGOPCFLKHPMJOPBOMPAC(columnName);

			if (column == null) 
				throw new VistaDBException(181, columnName);

			// The resolved column's RowIndex serves as the ordinal for Get(int).
			return this.Get(column.RowIndex);

		}
		
		IVistaDBValue IVistaDBTable.Get(int ordinal)
		{
			// No closed check is made here, so this overload does only what Get(int) does.
			return this.Get(ordinal);
		}



		void IVistaDBTable.GetToFile(string columnName, string fileName)
		{
			// When no column has that name the method returns without opening or creating the
			// file.
			Row.Column column = GetStorage().BKDHEONNECHLPMJJBGOPCFLKHPMJOPBOMPAC(columnName);

			if (column == null)
				return;

			((IVistaDBTable)this).GetToFile(column.RowIndex, fileName);
		}

		void IVistaDBTable.GetToFile(int ordinal, string fileName)
		{
			// The value is read before the column definition; a null value returns at once,
			// leaving any existing file untouched.
			IVistaDBValue columnValue = Get(ordinal);

			if (columnValue.IsNull)
				return;

			Row.Column column = GetStorage().MLKPOIFKMMHGOIGANHEPBPILMCLGACDLNILN()[ordinal];
				
			using (FileStream stream = new FileStream(fileName, FileMode.OpenOrCreate))
			{
				// OpenOrCreate keeps old contents, so the length is reset to zero; a 100-byte file
				// receiving a 40-byte value ends up 40 bytes long.
				stream.SetLength(0);
				byte[] buffer = null;

				if (column.InternalType == VistaDBType.NChar)
				{
					Encoding encoding = Encoding.GetEncoding(column.CodePage);
					// NChar text is encoded with the column's code page, mirroring the decoding in
					// PutFromFile.
					buffer = encoding.GetBytes((string)columnValue.Value);
				}
				else if (column.InternalType == VistaDBType.VarBinary)
				{
					buffer = (byte[])columnValue.Value;
				}
				else
				{
					// This throw happens after the file was opened and truncated, so an existing
					// file is left empty.
					throw new VistaDBException(179, column.Type.ToString());
				}

				stream.Write(buffer, 0, buffer.Length);
			}
			
		}

		#endregion ********************* GetXXX ********************* 

		IVistaDBRow IVistaDBTable.LastSessionIdentity
		{
			get
			{
				// Comes from GetLastRowByRowIndex, while LastTableIdentity below uses GetLastRow.
				return GetStorage().GetLastRowByRowIndex();
			}
		}

		IVistaDBRow IVistaDBTable.LastTableIdentity
		{
			get
			{
				return GetStorage().GetLastRow();
			}
		}

		IVistaDBRow IVistaDBTable.Evaluate(string expression)
		{
			ThrowIfClosed();
			// The storage's row is brought to the current position first, as Get does.
			SynchronizePosition();
			// The storage evaluates the expression against the synchronized row; Find uses the
			// same method on an index to build a seek key.
			return (IVistaDBRow)GetStorage().NDNHGGPDLGHAAJHKNGGCIHPADLGMOJDEEGLM(expression, true);
		}

		void IVistaDBTable.SetFilter(string expression, bool optimize)
		{
			// A null or empty expression clears both the Ordinary and the Optimized filter.
			if (expression == null || expression.Length == 0)
			{
				GetStorage().ClearFilter(JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI.FilterType.Ordinary);				
				GetStorage().ClearFilter(JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI.FilterType.Optimized);
			}
			else
			{
				// A non-empty expression is parsed by the database's parser against this storage
				// and installed only as an Ordinary filter.
				GJMAEKGPEDBPHADKIIAENGKHEGMKLPMNJHFL.IKNPANBDHCLDIENAKEIMEOFMMMBDIDPNOGBI unifiedCondition = database.IJMHEFMICIGKGKPIBIIDJBPFCCGDOLFJNHAD().Parse(expression, (DataStorage)GetStorage(), true);
				GetStorage().SetFilterInfo(new JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI(unifiedCondition, JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI.FilterType.Ordinary, true, false, 0));
			}
		}
		
		void IVistaDBTable.ResetFilter()
		{
			((IVistaDBTable)this).SetFilter(null, true);
		}

		string IVistaDBTable.GetFilter(bool optimized)
		{
			// Returns the Expression of the effective Ordinary filter the storage reports.
			return GetStorage().GetEffectiveFilterInfo(JFDIHLMOLKAJHNCCLPKCODDFFEJNKPINAAGI.FilterType.Ordinary, 0).Expression;
		}

		bool IVistaDBTable.Find(string expression, string indexName, bool ascending,bool sensitive)
		{
			// A null index name seeks on the active index; otherwise the named index is looked up.
			NKFACJHHDGOLNJBDPBOAEKBJODLIHDIIMBIP.IJNIJKENEELCFCFNJBDNOGNCBAKMDGPCFKJI index = (indexName == null) ? this.GetActiveIndex() : this.FindIndex(indexName);
			// If the chosen index is the storage object itself, error 272 naming the storage is
			// thrown.
			if (object.ReferenceEquals(index, GetStorage()))
				throw new VistaDBException(272, GetStorage().Name);
	
			// The expression is evaluated against the index to build the key row, and TrySeek's
			// result is returned as the outcome.
			Row key = index.NDNHGGPDLGHAAJHKNGGCIHPADLGMOJDEEGLM(expression, true);

			return TrySeek(key, index, ascending, sensitive, true);
		}


		void IVistaDBTable.CreateIdentity(string expression,string initial,string step)
		{
			// The identity, default-value and constraint calls below pass their string arguments
			// to the storage unchanged, with no checks made in this class.
			GetStorage().SetIdentity(expression, initial, step);
		}

		void IVistaDBTable.DropIdentity(string expression)
		{
			GetStorage().RemoveIdentity(expression);
		}

		void IVistaDBTable.CreateDefaultValue(string columnName,string expression,bool overwrite,string constraintName)
		{
			GetStorage().SetDefaultValue(columnName, expression, overwrite, constraintName);
		}

		void IVistaDBTable.DropDefaultValue(string columnName)
		{
			GetStorage().RemoveDefaultValue(columnName);
		}
	
		void IVistaDBTable.CreateConstraint(string name,string columnName,string expression,bool notNull,bool unique,bool primaryKey)
		{
			GetStorage().AddConstraint(name, columnName, expression, notNull, unique, primaryKey);
		}

		void IVistaDBTable.DropConstraint(string name)
		{
			GetStorage().RemoveConstraint(name);
		}

		void IVistaDBTable.CreateForeignKey(string name, string columnNames, string foreignTable, VistaDBReferentialIntegrity updateAction, VistaDBReferentialIntegrity deleteAction, string foreignColumns)
		{
			// This table is passed along with the key definition, so the storage receives the
			// table making the call.
			GetStorage().AddForeignKey(this, name, columnNames, foreignTable, updateAction,deleteAction,foreignColumns);
		}

		void IVistaDBTable.DropForeignKey(string name)
		{
			// Goes through this table's own RemoveForeignKey rather than the rowset; the index of
			// the relationship's name goes with it.
			RemoveForeignKey(name, true);
			UpdateIndex(name, true);
		}

		void IVistaDBTable.ExportData(IVistaDBTable exportTable, string filter)
		{
			// The target is cast to Table, so an IVistaDBTable of another class throws
			// InvalidCastException before any copying.
			CopyDataTo((Table)exportTable, filter, true, false);
		}

		
		void IVistaDBTable.SetOperationCallbackDelegate(OperationCallbackDelegate opDelegate)
		{
			// Assigns the storage's field directly, replacing any delegate set earlier; null is
			// stored as given.
			GetStorage().operationDelegate = opDelegate;
		}

		void IVistaDBTable.SetDDAEventDelegate(IVistaDBDDAEventDelegate eventDelegate)
		{
			GetStorage().SetEventDelegate(eventDelegate);
		}

		void IVistaDBTable.ResetEventDelegate(DDAEventDelegateType eventType)
		{
			GetStorage().ResetEventDelegate(eventType);
		}

		bool IVistaDBTable.EnforceConstraints 
		{
			get 
			{ 
				// Both enforcement properties read and write the storage's setting, so a change
				// affects every use of that storage.
				return GetStorage().AreConstraintsEnforced(); 
			}
			set 
			{ 
				GetStorage().SetConstraintsEnforced(value);		
			}
		}

		bool IVistaDBTable.EnforceIdentities
		{
			get 
			{ 
				return GetStorage().AreIdentitiesEnforced(); 
			}
			set 
			{ 
				GetStorage().SetIdentitiesEnforced(value);		
			}
		}

		void IVistaDBTable.GetScope(out IVistaDBRow currentRow, out IVistaDBRow maxCursorRow)
		{
			// The scope rows come from the active index rather than from the storage.
			this.GetActiveIndex().GetScope(out currentRow, out maxCursorRow);
		}

	}
}
