using System;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace ZenbeTia_DAL
{
    /// <summary>
    /// 数据库访问：一个打开的 SQLite 连接，文件由程序配置的 DatabaseFile 指定
    /// </summary>
    public class DBHelper
    {
        private static SQLiteConnection con;

        public static SQLiteConnection Con
        {
            get
            {
                if (con == null)
                {
                    string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DatabaseFile"]);
                    con = new SQLiteConnection("Data Source=" + file);
                    con.Open();
                    // 新数据库在第一次打开时按 schema.sql 建表
                    using (StreamReader reader = new StreamReader(typeof(DBHelper).Assembly.GetManifestResourceStream("ZenbeTia_DAL.schema.sql")))
                    using (SQLiteCommand cmd = new SQLiteCommand(reader.ReadToEnd(), con))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
                return con;
            }
        }

        public static DataTable DoDataTable(string sql)
        {
            DataTable dt = new DataTable();
            using (SQLiteDataAdapter da = new SQLiteDataAdapter(sql, Con))
            {
                da.Fill(dt);
            }
            return dt;
        }

        public static bool DoDataUpade(SQLiteCommand cmd)
        {
            return cmd.ExecuteNonQuery() > 0;
        }

        public static object DoExecuteScalar(string sql)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(sql, Con))
            {
                return cmd.ExecuteScalar();
            }
        }

        public static SQLiteDataReader DoDateReader(string sql)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, Con);
            return cmd.ExecuteReader();
        }
    }
}
