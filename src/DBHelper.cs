/*
 * Holds one open SQLite connection to the database in the app's files directory, and runs the
 * bundled lebendeutsch.sql script once when that file did not exist yet. Every query goes through
 * command, which binds the given values by position as $0, $1 and so on. query then builds one
 * object per result row, passing the columns in select order to the type's constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Microsoft.Data.Sqlite;

namespace lebendeutschbutton
{
    public class DBHelper
    {
        SqliteConnection con;

        public DBHelper(Context context)
        {
            string path = Path.Combine(context.FilesDir.AbsolutePath, "lebendeutsch.db3");
            // The check happens before the connection opens, so the setup script runs only for a
            // database file that had not existed.
            bool newdb = !File.Exists(path);
            con = new SqliteConnection("Data Source=" + path);
            con.Open();
            if (newdb)
            {
                using (var reader = new StreamReader(context.Assets.Open("lebendeutsch.sql")))
                    execute(reader.ReadToEnd());
            }
        }

        public List<Question> getquestionall(string text, int fav)
        {
            // With fav 0 every matching row is kept, and with fav 1 only rows with fav = 1. An
            // empty text gives the pattern %%, which matches any non-null qtext or qar.
            return query<Question>("SELECT * FROM questions WHERE (qtext LIKE $0 OR qar LIKE $0) AND ($1 = 0 OR fav = 1) ORDER BY qnum", "%" + text + "%", fav);
        }

        public List<Question> getquestionfahras(string name, int fav)
        {
            return query<Question>("SELECT * FROM questions WHERE typ1 = $0 AND ($1 = 0 OR fav = 1) ORDER BY qnum", name, fav);
        }

        public List<aqsam1> getaqsam()
        {
            // Each total counts the section's questions whose lastans is 1, 0 or 2. Through the
            // LEFT JOIN, a section with no questions still appears, with 0.0 for each count.
            return query<aqsam1>("SELECT a.num, a.name1, total(q.lastans = 1), total(q.lastans = 0), total(q.lastans = 2), a.id, a.typ1, a.min1, a.max1 " +
                "FROM aqsam a LEFT JOIN questions q ON q.typ1 = a.name1 GROUP BY a.num ORDER BY a.num");
        }

        public void updateanswer(int qnum, int anstrue)
        {
            // This update writes only 1 or 2 to lastans: any anstrue other than 1 becomes 2.
            execute("UPDATE questions SET lastans = CASE $1 WHEN 1 THEN 1 ELSE 2 END, answered = 1 WHERE qnum = $0", qnum, anstrue);
        }

        public int getcoin()
        {
            return Convert.ToInt32(command("SELECT coin FROM setting").ExecuteScalar());
        }

        public void updatecoin(int coin)
        {
            execute("UPDATE setting SET coin = $0", coin);
        }

        public int getnumad()
        {
            return Convert.ToInt32(command("SELECT numad FROM setting").ExecuteScalar());
        }

        public void updatenumad(int numad)
        {
            execute("UPDATE setting SET numad = $0", numad);
        }

        SqliteCommand command(string sql, params object[] values)
        {
            var cmd = con.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("$" + i, values[i]);
            return cmd;
        }

        void execute(string sql, params object[] values)
        {
            command(sql, values).ExecuteNonQuery();
        }

        // the columns in the order of T's constructor
        List<T> query<T>(string sql, params object[] values)
        {
            var list = new List<T>();
            // The type must have a single public constructor, because GetConstructors returns
            // constructors in no fixed order.
            var ctor = typeof(T).GetConstructors()[0];
            var types = ctor.GetParameters().Select(p => p.ParameterType).ToArray();
            using (var reader = command(sql, values).ExecuteReader())
                while (reader.Read())
                    list.Add((T)ctor.Invoke(types.Select((type, i) => Convert.ChangeType(reader.GetValue(i), type)).ToArray()));
            return list;
        }
    }
}
