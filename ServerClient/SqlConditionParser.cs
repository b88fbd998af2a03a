/*
 * Rewrites client query text into SQL that contains only what a small grammar accepts. The private
 * constructor splits the whole text into tokens up front. A recursive-descent walk (Expression,
 * then Term, then Factor) then advances the single cursor position over that list. Each public
 * entry point builds a parser, runs one production and calls End, so leftover tokens are rejected.
 * Value either adds a SqlFilterParameter to the shared collection and emits its name, or, when the
 * collection is null (Normalize), writes the literal back inline.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using GarteZa.Logistics.Data;

namespace ServerClient
{
    /// <summary>
    /// 解析客户端传入的查询条件、排序和查询语句：只接受“列或值 比较符 值”以 AND/OR/NOT 和括号组合的条件，
    /// 列名只能是字母、数字和下划线，值作为参数 @Param0、@Param1……传递（Normalize 时按 '' 转义写回）。
    /// 不符合的文本抛出 ArgumentException。
    /// </summary>
    public class SqlConditionParser
    {
        /// <summary>
        /// \G anchors each match at the end of the previous one, so the loop stops at the first
        /// character no alternative fits. The string alternative comes before the name alternative
        /// so N'x' is read as one string, not as the name N. Two-character operators are listed
        /// before single ones, so "Qty&gt;=5" gives Qty, &gt;=, 5.
        /// </summary>
        private static readonly Regex TokenRegex = new Regex(@"\G\s*(?:(?<str>N?'(?:[^']|'')*')|(?<num>-?\d+(?:\.\d+)?)|\[(?<name>[A-Za-z_][A-Za-z0-9_]*)\]|(?<name>[A-Za-z_][A-Za-z0-9_]*)|(?<op><>|!=|<=|>=|[=<>(),*]))");
        /// <summary>
        /// Words that must not be used as bare column names; a bracketed name such as [Order] is
        /// still accepted by Column.
        /// </summary>
        private static readonly string[] Keywords = { "AND", "OR", "NOT", "LIKE", "IN", "IS", "NULL", "BETWEEN", "SELECT", "DISTINCT", "FROM", "WHERE", "ORDER", "BY", "ASC", "DESC" };

        private readonly List<Match> tokens = new List<Match>();
        private readonly SqlFilterParameterCollection parameters;
        private int position;

        private SqlConditionParser(string text, bool parameterized)
        {
            // A null collection is the signal Value uses to emit literals inline instead of
            // parameters.
            parameters = parameterized ? new SqlFilterParameterCollection() : null;
            text = text ?? "";
            int index = 0;
            for (Match m = TokenRegex.Match(text); m.Success && m.Length > 0; m = TokenRegex.Match(text, index))
            {
                tokens.Add(m);
                index = m.Index + m.Length;
            }
            // Text after the last match means a character the regex cannot read. For example "a =
            // 1;" leaves ";" and throws near ";".
            if (text.Substring(index).Trim().Length > 0)
                throw Error(text.Substring(index));
        }

        /// <summary>
        /// 条件（不含 WHERE）改写为带参数的条件；空条件得到空的 FilterExpression
        /// </summary>
        public static SqlFilterParameterCollection ParseWhere(string where)
        {
            SqlConditionParser parser = new SqlConditionParser(where, true);
            // An empty or null condition has no tokens and yields an empty FilterExpression
            // instead of a parse error.
            parser.parameters.FilterExpression = parser.tokens.Count == 0 ? "" : parser.Expression();
            parser.End();
            return parser.parameters;
        }

        /// <summary>
        /// 条件（不含 WHERE）按同样规则检查后重新写出，值为转义后的字符串常量
        /// </summary>
        public static string Normalize(string where)
        {
            SqlConditionParser parser = new SqlConditionParser(where, false);
            // There is no empty check here: empty input reaches Value with no token and throws
            // with an empty position text.
            string expression = parser.Expression();
            parser.End();
            return expression;
        }

        /// <summary>
        /// 排序（不含 ORDER BY）：列 [ASC|DESC]，以逗号分隔
        /// </summary>
        public static string ParseOrderBy(string orderBy)
        {
            SqlConditionParser parser = new SqlConditionParser(orderBy, true);
            // A blank sort gives "". Otherwise the whole text must be one OrderList, and End
            // rejects anything after it.
            string order = parser.tokens.Count == 0 ? "" : parser.OrderList();
            parser.End();
            return order;
        }

        /// <summary>
        /// SELECT [DISTINCT] 列|* FROM 表 [WHERE 条件] [ORDER BY 排序] 改写为带参数的查询
        /// </summary>
        public static SqlFilterParameterCollection ParseSelect(string sql)
        {
            SqlConditionParser parser = new SqlConditionParser(sql, true);
            parser.Expect("SELECT");
            // DISTINCT is recognised only directly after SELECT.
            string select = "SELECT " + (parser.Accept("DISTINCT") ? "DISTINCT " : "");
            if (parser.Accept("*"))
                select += "*";
            else
            {
                select += parser.Column();
                while (parser.Accept(","))
                    select += ", " + parser.Column();
            }
            parser.Expect("FROM");
            // The table name goes through Column, so it must be one identifier. "dbo.T" already
            // fails in the constructor because "." is not a token.
            select += " FROM " + parser.Column();
            if (parser.Accept("WHERE"))
                select += " WHERE " + parser.Expression();
            if (parser.Accept("ORDER"))
            {
                parser.Expect("BY");
                select += " ORDER BY " + parser.OrderList();
            }
            parser.End();
            parser.parameters.FilterExpression = select;
            return parser.parameters;
        }

        /// <summary>
        /// 参数转为 SqlHelper 用的 SqlParameter
        /// </summary>
        public static SqlParameter[] GetSqlParameters(SqlFilterParameterCollection parameters)
        {
            // Pairs each parameter's Name with its GetValue() result, keeping the collection's
            // order.
            return parameters.ConvertAll(p => new SqlParameter(p.Name, p.GetValue())).ToArray();
        }

        private string Expression()
        {
            // OR is handled here and AND in Term, so AND binds tighter. "a=1 OR b=2 AND c=3"
            // groups b=2 AND c=3 together, matching SQL's own precedence even though no
            // parentheses are added.
            string expression = Term();
            while (Accept("OR"))
                expression += " OR " + Term();
            return expression;
        }

        private string Term()
        {
            string term = Factor();
            while (Accept("AND"))
                term += " AND " + Factor();
            return term;
        }

        private string Factor()
        {
            if (Accept("NOT"))
                return "NOT " + Factor();
            if (Accept("("))
            {
                string inner = Expression();
                Expect(")");
                return "(" + inner + ")";
            }
            // 左边是列名或常量（如客户端常写的 1=1）
            string column = position < tokens.Count && tokens[position].Groups["name"].Success ? Column() : Value();
            if (Accept("IS"))
            {
                string isNot = Accept("NOT") ? "NOT " : "";
                Expect("NULL");
                return column + " IS " + isNot + "NULL";
            }
            // A NOT after the left side combines only with LIKE, BETWEEN or IN. "a NOT = 1" skips
            // the comparison branch and throws.
            string not = Accept("NOT") ? " NOT" : "";
            if (Accept("LIKE"))
                return column + not + " LIKE " + Value();
            if (Accept("BETWEEN"))
            {
                string low = Value();
                // The AND inside BETWEEN is taken here, so Term never sees it as a conjunction.
                Expect("AND");
                return column + not + " BETWEEN " + low + " AND " + Value();
            }
            if (Accept("IN"))
            {
                Expect("(");
                string list = Value();
                while (Accept(","))
                    list += ", " + Value();
                Expect(")");
                return column + not + " IN (" + list + ")";
            }
            if (not.Length == 0 && position < tokens.Count)
            {
                string op = tokens[position].Groups["op"].Value;
                // Punctuation is excluded from the op group, which leaves only =, <>, !=, <, >, <=
                // and >= as comparisons.
                if (op.Length > 0 && op != "(" && op != ")" && op != "," && op != "*")
                {
                    position++;
                    return column + " " + op + " " + Value();
                }
            }
            throw Error(Current());
        }

        private string OrderList()
        {
            string order = "";
            do
                order += (order.Length > 0 ? ", " : "") + Column() + (Accept("DESC") ? " DESC" : Accept("ASC") ? " ASC" : "");
            while (Accept(","));
            return order;
        }

        private string Column()
        {
            string name = position < tokens.Count ? tokens[position].Groups["name"].Value : "";
            // When position is past the end, name is empty and the check short-circuits before
            // tokens[position] is indexed. A first character of '[' marks a bracketed name, which
            // may be a keyword.
            if (name.Length == 0 || (tokens[position].Value.Trim()[0] != '[' && Array.IndexOf(Keywords, name.ToUpperInvariant()) >= 0))
                throw Error(Current());
            position++;
            return name;
        }

        private string Value()
        {
            Match token = position < tokens.Count ? tokens[position] : null;
            string value;
            if (token != null && token.Groups["str"].Success)
            {
                string quoted = token.Groups["str"].Value;
                // Starts after the first quote, which skips an optional N prefix, drops the
                // closing quote and undoes doubling: N'O''Brien' gives O'Brien.
                value = quoted.Substring(quoted.IndexOf('\'') + 1, quoted.Length - quoted.IndexOf('\'') - 2).Replace("''", "'");
            }
            else if (token != null && token.Groups["num"].Success)
                value = token.Groups["num"].Value;
            else
                throw Error(Current());
            position++;
            if (parameters == null)
                return token.Groups["num"].Success ? value : "'" + value.Replace("'", "''") + "'";
            SqlFilterParameter parameter = new SqlFilterParameter(value, parameters.Count);
            parameters.Add(parameter);
            return parameter.Name;
        }

        private bool Accept(string word)
        {
            if (position >= tokens.Count)
                return false;
            // Words starting with a letter are matched against the name group and others against
            // the op group. The match ignores case, so "and" is accepted as AND.
            Group group = tokens[position].Groups[char.IsLetter(word[0]) ? "name" : "op"];
            // 带方括号的是列名，不作关键字
            if (!group.Success || tokens[position].Value.Trim()[0] == '[' || !string.Equals(group.Value, word, StringComparison.OrdinalIgnoreCase))
                return false;
            position++;
            return true;
        }

        private void Expect(string word)
        {
            if (!Accept(word))
                throw Error(Current());
        }

        private void End()
        {
            // Anything left over after the production fails, e.g. "a = 1 b" throws near b.
            if (position < tokens.Count)
                throw Error(Current());
        }

        private string Current()
        {
            return position < tokens.Count ? tokens[position].Value.Trim() : "";
        }

        private static ArgumentException Error(string near)
        {
            // near is the trimmed token text, or empty when input ended early.
            return new ArgumentException("查询条件不正确，位置：" + near);
        }
    }
}
