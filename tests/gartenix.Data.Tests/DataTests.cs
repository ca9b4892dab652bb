/*
 * Exercises the data layer against a throwaway .sdf database. Each test gets its own temp folder
 * and opens CSqlCeConnection objects on local.sdf inside it, and Dispose deletes the folder
 * afterwards. Orders and Schema build one five-column table, which tests pass to GenerateTable, to
 * CMsSqlConnection's script generators or to CCodeBuilder. Compile then builds the generated
 * classes so tests can drive them through dynamic calls and reflection. Names reads the Name
 * column back in ID order, and most tests end by checking it.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using gartenix.Core;
using gartenix.Data.SqlCe;
using Microsoft.CSharp;
using Xunit;

namespace gartenix.Data.Tests
{
	public class DataTests : IDisposable
	{
		/// <summary>
		/// A fresh GUID per instance, and xUnit makes a new instance for each test, so tests never
		/// share a database file.
		/// </summary>
		private readonly string mDir = Path.Combine(Path.GetTempPath(), "gartenix.Data.Tests." + Guid.NewGuid().ToString("N"));

		// The folder is made on first use.
		private string Dir { get { Directory.CreateDirectory(mDir); return mDir; } }
		/// <summary>
		/// Every connection in a test points at the same local.sdf, which is how a second
		/// connection sees rows the first one committed.
		/// </summary>
		private string ConnString { get { return "Data Source=\"" + Path.Combine(Dir, "local.sdf") + "\";Persist Security Info=False;Max Database Size=2048"; } }

		public void Dispose()
		{
			// A test that never reads Dir, such as the dummy connection test, leaves no folder,
			// hence the check; the delete is recursive.
			if (Directory.Exists(mDir)) Directory.Delete(mDir, true);
		}

		private static CTableSchema Orders()
		{
			CTableSchema t = new CTableSchema("TOrder");
			// Auto-increment from 1 means the first insert gets ID 1 and the second ID 2, as the
			// generated-row test asserts.
			t.Columns.Add(new CColumnSchema("ID", EDataBaseTypes.Int64) { Primary = true, AutoIncrement = true, AutoIncrementStart = 1 });
			// Unique makes a repeated insert fail, and DataBaseIndexed yields the TOrder_Name
			// index in the script.
			t.Columns.Add(new CColumnSchema("Name", EDataBaseTypes.String) { Unique = true, DataBaseIndexed = true });
			// Note is the only nullable column, so the plain inserts leave it out.
			t.Columns.Add(new CColumnSchema("Note", EDataBaseTypes.Text) { AllowNull = true, DataBaseIndexed = true });
			t.Columns.Add(new CColumnSchema("Paid", EDataBaseTypes.Boolean));
			t.Columns.Add(new CColumnSchema("Date", EDataBaseTypes.DateTime));
			return t;
		}

		private static CDataSchema Schema()
		{
			// These become the namespace Generated and the class GeneratedDb that the reflection
			// lookups below ask for.
			CDataSchema s = new CDataSchema { CodeNamespace = "Generated", DataBaseName = "GeneratedDb" };
			s.Tables.Add(Orders());
			return s;
		}

		/// <summary>
		/// Writes the schema's classes with CCodeBuilder and compiles them as a user's project does.
		/// </summary>
		private Assembly Compile(CDataSchema pSchema)
		{
			// The folder is named after the procedure count, so schemas with different procedure
			// counts are written to separate folders.
			string dir = Path.Combine(Dir, "code" + pSchema.Procedures.Count);
			Directory.CreateDirectory(dir);
			CCodeBuilder.GenerateCode(pSchema, dir);
			// The generated code uses types from the assemblies holding CRow and CEventList, so
			// both are referenced next to the framework assemblies.
			CompilerParameters p = new CompilerParameters(new[] { "System.dll", "System.Data.dll", typeof(CRow).Assembly.Location, typeof(CEventList<int>).Assembly.Location });
			CompilerResults r = new CSharpCodeProvider().CompileAssemblyFromFile(p, Directory.GetFiles(dir, "*.cs"));
			// CompilerErrorCollection also holds warnings, so a warning in the generated code
			// fails the test too.
			Assert.Empty(r.Errors);
			return r.CompiledAssembly;
		}

		private static string[] Names(IDataConnection pConn)
		{
			// The alias lets the Name column land in DataSchemaRow's DataSchemaXML property, with
			// that row type used only as a holder for one string.
			return pConn.Query<DataSchemaRow>(new CSqlCommand("select Name as DataSchemaXML from TOrder order by ID")).ConvertAll(r => r.DataSchemaXML).ToArray();
		}

		[Fact]
		public void CreatesDatabaseAndTableFromSchemaAndReadsSchemaBack()
		{
			using (CSqlCeConnection c = new CSqlCeConnection(ConnString))
			{
				// This makes a separate second.sdf file; the connection itself keeps using
				// local.sdf.
				c.CreateDatabase(Path.Combine(Dir, "second.sdf"));
				Assert.True(File.Exists(Path.Combine(mDir, "second.sdf")));

				c.BeginTransaction();
				c.GenerateTable(Orders());
				c.CommitTransaction();

				DataSet ds = c.GetSchemaFromDb();
				// GetSchemaFromDb returns a DataSet with Tables and Columns tables; the 5 columns
				// matched are those Orders defines.
				Assert.Single(ds.Tables["Tables"].Select("Name='TOrder'"));
				Assert.Equal(5, ds.Tables["Columns"].Select("TABLE_NAME='TOrder'").Length);

				CSqlCommand insert = new CSqlCommand("insert into TOrder (Name, Paid, Date) values (@name, @paid, @date)", "name", "one", "paid", false, "date", DateTime.Now);
				c.Execute(insert);
				// Name is UNIQUE.
				Assert.ThrowsAny<Exception>(() => c.Execute(insert));
				// Only "one" is present, so the failed second insert left nothing behind.
				Assert.Equal(new[] { "one" }, Names(c));
			}
		}

		[Fact]
		public void TransactionsCommitAndRollBack()
		{
			using (CSqlCeConnection c = new CSqlCeConnection(ConnString))
			{
				// Here the table is created outside any transaction, unlike in the first test.
				c.GenerateTable(Orders());
				c.BeginTransaction();
				c.Execute(new CSqlCommand("insert into TOrder (Name, Paid, Date) values (@name, @paid, @date)", "name", "dropped", "paid", true, "date", DateTime.Now));
				// The rollback discards "dropped", so only "kept" can survive.
				c.RollbackTransaction();
				c.BeginTransaction();
				c.Execute(new CSqlCommand("insert into TOrder (Name, Paid, Date) values (@name, @paid, @date)", "name", "kept", "paid", true, "date", DateTime.Now));
				c.CommitTransaction();
				// Disposing with a transaction open rolls it back.
				c.BeginTransaction();
				// Execute returns the affected row count, 1 for the single "kept" row.
				Assert.Equal(1, c.Execute(new CSqlCommand("update TOrder set Name=@pName where Name=@pOld", "pName", "lost", "pOld", "kept")));
			}
			// A new connection on the same file shows what actually reached the database.
			using (CSqlCeConnection c = new CSqlCeConnection(ConnString))
				Assert.Equal(new[] { "kept" }, Names(c));
		}

		[Fact]
		public void GeneratedRowsInsertUpdateSelectAndDelete()
		{
			CDataSchema s = Schema();
			Assembly a = Compile(s);
			Type rowType = a.GetType("Generated.TOrderRow");
			// The handler ignores the read-only flag and returns a new connection on the same file
			// on every call.
			GetConnectionHandler handler = pReadOnly => new CSqlCeConnection(ConnString);
			// OnConnectionNeeded is static, so the finally block must remove the handler or it
			// would leak into later calls.
			CConnectionSource.OnConnectionNeeded += handler;
			try
			{
				using (IDataConnection c = CConnectionSource.GetConnection(false))
				{
					((CSqlCeConnection)c).GenerateTable(s.Tables[0]);
					dynamic row = Activator.CreateInstance(rowType);
					row.Name = "first";
					row.Paid = true;
					row.Date = new DateTime(2011, 2, 27, 12, 30, 0);
					row.Insert(c);
					// Insert fills ID from the auto-increment column, starting at 1.
					Assert.Equal(1L, row.ID);
					Assert.Equal(ERowState.Normal, row.GetRowState());

					row.Name = "renamed";
					Assert.Equal(ERowState.Modified, row.GetRowState());
					row.Update(c);

					dynamic second = Activator.CreateInstance(rowType);
					second.Name = "second";
					second.Note = "a note";
					// No connection is passed here, so the registered handler is what lets this
					// insert reach the same file; it gets ID 2.
					second.Insert();
					Assert.Equal(2L, second.ID);

					dynamic back = row.SelectRow(1L);
					Assert.Equal("renamed", back.Name);
					Assert.True(back.Paid);
					Assert.Equal(new DateTime(2011, 2, 27, 12, 30, 0), back.Date);
					// The Note left null by the first row reads back as an empty string.
					Assert.Equal("", back.Note);
					// GrabAllRows is static on the generated table class, so it is found and
					// invoked by reflection rather than through dynamic.
					Assert.Equal(2, ((IList)a.GetType("Generated.TOrder").GetMethod("GrabAllRows", new[] { typeof(IDataConnection) }).Invoke(null, new object[] { c })).Count);

					back.Delete(c);
					// SelectRow returns null once the key has been deleted.
					Assert.Null(row.SelectRow(c, 1L));
					Assert.Equal(new[] { "second" }, Names(c));
					// Rows need a constructor marked with DataConstructorAttribute.
					Assert.Throws<Exception>(() => c.Query<string>(new CSqlCommand("select * from TOrder")));
				}
			}
			finally
			{
				CConnectionSource.OnConnectionNeeded -= handler;
			}
			// With the handler removed, GetConnection has no source and throws.
			Assert.Throws<Exception>(() => CConnectionSource.GetConnection(true));
		}

		[Fact]
		public void TableProceduresGetMsSqlCodeAndCompiledWrappers()
		{
			CDataSchema s = Schema();
			// GenerateTableProcedures adds TOrderInsert, TOrderUpdate, TOrderDelete and
			// TOrderGrab, which the checks below look up.
			s.GenerateTableProcedures();
			CTableSchema t = s.Tables[0];
			CMsSqlConnection ms = new CMsSqlConnection();

			string insert = ms.GenerateInsertProcedureCode(s.GetProcedure("TOrderInsert"), t);
			// The column types map as Int64 to bigint, String to varchar(255), Text to ntext,
			// Boolean to bit and DateTime to datetime, with ID as an OUTPUT parameter.
			Assert.StartsWith("CREATE PROCEDURE TOrderInsert (@ID bigint OUTPUT, @Name varchar(255) , @Note ntext , @Paid bit , @Date datetime ) AS", insert);
			// The identity column is never written; its value comes back through SCOPE_IDENTITY.
			Assert.DoesNotContain("[ID]", insert);
			Assert.Contains("SET @ID = SCOPE_IDENTITY()", insert);
			Assert.Contains("WHERE [ID] = @ID", ms.GenerateUpdateProcedureCode(s.GetProcedure("TOrderUpdate"), t));
			Assert.Contains("DELETE FROM TOrder WHERE [ID] = @ID", ms.GenerateDeleteProcedureCode(s.GetProcedure("TOrderDelete"), t));
			string sql = ms.GenerateSqlCode(s, "");
			// Name gets NOT NULL UNIQUE, while Note, being AllowNull, gets no NOT NULL.
			Assert.Contains("create table [TOrder] ([ID] bigint IDENTITY(1, 1) NOT NULL PRIMARY KEY, [Name] varchar(255) NOT NULL UNIQUE, [Note] ntext, ", sql);
			Assert.Contains("create index TOrder_Name ON TOrder (Name)", sql);
			Assert.Contains("drop procedure [TOrderGrab]", sql);

			// With the procedures in the schema, rows call the data set's wrappers.
			Assert.NotNull(Compile(s).GetType("Generated.GeneratedDb").GetMethod("TOrderInsert", new[] { typeof(IDataConnection), typeof(long).MakeByRefType(), typeof(string), typeof(string), typeof(bool), typeof(DateTime) }));
		}

		[Fact]
		public void QuotedDescriptionsAndTableForwardersCompile()
		{
			CDataSchema s = Schema();
			// Compile fails on any error, so the generated code must escape these quotes to pass.
			s.Tables[0].Columns[1].Description = "the \"short\" name";
			CEnumSchema e = new CEnumSchema { Name = "EState" };
			e.Items.Add(new CEnumItem { Name = "Open", Value = 1, Description = "an \"open\" order" });
			s.Enums.Add(e);
			// Return names the output parameter Total, whose Int32 type becomes the forwarder's
			// int return.
			CProcedureSchema count = new CProcedureSchema { Name = "TOrderCount", TableOwner = "TOrder", Return = "Total" };
			count.Parameters.Add(new CProcedureParamSchema { Name = "Total", Type = EDataBaseTypes.Int32, Direction = ParameterDirection.Output });
			s.Procedures.Add(count);
			s.Procedures.Add(new CProcedureSchema { Name = "TOrderPurge", TableOwner = "TOrder" });

			Type table = Compile(s).GetType("Generated.TOrder");
			Assert.Equal(typeof(int), table.GetMethod("TOrderCount", new[] { typeof(IDataConnection) }).ReturnType);
			// TOrderPurge has no parameters, so its forwarder is a parameterless void method on
			// the table class.
			Assert.Equal(typeof(void), table.GetMethod("TOrderPurge", Type.EmptyTypes).ReturnType);
		}

		[Fact]
		public void SqlScriptHoldsTheProcedureBodies()
		{
			CDataSchema s = Schema();
			s.GenerateTableProcedures();
			CMsSqlConnection ms = new CMsSqlConnection();
			CProcedureSchema insert = s.GetProcedure("TOrderInsert");
			// Code is keyed by provider name, so this body belongs to the MS SQL script.
			insert.Code[ms.ProviderName] = ms.GenerateInsertProcedureCode(insert, s.Tables[0]);
			// The script must contain the stored body verbatim.
			Assert.Contains(insert.Code[ms.ProviderName], ms.GenerateSqlCode(s, ""));
		}

		[Fact]
		public void QueryThatCannotMapRowsLeavesTheDatabaseFree()
		{
			using (CSqlCeConnection c = new CSqlCeConnection(ConnString))
			{
				c.GenerateTable(Orders());
				c.Execute(new CSqlCommand("insert into TOrder (Name, Paid, Date) values (@name, @paid, @date)", "name", "one", "paid", false, "date", DateTime.Now));
				// string has no constructor marked with DataConstructorAttribute.
				Assert.Throws<Exception>(() => c.Query<string>(new CSqlCommand("select * from TOrder")));
				// A second connection deletes the rows while c is still open, and c then reads an
				// empty table, so the failed query must not have kept hold of the table.
				using (CSqlCeConnection other = new CSqlCeConnection(ConnString))
					other.Execute(new CSqlCommand("delete from TOrder"));
				Assert.Empty(Names(c));
			}
		}

		[Fact]
		public void DummyConnectionAnswersEmpty()
		{
			// The dummy touches no database, so every call answers with zero, empty, null or an
			// empty string.
			IDataConnection d = new CDummyConnection();
			d.BeginTransaction();
			Assert.Equal(0, d.Execute(new CSqlCommand("delete from TOrder")));
			Assert.Empty(d.Query<DataSchemaRow>(new CSqlCommand("select * from TOrder")));
			Assert.Null(d.ExecuteProcedure("TOrderGrab", null));
			Assert.Equal("", d.GenerateDataBase(Schema(), false, ""));
		}
	}
}
