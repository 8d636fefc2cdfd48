// Stand-in for the Jet SQL dialect of the Access OLE DB provider: rewrites the program's Jet
// statements into SQLite statements that give Jet's results (see JetFunctions.cs for the functions).
using System.Collections.Generic;
using System.Text;

namespace System.Data.OleDb
{
    /// <summary>
    /// A Jet statement made ready for SQLite. Sql is null when the statement has nothing to do
    /// (ALTER COLUMN). Parameters are named @p1..@pN in the order of the Jet placeholders. A
    /// TRANSFORM statement becomes a grouped SELECT whose last two columns are the pivot value
    /// and the aggregate; IsPivot tells the command to turn those into columns.
    /// </summary>
    internal sealed class JetStatement
    {
        public string Sql;
        public int ParameterCount;
        public bool IsPivot;
    }

    internal static class JetSql
    {
        private enum Kind
        {
            Word,
            Number,
            Text,
            Bracket,
            Parameter,
            Symbol,
            Group,
            Raw
        }

        private sealed class Node
        {
            public Kind Kind;
            public string Text;
            public List<Node> Children;

            public Node(Kind kind, string text)
            {
                Kind = kind;
                Text = text;
            }

            public bool Is(string text)
            {
                return (Kind == Kind.Word || Kind == Kind.Symbol) &&
                    string.Equals(Text, text, StringComparison.OrdinalIgnoreCase);
            }
        }

        // Words that end an operand: an arithmetic run never reaches across them.
        private static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "DISTINCT", "ALL", "FROM", "WHERE", "GROUP", "BY", "HAVING", "ORDER", "ASC",
            "DESC", "AS", "ON", "JOIN", "INNER", "LEFT", "RIGHT", "OUTER", "UNION", "AND", "OR",
            "NOT", "IS", "IN", "LIKE", "BETWEEN", "INSERT", "INTO", "VALUES", "UPDATE", "SET",
            "DELETE", "LIMIT", "TOP", "EXISTS"
        };

        public static JetStatement Translate(string jetSql)
        {
            JetStatement statement = new JetStatement();
            int parameterCount = 0;
            List<Node> tokens = Lex(jetSql, ref parameterCount);
            statement.ParameterCount = parameterCount;

            if (tokens.Count > 0 && (tokens[0].Is("CREATE") || tokens[0].Is("ALTER")))
            {
                statement.Sql = TranslateDefinition(tokens);
                return statement;
            }

            if (tokens.Count > 0 && tokens[0].Is("TRANSFORM"))
            {
                tokens = PivotToGroupedSelect(tokens);
                statement.IsPivot = true;
            }

            statement.Sql = Emit(Process(Nest(tokens)));
            return statement;
        }

        #region Tokens

