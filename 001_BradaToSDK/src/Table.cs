using System;

namespace BradaTo.SDK
{
	/// <summary>
	/// Managed wrapper over a native table whose cells are addressed by row and column index and
	/// whose columns are typed.
	/// </summary>
	public class Table
	{
		/// <returns>
		/// The information whether the table is empty.
		/// </returns>
		public bool IsEmpty()
		{
			bool ret_val = Djinee.Table_IsEmpty(instance);   
			GC.KeepAlive(this);
			return ret_val;
		}

		/// <returns>
		/// The number of columns.
		/// </returns>
		public int GetNumColumns()
		{
			int ret_val = Djinee.Table_GetNumColumns(instance);   
			GC.KeepAlive(this);
			return ret_val;
		}

		/// <returns>
		/// The number of rows.
		/// </returns>
		public int GetNumRows()
		{
			int ret_val = Djinee.Table_GetNumRows(instance);   
			GC.KeepAlive(this);
			return ret_val;
		}

		/// <summary>
		/// Gets the type of the column.
		/// </summary>
		/// <returns>
		/// The type of the column.
		/// </returns>
		/// <param name="columnIndex">
		/// The index of the column.
		/// </param>
		public TableColumnType GetColumnType(int columnIndex)
		{
			int columnIndex_TMP = (int) columnIndex;   
			int ret_val_TMP = Djinee.Table_GetColumnType_IndexT(instance, columnIndex_TMP);   
			TableColumnType ret_val = (TableColumnType) ret_val_TMP;   
			GC.KeepAlive(this);
			return ret_val;
		}

		/// <summary>
		/// Gets the name of the column.
		/// </summary>
		/// <returns>
		/// The name of the column.
		/// </returns>
		/// <param name="columnIndex">
		/// The index of the column
		/// </param>
		public UString GetColumnName(int columnIndex)
		{
			int columnIndex_TMP = (int) columnIndex;   
			IntPtr native = Djinee.Table_GetColumnName_IndexT(instance, columnIndex_TMP);   
			UString ret_val = native != IntPtr.Zero ? new UString(native) : null;
			GC.KeepAlive(this);
			return ret_val;
		}

		/// <summary>
		/// Gets the index of the column.
		/// </summary>
		/// <returns>
		/// The index of the column.
		/// </returns>
		/// <param name="columnName">
		/// The name of the column.
		/// </param>
		public int GetColumnIndex(UString columnName)
		{
			// A null columnName throws NullReferenceException here, before any native call.
			IntPtr columnName_TMP = columnName.instance;   
			int ret_val_TMP = Djinee.Table_GetColumnIndex_UString(instance, columnName_TMP);   
			int ret_val = (int) ret_val_TMP;   
			GC.KeepAlive(this);
			// Keeps the name alive until the native side has finished reading its handle.
			GC.KeepAlive(columnName);
			return ret_val;
		}

		/// <returns>
		/// The index of the row added.
		/// </returns>
		public int AddRow()
		{
			// Rows are appended; the returned index is the one to use for SetValue on the new row.
			int ret_val_TMP = Djinee.Table_AddRow(instance);   
			int ret_val = (int) ret_val_TMP;   
			GC.KeepAlive(this);
			return ret_val;
		}

		/// <summary>
		/// Adds the column to the table.
		/// </summary>
		/// <returns>
		/// The index of the column.
		/// </returns>
		/// <param name="columnName">
		/// The name of the column.
		/// </param>
		public int AddColumn_Int16(UString columnName)
		{
			// The column type is fixed by the method chosen; TryGetValue and SetValue calls on
			// this column should use the matching type suffix.
			IntPtr columnName_TMP = columnName.instance;   
			int ret_val_TMP = Djinee.Table_AddColumn_Int16_UString(instance, columnName_TMP);   
			int ret_val = (int) ret_val_TMP;   
			GC.KeepAlive(this);
			GC.KeepAlive(columnName);
			return ret_val;
		}

