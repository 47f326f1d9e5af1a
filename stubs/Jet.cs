// A stand-in for the Access (Jet) database engine, which can't run here. It opens the database in
// SQLite through Mono.Data.Sqlite and hands it the program's Jet SQL: each #date# literal becomes a
// date as Mono.Data.Sqlite stores it (yyyy-MM-dd HH:mm:ss), and SQLite gets a dateadd function for
// the 'd' interval, the only one the program uses.
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Jet
{
	public class JetEngine
	{
		static JetEngine()
		{
			SqliteFunction.RegisterFunction(typeof(DateAdd));
		}

		public static SqliteConnection Open(string file)
		{
			SqliteConnection conn=new SqliteConnection("Data Source="+file);
			conn.Open();
			return conn;
		}

		public static SqliteCommand Command(SqliteConnection conn,string sql)
		{
			// Quoted text is matched first so that a # inside it stays as it is.
			return new SqliteCommand(Regex.Replace(sql,"'[^']*'|#([^#']*)#",new MatchEvaluator(DateLiteral)),conn);
		}

		static string DateLiteral(Match m)
		{
			if(!m.Groups[1].Success)
				return m.Value;
			return "'"+Format(DateTime.Parse(m.Groups[1].Value))+"'";
		}

		internal static string Format(DateTime time)
		{
			return time.ToString("yyyy-MM-dd HH:mm:ss",CultureInfo.InvariantCulture);
		}
	}

	[SqliteFunction(Name="dateadd",Arguments=3,FuncType=FunctionType.Scalar)]
	public class DateAdd : SqliteFunction
	{
		public override object Invoke(object[] args)
		{
			if(args[0].ToString()!="d")
				throw new NotSupportedException("dateadd: "+args[0]);
			return JetEngine.Format(DateTime.Parse(args[2].ToString(),CultureInfo.InvariantCulture).AddDays(Convert.ToDouble(args[1])));
		}
	}
}
