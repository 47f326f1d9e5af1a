/*
 * Runs SQL on a SQLite file, opening a new connection for each call and closing it before
 * returning. Query and Execute build their command through Command, which passes the text to
 * JetEngine to rewrite #date# literals and binds the i-th value as @pi. Open builds the schema
 * from finance.sql when the file is new.
 */
using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace bologe.BLL.finance
{
	/// <summary>
	/// 打开数据库并执行 SQL, 值作为参数 @p0, @p1 ... 传入。
	/// </summary>
	public class DbHelper
	{
		/// <summary>
		/// 执行查询, 返回数据集
		/// </summary>
		public static DataSet Query(string sql,params object[] values)
		{
			DataSet ds=new DataSet();
			using(SqliteConnection conn=Open())
			{
				new SqliteDataAdapter(Command(conn,sql,values)).Fill(ds);
			}
			return ds;
		}

		/// <summary>
		/// 执行 SQL, 返回影响的行数
		/// </summary>
		public static int Execute(string sql,params object[] values)
		{
			using(SqliteConnection conn=Open())
			{
				return Command(conn,sql,values).ExecuteNonQuery();
			}
		}

		private static SqliteCommand Command(SqliteConnection conn,string sql,object[] values)
		{
			SqliteCommand cmd=Jet.JetEngine.Command(conn,sql);
			for(int i=0;i<values.Length;i++)
				cmd.Parameters.Add(new SqliteParameter("@p"+i,values[i]));
			return cmd;
		}

		/// <summary>
		/// 打开设置中的数据库文件, 文件不存在时按 finance.sql 建库
		/// </summary>
		private static SqliteConnection Open()
		{
			string dir=AppDomain.CurrentDomain.BaseDirectory;
			string file=Path.Combine(dir,System.Configuration.ConfigurationSettings.AppSettings["Database"]);
			// Tested before opening, because opening creates the file and the schema script would
			// then never run.
			bool isnew=!File.Exists(file);
			SqliteConnection conn=Jet.JetEngine.Open(file);
			if(isnew)
				Jet.JetEngine.Command(conn,File.ReadAllText(Path.Combine(dir,"finance.sql"))).ExecuteNonQuery();
			return conn;
		}
	}
}