		/// <summary>
		/// Adds the column to the table.
		/// </summary>
		/// <returns>
		/// The index of the column.
		/// </returns>
		/// <param name="columnName">
		/// The name of the column.
		/// </param>
		public int AddColumn_Int32(UString columnName)
		{
			IntPtr columnName_TMP = columnName.instance;   
			int ret_val_TMP = Djinee.Table_AddColumn_Int32_UString(instance, columnName_TMP);   
			int ret_val = (int) ret_val_TMP;   
			GC.KeepAlive(this);
			GC.KeepAlive(columnName);
			return ret_val;
		}

		/// <summary>
		/// Adds the column to the table.
		/// </summary>
		/// <returns>
		/// The index of the column.
		/// </returns>
		/// <param name="columnName">
		/// The name of the column.
		/// </param>
		public int AddColumn_Float64(UString columnName)
		{
			IntPtr columnName_TMP = columnName.instance;   
			int ret_val_TMP = Djinee.Table_AddColumn_Float64_UString(instance, columnName_TMP);   
			int ret_val = (int) ret_val_TMP;   
			GC.KeepAlive(this);
			GC.KeepAlive(columnName);
			return ret_val;
		}

		/// <summary>
		/// Adds the column to the table.
		/// </summary>
		/// <returns>
		/// The index of the column.
		/// </returns>
		/// <param name="columnName">
		/// The name of the column.
		/// </param>
		public int AddColumn_UString(UString columnName)
		{
			IntPtr columnName_TMP = columnName.instance;   
			int ret_val_TMP = Djinee.Table_AddColumn_UString_UString(instance, columnName_TMP);   
			int ret_val = (int) ret_val_TMP;   
			GC.KeepAlive(this);
			GC.KeepAlive(columnName);
			return ret_val;
		}

		/// <summary>
		/// Adds the column to the table.
		/// </summary>
		/// <returns>
		/// The index of the column.
		/// </returns>
		/// <param name="columnName">
		/// The name of the column.
		/// </param>
		public int AddColumn_CalendarTime(UString columnName)
		{
			IntPtr columnName_TMP = columnName.instance;   
			int ret_val_TMP = Djinee.Table_AddColumn_CalendarTime_UString(instance, columnName_TMP);   
			int ret_val = (int) ret_val_TMP;   
			GC.KeepAlive(this);
			GC.KeepAlive(columnName);
			return ret_val;
		}

		/// <returns>
		/// A value indicating whether an attempt to query the value was successful.
		/// </returns>
		/// <param name="aimValue">
		/// The aim value.
		/// </param>
		/// <param name="rowIndex">
		/// The index of the row.
		/// </param>
		/// <param name="columnIndex">
		/// The index of the column.
		/// </param>
		public bool TryGetValue_Int16(ref short aimValue, int rowIndex, int columnIndex)
		{
			// The caller's value is copied in and written back after the call, so on failure
			// aimValue holds whatever the native side left, which may be the original value.
			short aimValue_TMP = aimValue;   
			int rowIndex_TMP = (int) rowIndex;   
			int columnIndex_TMP = (int) columnIndex;   
			bool ret_val = Djinee.Table_TryGetValue_Int16_Int16_IndexT_IndexT(instance, ref aimValue_TMP, rowIndex_TMP, columnIndex_TMP);   
			GC.KeepAlive(this);
			aimValue = aimValue_TMP;   
			return ret_val;
		}

		/// <returns>
		/// A value indicating whether an attempt to query the value was successful.
		/// </returns>
		/// <param name="aimValue">
		/// The aim value.
		/// </param>
		/// <param name="rowIndex">
		/// The index of the row.
		/// </param>
		/// <param name="columnIndex">
		/// The index of the column.
		/// </param>
		public bool TryGetValue_Int32(ref int aimValue, int rowIndex, int columnIndex)
		{
			// Same copy-in and write-back as the Int16 variant; read aimValue only when the call
			// returns true.
			int aimValue_TMP = aimValue;   
			int rowIndex_TMP = (int) rowIndex;   
			int columnIndex_TMP = (int) columnIndex;   
			bool ret_val = Djinee.Table_TryGetValue_Int32_Int32_IndexT_IndexT(instance, ref aimValue_TMP, rowIndex_TMP, columnIndex_TMP);   
			GC.KeepAlive(this);
			aimValue = aimValue_TMP;   
			return ret_val;
		}

