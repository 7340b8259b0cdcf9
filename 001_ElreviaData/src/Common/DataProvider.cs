/*
 * Pairs a named data adapter with a table name, update mode and column lists, and lazily builds a
 * schema table from the adapter's select command. SchemaTable calls BuildSchemaTable on first
 * read, and setting TableName clears the cached schema so the next read rebuilds it.
 * BuildSchemaTable opens the command's connection only if it was closed, closes it again
 * afterwards, and fills TableNameQ as a side effect. A nested TypeConverter lets designer
 * serialization recreate an instance through the six-argument constructor.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Reflection;
using System.Collections;
using System.Globalization;
using System.ComponentModel.Design.Serialization;

namespace Elrevia.Data.Common
{
	/// <summary>
	/// Data provider class, used to ease the configuration of client applications, it provides
	/// access to the data provider which name it's associated with. The TableName is used when
	/// creating DataSets, to name the underlying DataTables. SchemaTable is obtained lazily and 
	/// cached internally.
	/// </summary>
	[TypeConverter(typeof(DataProvider.DataProviderConverter))]
	public sealed class DataProvider : MarshalByRefObject, System.ICloneable
	{
		#region local fields
		private string						dpname = "";
		private string						tname = "";
        private DbDataAdapter				dbAdapter = null;
        private BdpUpdateMode				uMode;
		private string						tnamequoted = "";
		private DataTable					schemaTable = null;
		private string[]					readOnly = null;
		private string[]					excludeFilter = null;
		#endregion

        public override string ToString()
        {
            return dpname;
        }

        #region Constructors
		public DataProvider()
		{
		}

		public DataProvider(string name)
		{
			dpname = name;
		}

		public DataProvider(string name, DbDataAdapter dap)
		{
			dpname = name;	
			dbAdapter = dap;
		}

		public DataProvider(string name, DbDataAdapter dap, string TableName)
		{
			dpname = name;
			dbAdapter = dap;
            // A blank or space-only table name is replaced by the provider name plus "Table", so a
            // provider named "Orders" gets "OrdersTable".
            if (TableName.Trim(' ').Length == 0)
                tname = dpname + "Table";
            else
			    tname = TableName;
		}

		public DataProvider(string name, DbDataAdapter dap, string TableName, BdpUpdateMode UpdateMode)
			:this(name, dap, TableName)
		{
			uMode = UpdateMode;
		}

		public DataProvider(string name, DbDataAdapter dap, string TableName, BdpUpdateMode UpdateMode, string[] ReadOnly, string[] ExcludeFilter)
			:this(name, dap, TableName, UpdateMode)
		{
			readOnly = ReadOnly;
			excludeFilter = ExcludeFilter;
		}
		#endregion

		#region Public Properties
        [RefreshProperties(RefreshProperties.All)]
		public string Name
		{
			get { return dpname; }
			set { dpname = value; }
		}

        [RefreshProperties(RefreshProperties.All)]
		public string TableName
		{
			get 
            {
                // The derived name is written back to tname, so renaming the provider later does
                // not change a table name already derived.
                if (tname.Trim(' ').Length == 0)
                    tname = dpname + "Table";
                return tname; 
            }
			set 
			{ 
				tname = value;
				// Drops the cached schema so the next SchemaTable read rebuilds it.
				schemaTable = null;
			}
		}

		public DbDataAdapter DataAdapter
		{
			get { return dbAdapter; }
			set { dbAdapter = value; }
		}

		public BdpUpdateMode UpdateMode
		{
			get { return uMode; }
			set { uMode = value; }
		}

		public string[] ReadOnly
		{
			get { return readOnly; }
			set { readOnly = value; }
		}

		public string[] ExcludeFilter
		{
			get { return excludeFilter; }
			set { excludeFilter = value; }
		}

		[Browsable(false)]
		public DataTable SchemaTable
		{
			get 
			{ 
				// The first read triggers BuildSchemaTable; with no adapter the result stays null
				// and every read tries again.
				if (schemaTable == null)
					this.BuildSchemaTable();
				return schemaTable; 
			}
			set { schemaTable = value; }
		}

		[Browsable(false)]
		public string TableNameQ
		{
			// Stays empty until BuildSchemaTable has run, then holds the table name taken from the
			// select command text.
			get { return tnamequoted; }
		}
        #endregion

        #region Methods
		public void BuildSchemaTable()
		{
			// Does nothing without an adapter or when a schema is already cached; otherwise the
			// adapter needs a SelectCommand with a connection.
			if (dbAdapter != null && schemaTable == null)
			{
                bool ConnOpenedHere = false;
                // Only a connection this method opened is closed at the end; one the caller left
                // open stays open.
                if (CmdObject.Connection.State == ConnectionState.Closed)
                {
                    CmdObject.Connection.Open();
                    ConnOpenedHere = true;
                }

				tnamequoted = Elrevia.Data.Schema.BdpMetaDataHelper.GetTableName(CmdObject.CommandText, CmdObject.CommandType);
				Elrevia.Data.Schema.BdpResolverHelper.BuildSchemaTable(CmdObject, BdpUpdateMode.All, out schemaTable);
				
				// some data providers might not close its connection if it's a multi command
				// from a certain group
				if (IsBdpAdapter)
				{
					// For the Bdp adapter only, the command's public Close method is called
					// through reflection once the schema has been read.
					IDbCommand dbCmd = CmdObject;
					System.Type t = dbCmd.GetType();
					MethodInfo mi = t.GetMethod("Close");
					mi.Invoke(dbCmd, null);
				}

                if (ConnOpenedHere)
                {
                    CmdObject.Connection.Close();
                }
			}
		}

		public object Clone()
		{
			// The clone starts from the parameterless constructor; the adapter is cloned, but the
			// ReadOnly and ExcludeFilter arrays are shared by reference and the cached schema is
			// not copied.
			DataProvider newObj = (DataProvider)System.Activator.CreateInstance(GetType());

			if (newObj != null)
			{
				newObj.Name = this.Name;
				newObj.TableName = TableName;
                newObj.DataAdapter = DataAdapter == null ? null : (DbDataAdapter)((ICloneable)DataAdapter).Clone();
				newObj.UpdateMode = UpdateMode;
				newObj.ReadOnly = this.ReadOnly;
				newObj.ExcludeFilter = this.ExcludeFilter;
				return newObj;
			}
			return null;
		}

		// return DbCommand from DbDataAdapter
		internal IDbCommand CmdObject
		{
			get { return dbAdapter.SelectCommand;}
		}

		// is the DbDataAdapter the Bdp-supplied one?
		internal bool IsBdpAdapter
		{
			get 
			{
				if (dbAdapter == null)
					return false;
				string tname = dbAdapter.GetType().FullName;
				// The full type name must match exactly, so a subclass of the Bdp adapter does not
				// count.
				return (tname.Equals("Elrevia.Data.Provider.BdpDataAdapter"));
			}
		}
		#endregion

        #region Type converter
        internal class DataProviderConverter : TypeConverter
        {
            public override bool CanConvertTo(
                ITypeDescriptorContext context, 
                System.Type destinationType)
            {
                if (destinationType == typeof(InstanceDescriptor))
                    return true; 
                return base.CanConvertTo(context, destinationType);
            }
            
            public override object ConvertTo(
                ITypeDescriptorContext context, 
                CultureInfo culture, 
                object value, 
                System.Type destinationType)
            { 
                if (destinationType == typeof(InstanceDescriptor))
                {
                    // The order of values added to the list must match this constructor's
                    // parameter order; changing one without the other breaks the generated
                    // constructor call.
                    ConstructorInfo ci = typeof(DataProvider).GetConstructor(new System.Type[] {typeof (string), typeof (DbDataAdapter), typeof (string), typeof (BdpUpdateMode), typeof(string[]), typeof(string[])});
                    DataProvider dp = (DataProvider) value;
                    ArrayList al = new ArrayList();
                    al.Add(dp.Name);
                    al.Add(dp.DataAdapter);
                    al.Add(dp.TableName);
                    al.Add(dp.UpdateMode);
                    al.Add(dp.ReadOnly);
                    al.Add(dp.ExcludeFilter);
                    return new InstanceDescriptor(ci, al);
                }
                return base.ConvertTo(context, culture, value, destinationType);
            }
        }
        #endregion
	}
}
