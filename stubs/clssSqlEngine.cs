// Stand-in for SQL Server's query engine (no SQL Server can be had here): holds the tables of
// the database dbDesAlgo in memory and runs, for real, the few statement forms that the program
// and the two script files use: CREATE TABLE, INSERT ... VALUES, SELECT * FROM ... [WHERE a = x
// AND ...], the view INFORMATION_SCHEMA.COLUMNS, BEGIN TRANSACTION and COMMIT.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DesStubs
{
    public class clssColumn
    {
        public string Name;
        public string Type;
        public int Size;
        public bool IsIdentity;
    }

    public class clssTable
    {
        public string Name;
        public List<clssColumn> Columns = new List<clssColumn>();
        public List<object[]> Rows = new List<object[]>();
        public int NextIdentity = 1;

        public int funIndex(string strColumn)
        {
            int i = Columns.FindIndex(c => string.Equals(c.Name, strColumn, StringComparison.OrdinalIgnoreCase));
            if (i < 0) throw new clssSqlError(207, "Invalid column name '" + strColumn + "'.");
            return i;
        }
    }

    /// <summary>One statement's outcome: a row set (Columns set) or a count of changed rows.</summary>
    public class clssResult
    {
        public List<clssColumn> Columns;
        public List<object[]> Rows = new List<object[]>();
        public int Count = -1;
    }

    public class clssSqlError : Exception
    {
        public int Number;
        public clssSqlError(int number, string message) : base(message) { Number = number; }
    }

    public class clssSqlEngine
    {
        public Dictionary<string, clssTable> DicTables = new Dictionary<string, clssTable>(StringComparer.OrdinalIgnoreCase);
        List<string> Tokens;
        int Pos;
        Dictionary<string, object> DicParams;

        /// <summary>Runs every statement of a script file (CREATE TABLE, INSERT) in order.</summary>
        public void funRunScript(string strPath)
        {
            funExecute(System.IO.File.ReadAllText(strPath), new Dictionary<string, object>());
        }

        /// <summary>
        /// Runs each statement of the batch, one result per statement; the first error stops the
        /// batch. Parameter names keep their @.
        /// </summary>
        public List<clssResult> funExecute(string strSql, Dictionary<string, object> DicParam)
        {
            lock (this)
            {
                Tokens = funTokens(strSql);
                Pos = 0;
                DicParams = DicParam;
                List<clssResult> results = new List<clssResult>();
                while (Pos < Tokens.Count)
                {
                    // GO is skipped as a separator here, while SQL Server itself rejects GO, which
                    // only client tools split batches on.
                    if (funIs(";") || funIs("GO")) { Pos++; continue; }
                    results.Add(funStatement());
                }
                return results;
            }
        }

        clssResult funStatement()
        {
            string word = funNext().ToUpperInvariant();
            if (word == "CREATE") { funExpect("TABLE"); return funCreate(); }
            if (word == "INSERT") { funExpect("INTO"); return funInsert(); }
            if (word == "SELECT") return funSelect();
            if (word == "BEGIN" || word == "COMMIT")
            {
                // Transactions are only logged here: each statement takes effect at once and
                // nothing can be rolled back, unlike in SQL Server.
                if (funIs("TRAN") || funIs("TRANSACTION")) Pos++;
                else if (word == "BEGIN") throw funError(word);
                Console.WriteLine("  " + word + " TRANSACTION");
                return new clssResult();
            }
            throw funError(word);
        }

        clssResult funCreate()
        {
            clssTable table = new clssTable { Name = funName() };
            funExpect("(");
            do
            {
                clssColumn col = new clssColumn { Name = funNext(), Type = funNext().ToLowerInvariant() };
                if (!new[] { "int", "bit", "datetime", "nvarchar" }.Contains(col.Type))
                    throw new clssSqlError(2715, "Column, parameter, or variable #" + (table.Columns.Count + 1) + ": Cannot find data type " + col.Type + ".");
                if (funIs("("))
                {
                    Pos++;
                    string size = funNext();
                    // MAX becomes 4000 and sizes are never checked on insert, whereas SQL Server
                    // raises a truncation error for text longer than a sized column.
                    col.Size = size.ToUpperInvariant() == "MAX" ? 4000 : int.Parse(size);
                    funExpect(")");
                }
                // The rest of the definition: IDENTITY(1,1), NULL, NOT NULL, PRIMARY KEY.
                int depth = 0;
                // Only IDENTITY is acted on; NOT NULL and PRIMARY KEY are skipped, so nulls and
                // duplicates are stored where SQL Server would refuse them.
                while (depth > 0 || !(funIs(",") || funIs(")")))
                {
                    string t = funNext();
                    if (t.ToUpperInvariant() == "IDENTITY") col.IsIdentity = true;
                    if (t == "(") depth++;
                    if (t == ")") depth--;
                }
                table.Columns.Add(col);
            } while (funNext() == ",");
            if (DicTables.ContainsKey(table.Name))
                throw new clssSqlError(2714, "There is already an object named '" + table.Name + "' in the database.");
            DicTables[table.Name] = table;
            Console.WriteLine("  CREATE TABLE " + table.Name + " (" + table.Columns.Count + " columns)");
            return new clssResult();
        }

        clssResult funInsert()
        {
            clssTable table = funTable(funName());
            List<int> cols = new List<int>();
            funExpect("(");
            do { cols.Add(table.funIndex(funNext())); } while (funNext() == ",");
            funExpect("VALUES");
            funExpect("(");
            List<object> values = new List<object>();
            do { values.Add(funValue()); } while (funNext() == ",");
            if (values.Count != cols.Count)
                throw new clssSqlError(109, "There are more columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.");
            object[] row = new object[table.Columns.Count];
            for (int i = 0; i < row.Length; i++)
                if (table.Columns[i].IsIdentity) row[i] = table.NextIdentity;
            for (int i = 0; i < cols.Count; i++)
                row[cols[i]] = funConvert(values[i], table.Columns[cols[i]].Type);
            if (table.Columns.Any(c => c.IsIdentity)) table.NextIdentity++;
            table.Rows.Add(row);
            Console.WriteLine("  INSERT INTO " + table.Name + ": 1 row (" + string.Join(", ", row.Select(v => v == null ? "NULL" : v.ToString())) + ")");
            return new clssResult { Count = 1 };
        }

        clssResult funSelect()
        {
            funExpect("*");
            funExpect("FROM");
            string name = funName();
            clssTable table = name == "INFORMATION_SCHEMA.COLUMNS" ? funColumnsView() : funTable(name);
            List<KeyValuePair<int, object>> terms = new List<KeyValuePair<int, object>>();
            if (funIs("WHERE"))
            {
                do
                {
                    Pos++;
                    int col = table.funIndex(funNext());
                    funExpect("=");
                    terms.Add(new KeyValuePair<int, object>(col, funConvert(funValue(), table.Columns[col].Type)));
                } while (funIs("AND"));
            }
            clssResult result = new clssResult { Columns = table.Columns };
            // Equals lets a NULL term match null cells, so a = NULL finds rows here but none in
            // SQL Server under ANSI_NULLS; strings compare ordinally, not by collation.
            result.Rows = table.Rows.Where(r => terms.All(t => Equals(r[t.Key], t.Value))).ToList();
            result.Count = result.Rows.Count;
            Console.WriteLine("  SELECT FROM " + name + ": " + result.Count + " rows");
            return result;
        }

        /// <summary>INFORMATION_SCHEMA.COLUMNS over the tables as they stand now.</summary>
        clssTable funColumnsView()
        {
            // Only three of the view's columns exist here, so a WHERE on another, such as
            // DATA_TYPE, fails with 207, unlike in SQL Server.
            clssTable view = new clssTable { Name = "COLUMNS" };
            view.Columns.Add(new clssColumn { Name = "TABLE_NAME", Type = "nvarchar", Size = 128 });
            view.Columns.Add(new clssColumn { Name = "COLUMN_NAME", Type = "nvarchar", Size = 128 });
            view.Columns.Add(new clssColumn { Name = "ORDINAL_POSITION", Type = "int" });
            foreach (clssTable t in DicTables.Values)
                for (int i = 0; i < t.Columns.Count; i++)
                    view.Rows.Add(new object[] { t.Name, t.Columns[i].Name, i + 1 });
            return view;
        }

        clssTable funTable(string strName)
        {
            clssTable table;
            if (!DicTables.TryGetValue(strName, out table))
                throw new clssSqlError(208, "Invalid object name '" + strName + "'.");
            return table;
        }

        /// <summary>A literal, NULL, @parameter, GETDATE() or CONVERT(type, value, style).</summary>
        object funValue()
        {
            string t = funNext();
            if (t.StartsWith("'")) return t.Substring(1);
            if (t.StartsWith("@"))
            {
                object v;
                if (!DicParams.TryGetValue(t, out v)) throw new clssSqlError(137, "Must declare the scalar variable \"" + t + "\".");
                return v;
            }
            if (char.IsDigit(t[0]) || t == "-") return t == "-" ? -int.Parse(funNext()) : int.Parse(t);
            switch (t.ToUpperInvariant())
            {
                case "NULL": return null;
                case "GETDATE":
                    funExpect("(");
                    funExpect(")");
                    return DateTime.Now;
                case "CONVERT":
                    funExpect("(");
                    string type = funNext().ToLowerInvariant();
                    funExpect(",");
                    object value = funValue();
                    // The style is read and ignored; funConvert tries its fixed formats instead of
                    // reading the text by that style as SQL Server does.
                    if (funIs(",")) { Pos++; funNext(); }
                    funExpect(")");
                    return funConvert(value, type);
            }
            throw funError(t);
        }

        /// <summary>Converts a value to a column type as SQL Server's implicit conversion does.</summary>
        public static object funConvert(object value, string strType)
        {
            if (value == null) return null;
            try
            {
                switch (strType)
                {
                    case "int": return Convert.ToInt32(value, CultureInfo.InvariantCulture);
                    case "bit":
                        // Any text but 1 or true gives false here, while SQL Server converts other
                        // numbers by their value and refuses other text.
                        if (value is string) return ((string)value).Trim() == "1" || ((string)value).Trim().ToLowerInvariant() == "true";
                        return Convert.ToInt32(value) != 0;
                    case "datetime":
                        if (value is DateTime) return value;
                        return DateTime.ParseExact(value.ToString(), new[] { "dd/MM/yyyy", "dd/MM/yyyy HH:mm:ss", "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
                    case "nvarchar": return Convert.ToString(value, CultureInfo.InvariantCulture);
                }
            }
            catch (FormatException)
            {
                throw new clssSqlError(245, "Conversion failed when converting the nvarchar value '" + value + "' to data type " + strType + ".");
            }
            throw new clssSqlError(243, "Type " + strType + " is not a defined system type.");
        }

        /// <summary>Splits SQL into words, 'strings' (kept with a leading '), @names and symbols.</summary>
        static List<string> funTokens(string s)
        {
            List<string> list = new List<string>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < s.Length && s[i + 1] == '-') { while (i < s.Length && s[i] != '\n') i++; continue; }
                if ((c == 'N' || c == 'n') && i + 1 < s.Length && s[i + 1] == '\'') { i++; c = '\''; }
                if (c == '\'')
                {
                    StringBuilder sb = new StringBuilder("'");
                    i++;
                    while (true)
                    {
                        if (i >= s.Length) throw new clssSqlError(105, "Unclosed quotation mark after the character string ''.");
                        if (s[i] == '\'' && i + 1 < s.Length && s[i + 1] == '\'') { sb.Append('\''); i += 2; }
                        else if (s[i] == '\'') { i++; break; }
                        else sb.Append(s[i++]);
                    }
                    list.Add(sb.ToString());
                }
                else if (c == '[')
                {
                    int end = s.IndexOf(']', i);
                    list.Add(s.Substring(i + 1, end - i - 1));
                    i = end + 1;
                }
                else if (char.IsLetterOrDigit(c) || c == '_' || c == '@')
                {
                    int start = i;
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@')) i++;
                    list.Add(s.Substring(start, i - start));
                }
                else { list.Add(c.ToString()); i++; }
            }
            return list;
        }

        /// <summary>A table name; dbo. is dropped, INFORMATION_SCHEMA.X kept whole.</summary>
        string funName()
        {
            string name = funNext();
            while (funIs("."))
            {
                Pos++;
                string part = funNext();
                name = name.ToUpperInvariant() == "INFORMATION_SCHEMA" ? "INFORMATION_SCHEMA." + part.ToUpperInvariant() : part;
            }
            return name;
        }

        bool funIs(string s)
        {
            return Pos < Tokens.Count && string.Equals(Tokens[Pos], s, StringComparison.OrdinalIgnoreCase);
        }

        string funNext()
        {
            if (Pos >= Tokens.Count) throw new clssSqlError(102, "Incorrect syntax near the end of the batch.");
            return Tokens[Pos++];
        }

        void funExpect(string s)
        {
            string t = funNext();
            if (!string.Equals(t, s, StringComparison.OrdinalIgnoreCase)) throw funError(t);
        }

        static clssSqlError funError(string near)
        {
            return new clssSqlError(102, "Incorrect syntax near '" + near.TrimStart('\'') + "'.");
        }
    }
}
