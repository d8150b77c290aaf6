/*
 * Every query opens its own SQLite connection from the WebNote connection string and closes it
 * when the call returns. Arguments bind by position to @p0, @p1 and so on.
 */
using System;
using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;

namespace WebClassOne
{
	/// <summary>
	/// 数据库访问：连接串取自 web.config 的 WebNote 项，SQL 的值一律作为参数传入。
	/// </summary>
	internal static class Db
	{
		public static SqliteConnection Open()
		{
			SqliteConnection conn = new SqliteConnection(ConfigurationManager.ConnectionStrings["WebNote"].ConnectionString);
			conn.Open();
			return conn;
		}

		static SqliteCommand Command(SqliteConnection conn, string sql, object[] args)
		{
			SqliteCommand cmd = new SqliteCommand(sql, conn);
			for (int i = 0; i < args.Length; i++)
				cmd.Parameters.AddWithValue("@p" + i, args[i]);
			return cmd;
		}

		/// <summary>把查询结果填入名为 table 的表。</summary>
		public static DataSet Fill(string table, string sql, params object[] args)
		{
			DataSet ds = new DataSet();
			using (SqliteConnection conn = Open())
				new SqliteDataAdapter(Command(conn, sql, args)).Fill(ds, table);
			return ds;
		}

		/// <summary>执行写操作：有行受影响返回 1，否则 0。</summary>
		public static int Exec(string sql, params object[] args)
		{
			using (SqliteConnection conn = Open())
				return Command(conn, sql, args).ExecuteNonQuery() > 0 ? 1 : 0;
		}

		public static object Scalar(string sql, params object[] args)
		{
			using (SqliteConnection conn = Open())
				return Command(conn, sql, args).ExecuteScalar();
		}

		/// <summary>存在记录返回 1，否则 0。</summary>
		public static int Exists(string sql, params object[] args)
		{
			// A null scalar, such as one from a query that returns no rows, converts to 0.
			return Convert.ToInt32(Scalar(sql, args)) > 0 ? 1 : 0;
		}

		public static string Now()
		{
			// Times are stored as text in a sortable form whose first 10 characters are the day.
			return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
		}
	}
}