		/// <returns>
		/// A value indicating whether an attempt to query the value was successful.
		/// </returns>
		/// <param name="aimValue">
		/// The aim value.
		/// </param>
		/// <param name="rowIndex">
		/// The index of the row.
		/// </param>
		/// <param name="columnIndex">
		/// The index of the column.
		/// </param>
		public bool TryGetValue_Float64(ref double aimValue, int rowIndex, int columnIndex)
		{
			// Same copy-in and write-back as the other numeric variants; read aimValue only when
			// the call returns true.
			double aimValue_TMP = aimValue;   
			int rowIndex_TMP = (int) rowIndex;   
			int columnIndex_TMP = (int) columnIndex;   
			bool ret_val = Djinee.Table_TryGetValue_Float64_Float64_IndexT_IndexT(instance, ref aimValue_TMP, rowIndex_TMP, columnIndex_TMP);   
			GC.KeepAlive(this);
			aimValue = aimValue_TMP;   
			return ret_val;
		}

		/// <returns>
		/// A value indicating whether an attempt to query the value was successful.
		/// </returns>
		/// <param name="aimValue">
		/// The aim value.
		/// </param>
		/// <param name="rowIndex">
		/// The index of the row.
		/// </param>
		/// <param name="columnIndex">
		/// The index of the column.
		/// </param>
		public bool TryGetValue_UString(out UString aimValue, int rowIndex, int columnIndex)
		{
			// A fresh UString is fetched from the factory and handed to the native side, which
			// fills it through its handle; the out value is therefore never null unless the
			// factory returns null.
			aimValue = UString.Factory.Get();
			IntPtr aimValue_TMP = aimValue.instance;   
			int rowIndex_TMP = (int) rowIndex;   
			int columnIndex_TMP = (int) columnIndex;   
			// The handle passed by reference is not copied back into aimValue, so only changes
			// made to the pointed-to object reach the caller.
			bool ret_val = Djinee.Table_TryGetValue_UString_UString_IndexT_IndexT(instance, ref aimValue_TMP, rowIndex_TMP, columnIndex_TMP);   
			GC.KeepAlive(this);
			GC.KeepAlive(aimValue);
			return ret_val;
		}

		/// <returns>
		/// A value indicating whether an attempt to query the value was successful.
		/// </returns>
		/// <param name="aimValue">
		/// The aim value.
		/// </param>
		/// <param name="rowIndex">
		/// The index of the row.
		/// </param>
		/// <param name="columnIndex">
		/// The index of the column.
		/// </param>
		public bool TryGetValue_CalendarTime(out CalendarTime aimValue, int rowIndex, int columnIndex)
		{
			// Same pattern as the UString variant: the native side fills the pre-created
			// CalendarTime through its handle.
			aimValue = CalendarTime.Factory.Get();
			IntPtr aimValue_TMP = aimValue.instance;   
			int rowIndex_TMP = (int) rowIndex;   
			int columnIndex_TMP = (int) columnIndex;   
			bool ret_val = Djinee.Table_TryGetValue_CalendarTime_CalendarTime_IndexT_IndexT(instance, ref aimValue_TMP, rowIndex_TMP, columnIndex_TMP);   
			GC.KeepAlive(this);
			GC.KeepAlive(aimValue);
			return ret_val;
		}