        private static List<Node> Lex(string sql, ref int parameterCount)
        {
            List<Node> tokens = new List<Node>();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    i++;
                }
                else if (c == '\'' || c == '"')
                {
                    i = SkipQuoted(sql, i);
                    tokens.Add(new Node(Kind.Text, sql.Substring(start, i - start)));
                }
                else if (c == '[')
                {
                    i = IndexOfOutsideQuotes(sql, ']', i + 1);
                    i = (i < 0) ? sql.Length : i + 1;
                    string bracket = sql.Substring(start, i - start);
                    string inner = bracket.Trim('[', ']').Trim();
                    int next = i;
                    while (next < sql.Length && char.IsWhiteSpace(sql[next]))
                    {
                        next++;
                    }
                    if (inner.StartsWith("SELECT", StringComparison.OrdinalIgnoreCase) &&
                        next < sql.Length && sql[next] == '.')
                    {
                        // [SELECT ...]. AS x is Jet's derived table; it becomes (SELECT ...) AS x.
                        Node group = new Node(Kind.Group, null);
                        group.Children = Nest(Lex(inner, ref parameterCount));
                        tokens.Add(group);
                        i = next + 1;
                    }
                    else
                    {
                        tokens.Add(new Node(Kind.Bracket, bracket));
                    }
                }
                else if (c == '?')
                {
                    i++;
                    parameterCount++;
                    tokens.Add(new Node(Kind.Parameter, "@p" + parameterCount));
                }
                else if (c == '@')
                {
                    i++;
                    bool system = i < sql.Length && sql[i] == '@';
                    if (system)
                    {
                        i++;
                    }
                    while (i < sql.Length && IsWordChar(sql[i]))
                    {
                        i++;
                    }
                    if (system)
                    {
                        // @@IDENTITY: the last AutoNumber given out on this connection.
                        tokens.Add(new Node(Kind.Raw, "last_insert_rowid()"));
                    }
                    else
                    {
                        parameterCount++;
                        tokens.Add(new Node(Kind.Parameter, "@p" + parameterCount));
                    }
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < sql.Length && char.IsDigit(sql[i + 1])))
                {
                    while (i < sql.Length && (char.IsDigit(sql[i]) || sql[i] == '.'))
                    {
                        i++;
                    }
                    tokens.Add(new Node(Kind.Number, sql.Substring(start, i - start)));
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    while (i < sql.Length && IsWordChar(sql[i]))
                    {
                        i++;
                    }
                    tokens.Add(new Node(Kind.Word, sql.Substring(start, i - start)));
                }
                else
                {
                    string pair = (i + 1 < sql.Length) ? sql.Substring(i, 2) : string.Empty;
                    if (pair == "<>" || pair == "<=" || pair == ">=" || pair == "!=" || pair == "||")
                    {
                        i += 2;
                        tokens.Add(new Node(Kind.Symbol, pair));
                    }
                    else
                    {
                        i++;
                        tokens.Add(new Node(Kind.Symbol, c.ToString()));
                    }
                }
            }
            return tokens;
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '$';
        }

        private static int SkipQuoted(string sql, int i)
        {
            char quote = sql[i];
            i++;
            while (i < sql.Length)
            {
                if (sql[i] == quote)
                {
                    if (i + 1 < sql.Length && sql[i + 1] == quote)
                    {
                        i += 2;
                        continue;
                    }
                    return i + 1;
                }
                i++;
            }
            return i;
        }

        private static int IndexOfOutsideQuotes(string sql, char target, int i)
        {
            while (i < sql.Length)
            {
                if (sql[i] == '\'' || sql[i] == '"')
                {
                    i = SkipQuoted(sql, i);
                }
                else if (sql[i] == target)
                {
                    return i;
                }
                else
                {
                    i++;
                }
            }
            return -1;
        }

        // Turns the flat token list into a tree: each parenthesised part becomes one Group node.
        private static List<Node> Nest(List<Node> tokens)
        {
            Stack<List<Node>> open = new Stack<List<Node>>();
            List<Node> current = new List<Node>();
            foreach (Node token in tokens)
            {
                if (token.Is("("))
                {
                    open.Push(current);
                    current = new List<Node>();
                }
                else if (token.Is(")") && open.Count > 0)
                {
                    Node group = new Node(Kind.Group, null);
                    group.Children = current;
                    current = open.Pop();
                    current.Add(group);
                }
                else
                {
                    current.Add(token);
                }
            }
            while (open.Count > 0)
            {
                Node group = new Node(Kind.Group, null);
                group.Children = current;
                current = open.Pop();
                current.Add(group);
            }
            return current;
        }

        private static string Emit(List<Node> nodes)
        {
            StringBuilder text = new StringBuilder();
            Node previous = null;
            foreach (Node node in nodes)
            {
                bool call = previous != null && previous.Kind == Kind.Word && !Keywords.Contains(previous.Text) &&
                    node.Kind == Kind.Group;
                if (previous != null && !call && !previous.Is(".") && !node.Is(".") && !node.Is(","))
                {
                    text.Append(' ');
                }
                text.Append(Emit(node));
                previous = node;
            }
            return text.ToString();
        }

        private static string Emit(Node node)
        {
            return (node.Kind == Kind.Group) ? "(" + Emit(node.Children) + ")" : node.Text;
        }

        #endregion

        #region Statements

        private static List<Node> Process(List<Node> nodes)
        {
            foreach (Node node in nodes)
            {
                if (node.Kind == Kind.Group)
                {
                    node.Children = Process(node.Children);
                }
            }
            nodes = RewriteCalls(nodes);
            nodes = MoveTopToLimit(nodes);
            nodes = DropOrderByBeforeUnion(nodes);
            return RewriteOperators(nodes);
        }

        private static List<Node> RewriteCalls(List<Node> nodes)
        {
            for (int i = 0; i + 1 < nodes.Count; i++)
            {
                Node name = nodes[i];
                Node arguments = nodes[i + 1];
                if (name.Kind != Kind.Word || arguments.Kind != Kind.Group)
                {
                    continue;
                }

                if (name.Is("ISNULL"))
                {
                    // Jet's IsNull(x) function; in SQLite ISNULL is an operator.
                    Node test = new Node(Kind.Group, null);
                    // The rewritten test gives 1 when x is Null, where Jet's IsNull gives True,
                    // which Jet writes as -1.
                    test.Children = new List<Node> { arguments, new Node(Kind.Word, "IS"), new Node(Kind.Word, "NULL") };
                    nodes[i] = test;
                    nodes.RemoveAt(i + 1);
                }
                else if (name.Is("LEFT"))
                {
                    name.Text = "JET_LEFT";
                }
                else if (name.Is("RIGHT"))
                {
                    name.Text = "JET_RIGHT";
                }
                else if (name.Is("FORMAT"))
                {
                    name.Text = "JET_FORMAT";
                }
                else if (name.Is("CHR"))
                {
                    name.Text = "char";
                }
                else if (name.Is("DATE") && arguments.Children.Count == 0)
                {
                    name.Text = "JET_DATE";
                }
            }
            return nodes;
        }

        // SELECT TOP n ... becomes SELECT ... LIMIT n at the end of that SELECT.
        private static List<Node> MoveTopToLimit(List<Node> nodes)
        {
            // LIMIT n returns exactly n rows, while Jet's TOP n with an ORDER BY also returns
            // every row tied with the n-th one.
            for (int i = 1; i + 1 < nodes.Count; i++)
            {
                if (nodes[i].Is("TOP") && nodes[i + 1].Kind == Kind.Number &&
                    (nodes[i - 1].Is("SELECT") || nodes[i - 1].Is("DISTINCT")))
                {
                    Node count = nodes[i + 1];
                    nodes.RemoveRange(i, 2);
                    int end = i;
                    while (end < nodes.Count && !nodes[end].Is("UNION") && !nodes[end].Is(";"))
                    {
                        end++;
                    }
                    nodes.Insert(end, count);
                    nodes.Insert(end, new Node(Kind.Word, "LIMIT"));
                }
            }
            return nodes;
        }

        // Jet accepts an ORDER BY in each branch of a UNION; SQLite only after the last one.
        private static List<Node> DropOrderByBeforeUnion(List<Node> nodes)
        {
            List<Node> result = new List<Node>();
            int orderBy = -1;
            foreach (Node node in nodes)
            {
                if (node.Is("UNION") && orderBy >= 0)
                {
                    result.RemoveRange(orderBy, result.Count - orderBy);
                    orderBy = -1;
                }
                if (node.Is("BY") && result.Count > 0 && result[result.Count - 1].Is("ORDER"))
                {
                    orderBy = result.Count - 1;
                }
                result.Add(node);
            }
            return result;
        }

        #endregion

        #region Operators

        // Jet's &, + and / do not mean what SQLite's do: & joins text (Null as ""), + joins text
        // when both sides are text, and / always divides as real numbers. Each run of operands
        // joined by arithmetic operators is parsed with Jet's precedence (* / before + - before &)
        // and these three operators are rewritten.
        private static List<Node> RewriteOperators(List<Node> nodes)
        {
            List<Node> result = new List<Node>();
            int i = 0;
            while (i < nodes.Count)
            {
                List<string> operands = new List<string>();
                List<string> operators = new List<string>();
                int end = ReadOperand(nodes, i, operands);
                if (end < 0)
                {
                    result.Add(nodes[i]);
                    i++;
                    continue;
                }
                while (end < nodes.Count && IsArithmetic(nodes[end]))
                {
                    int next = ReadOperand(nodes, end + 1, operands);
                    if (next < 0)
                    {
                        break;
                    }
                    operators.Add(nodes[end].Text);
                    end = next;
                }

                if (operators.Contains("+") || operators.Contains("/") || operators.Contains("&"))
                {
                    int position = 0;
                    result.Add(new Node(Kind.Raw, Combine(operands, operators, ref position, 1)));
                }
                else
                {
                    result.AddRange(nodes.GetRange(i, end - i));
                }
                i = end;
            }
            return result;
        }

        private static bool IsArithmetic(Node node)
        {
            return node.Kind == Kind.Symbol &&
                (node.Text == "+" || node.Text == "-" || node.Text == "*" || node.Text == "/" || node.Text == "&");
        }

        // Reads one operand (signs, a value, a dotted name, a call) starting at i and returns
        // the index after it, or -1 when no operand starts there.
        private static int ReadOperand(List<Node> nodes, int i, List<string> operands)
        {
            int start = i;
            while (i < nodes.Count && (nodes[i].Is("-") || nodes[i].Is("+")))
            {
                i++;
            }
            if (i >= nodes.Count || !IsValue(nodes[i]))
            {
                return -1;
            }
            bool name = nodes[i].Kind == Kind.Word || nodes[i].Kind == Kind.Bracket;
            i++;
            while (name && i + 1 < nodes.Count && nodes[i].Is(".") &&
                (nodes[i + 1].Kind == Kind.Word || nodes[i + 1].Kind == Kind.Bracket || nodes[i + 1].Is("*")))
            {
                i += 2;
            }
            if (name && i < nodes.Count && nodes[i].Kind == Kind.Group)
            {
                i++;
            }
            operands.Add(Emit(nodes.GetRange(start, i - start)));
            return i;
        }

        private static bool IsValue(Node node)
        {
            switch (node.Kind)
            {
                case Kind.Word:
                    return !Keywords.Contains(node.Text);
                case Kind.Symbol:
                    return false;
                default:
                    return true;
            }
        }

        private static int Precedence(string op)
        {
            switch (op)
            {
                case "&":
                    return 1;
                case "+":
                case "-":
                    return 2;
                default:
                    return 3;
            }
        }

        // Precedence climbing over operands[position..]; operators[k] stands between operands[k]
        // and operands[k + 1].
        private static string Combine(List<string> operands, List<string> operators, ref int position, int minimum)
        {
            string left = operands[position];
            position++;
            while (position - 1 < operators.Count && Precedence(operators[position - 1]) >= minimum)
            {
                string op = operators[position - 1];
                string right = Combine(operands, operators, ref position, Precedence(op) + 1);
                switch (op)
                {
                    case "&":
                        left = "(COALESCE(" + left + ", '') || COALESCE(" + right + ", ''))";
                        break;
                    case "+":
                        left = "JET_ADD(" + left + ", " + right + ")";
                        break;
                    case "/":
                        left = "(CAST(" + left + " AS REAL) / " + right + ")";
                        break;
                    default:
                        left = left + " " + op + " " + right;
                        break;
                }
            }
            return left;
        }

        #endregion

        #region TRANSFORM and DDL

        // TRANSFORM agg [AS x] SELECT cols FROM ... GROUP BY g [ORDER BY o] PIVOT p
        // becomes SELECT cols, p, agg FROM ... GROUP BY g, p ORDER BY (o or the row columns).
        private static List<Node> PivotToGroupedSelect(List<Node> tokens)
        {
            int select = IndexAtTopLevel(tokens, "SELECT", 0);
            int pivot = IndexAtTopLevel(tokens, "PIVOT", select);
            if (select < 0 || pivot < 0)
            {
                throw new OleDbException("Syntax error in TRANSFORM statement.");
            }

            List<Node> aggregate = tokens.GetRange(1, select - 1);
            if (aggregate.Count > 2 && aggregate[aggregate.Count - 2].Is("AS"))
            {
                aggregate.RemoveRange(aggregate.Count - 2, 2);
            }
            List<Node> pivotValue = tokens.GetRange(pivot + 1, tokens.Count - pivot - 1);
            pivotValue.RemoveAll(delegate (Node node) { return node.Is(";"); });
            List<Node> query = tokens.GetRange(select, pivot - select);

            int from = IndexAtTopLevel(query, "FROM", 0);
            int rowColumns = 1;
            int depth = 0;
            for (int i = 0; i < from; i++)
            {
                depth += query[i].Is("(") ? 1 : query[i].Is(")") ? -1 : 0;
                if (depth == 0 && query[i].Is(","))
                {
                    rowColumns++;
                }
            }
            List<Node> extraColumns = new List<Node> { new Node(Kind.Symbol, ",") };
            extraColumns.AddRange(pivotValue);
            extraColumns.Add(new Node(Kind.Symbol, ","));
            extraColumns.AddRange(aggregate);
            query.InsertRange(from, extraColumns);

            int order = IndexAtTopLevel(query, "ORDER", from);
            int having = IndexAtTopLevel(query, "HAVING", from);
            int groupEnd = (having >= 0) ? having : (order >= 0) ? order : query.Count;
            List<Node> extraGroup = new List<Node> { new Node(Kind.Symbol, ",") };
            extraGroup.AddRange(pivotValue);
            query.InsertRange(groupEnd, extraGroup);

            if (order < 0)
            {
                query.Add(new Node(Kind.Word, "ORDER"));
                query.Add(new Node(Kind.Word, "BY"));
                for (int column = 1; column <= rowColumns; column++)
                {
                    if (column > 1)
                    {
                        query.Add(new Node(Kind.Symbol, ","));
                    }
                    query.Add(new Node(Kind.Number, column.ToString()));
                }
            }
            return query;
        }

        private static int IndexAtTopLevel(List<Node> tokens, string word, int start)
        {
            int depth = 0;
            for (int i = 0; i < tokens.Count; i++)
            {
                depth += tokens[i].Is("(") ? 1 : tokens[i].Is(")") ? -1 : 0;
                if (i >= start && depth == 0 && tokens[i].Is(word))
                {
                    return i;
                }
            }
            return -1;
        }

        // CREATE TABLE and ALTER TABLE as the Restore path writes them: Jet types are given
        // SQLite types (text compares without case), ADD COLUMN a x, b y is split into one
        // statement per column, and ALTER COLUMN does nothing (SQLite columns take any size).
        private static string TranslateDefinition(List<Node> tokens)
        {
            int alter = IndexAtTopLevel(tokens, "ALTER", 1);
            if (tokens[0].Is("ALTER") && alter >= 0 && alter + 1 < tokens.Count && tokens[alter + 1].Is("COLUMN"))
            {
                // Jet changes the column's type or size here; with a null Sql the command runs
                // nothing, so the column keeps its old definition.
                return null;
            }

            int add = IndexAtTopLevel(tokens, "ADD", 1);
            if (tokens[0].Is("ALTER") && add >= 0)
            {
                int first = (add + 1 < tokens.Count && tokens[add + 1].Is("COLUMN")) ? add + 2 : add + 1;
                string head = EmitDefinition(tokens.GetRange(0, add)) + " ADD COLUMN ";
                List<string> statements = new List<string>();
                int depth = 0;
                int start = first;
                for (int i = first; i <= tokens.Count; i++)
                {
                    if (i < tokens.Count)
                    {
                        depth += tokens[i].Is("(") ? 1 : tokens[i].Is(")") ? -1 : 0;
                    }
                    if (i == tokens.Count || (depth == 0 && tokens[i].Is(",")))
                    {
                        statements.Add(head + EmitDefinition(tokens.GetRange(start, i - start)));
                        start = i + 1;
                    }
                }
                return string.Join("; ", statements.ToArray());
            }

            return EmitDefinition(tokens);
        }

        private static string EmitDefinition(List<Node> tokens)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < tokens.Count; i++)
            {
                Node token = tokens[i];
                if (text.Length > 0 && !tokens[i - 1].Is("(") && !token.Is(")") && !token.Is(","))
                {
                    text.Append(' ');
                }
                if (token.Is("MEMO"))
                {
                    text.Append("TEXT");
                }
                else if (token.Is("SINGLE") || token.Is("DOUBLE"))
                {
                    text.Append("REAL");
                }
                else if (token.Is("TEXT"))
                {
                    text.Append("TEXT");
                    if (i + 3 < tokens.Count && tokens[i + 1].Is("(") && tokens[i + 3].Is(")"))
                    {
                        text.Append("(" + tokens[i + 2].Text + ")");
                        i += 3;
                    }
                    text.Append(" COLLATE NOCASE");
                }
                else
                {
                    text.Append(token.Text);
                }
            }
            return text.ToString();
        }

        #endregion
    }
}