		/// <summary>
		/// Sets the value.
		/// </summary>
		/// <param name="rowIndex">
		/// The index of the row.
		/// </param>
		/// <param name="columnIndex">
		/// The index of the column.
		/// </param>
		/// <param name="value">
		/// The value.
		/// </param>
		public void SetValue_Int16(int rowIndex, int columnIndex, short value)
		{
			int rowIndex_TMP = (int) rowIndex;   
			int columnIndex_TMP = (int) columnIndex;   
			short value_TMP = value;   
			Djinee.Table_SetValue_Int16_IndexT_IndexT_Int16(instance, rowIndex_TMP, columnIndex_TMP, value_TMP);   
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Sets the value.
		/// </summary>
		/// <param name="rowIndex">
		/// The index of the row.
		/// </param>
		/// <param name="columnIndex">
		/// The index of the column.
		/// </param>
		/// <param name="value">
		/// The value.
		/// </param>
		public void SetValue_Int32(int rowIndex, int columnIndex, int value)
		{
			int rowIndex_TMP = (int) rowIndex;   
			int columnIndex_TMP = (int) columnIndex;   
			int value_TMP = value;   
			Djinee.Table_SetValue_Int32_IndexT_IndexT_Int32(instance, rowIndex_TMP, columnIndex_TMP, value_TMP);   
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Sets the value.
		/// </summary>
		/// <param name="rowIndex">
		/// The index of the row.
		/// </param>
		/// <param name="columnIndex">
		/// The index of the column.
		/// </param>
		/// <param name="value">
		/// The value.
		/// </param>
		public void SetValue_Float64(int rowIndex, int columnIndex, double value)
		{
			int rowIndex_TMP = (int) rowIndex;   
			int columnIndex_TMP = (int) columnIndex;   
			double value_TMP = value;   
			Djinee.Table_SetValue_Float64_IndexT_IndexT_Float64(instance, rowIndex_TMP, columnIndex_TMP, value_TMP);   
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Sets the value.
		/// </summary>
		/// <param name="rowIndex">
		/// The index of the row.
		/// </param>
		/// <param name="columnIndex">
		/// The index of the column.
		/// </param>
		/// <param name="value">
		/// The value.
		/// </param>
		public void SetValue_UString(int rowIndex, int columnIndex, UString value)
		{
			int rowIndex_TMP = (int) rowIndex;   
			int columnIndex_TMP = (int) columnIndex;   
			// A null value throws NullReferenceException here; there is no way to store an empty
			// cell through this method.
			IntPtr value_TMP = value.instance;   
			Djinee.Table_SetValue_UString_IndexT_IndexT_UString(instance, rowIndex_TMP, columnIndex_TMP, value_TMP);   
			GC.KeepAlive(this);
			GC.KeepAlive(value);
		}

		/// <summary>
		/// Sets the value.
		/// </summary>
		/// <param name="rowIndex">
		/// The index of the row.
		/// </param>
		/// <param name="columnIndex">
		/// The index of the column.
		/// </param>
		/// <param name="value">
		/// The value.
		/// </param>
		public void SetValue_CalendarTime(int rowIndex, int columnIndex, CalendarTime value)
		{
			int rowIndex_TMP = (int) rowIndex;   
			int columnIndex_TMP = (int) columnIndex;   
			IntPtr value_TMP = value.instance;   
			Djinee.Table_SetValue_CalendarTime_IndexT_IndexT_CalendarTime(instance, rowIndex_TMP, columnIndex_TMP, value_TMP);   
			GC.KeepAlive(this);
			GC.KeepAlive(value);
		}

		public static TableFactory Factory
		{
			get
			{
				// Double-checked creation under the write lock, as in the other wrappers, yields a
				// single factory per type.
				TableFactory ret_val = factoryInstance;
				if(null == ret_val)
				{
					locker.EnterWriteLock();
					if(null == factoryInstance) 
					{
						factoryInstance = new TableFactory();
					}
					ret_val = factoryInstance;
					locker.ExitWriteLock();
				}
				return ret_val;
			}
		}
		public class TableFactory : DjineeFactory<Table>
		{
			public Table Get()
			{
				// Creates a new native table; a zero pointer gives null instead of an exception.
				IntPtr native = Djinee.Table_Factory_Get();   
				Table ret_val;
				if(IntPtr.Zero == native)
				{
					ret_val = null;
				}
				else
				{
					bool found = false;
					// The reference returned by the native getter is released if a new wrapper was
					// made, leaving the wrapper as the sole owner of that reference.
					ret_val = Table.Factory.Get(out found, native);
					if(found)
					{
						Djinee.Table_Release(native);
					}
				}
				return ret_val;
			}
			internal override Table CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new Table(native);
			}
		}

		internal IntPtr instance = IntPtr.Zero;
		internal Table(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		/// <summary>
		/// The finaliser is the only place the native reference is released; there is no Dispose,
		/// so release timing follows garbage collection.
		/// </summary>
		~Table()
		{
			if(IntPtr.Zero != instance)
			{
				Djinee.Table_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		static TableFactory factoryInstance = null;
		static readonly System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	}
}
