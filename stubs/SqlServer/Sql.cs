// Part of the SQL Server stand-in (see Program.cs): T-SQL tokens and the statement tree of a
// batch. Statements are split at ";" or where a new statement begins (SELECT, ALTER, RESTORE,
// ...), as T-SQL allows; IF/ELSE, BEGIN...END and CREATE PROCEDURE are kept as structure.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    enum TokenKind { Word, Name, String, Number, Variable, Symbol }

    class Token
    {
        public TokenKind Kind;
        public string Text;
        public int Start, End;

        public bool Is(params string[] words)
        {
            return Kind == TokenKind.Word && words.Any(w => w.Equals(Text, StringComparison.OrdinalIgnoreCase));
        }

        public bool IsSymbol(string s) { return Kind == TokenKind.Symbol && Text == s; }

        public bool IsIdentifier { get { return Kind == TokenKind.Word || Kind == TokenKind.Name; } }

        public override string ToString() { return Text; }
    }

    class Statement
    {
        public List<Token> Tokens = new List<Token>();
        public List<Token> Condition;
        public Statement Then, Else;
        public List<Statement> Block;
        public string ProcedureName, ProcedureBody;
    }

    static class Sql
    {
        static readonly string[] Starters = { "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "ALTER", "DROP", "BACKUP", "RESTORE", "IF", "ELSE", "BEGIN", "END", "EXEC", "EXECUTE", "SET", "BULK" };

        public static List<Token> Tokenize(string sql)
        {
            List<Token> tokens = new List<Token>();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                int start = i;
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    while (i < sql.Length && sql[i] != '\n') i++;
                    continue;
                }
                if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
                {
                    int e = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = e < 0 ? sql.Length : e + 2;
                    continue;
                }
                Token t = new Token { Start = start };
                // A string with no closing quote takes the rest of the batch as its text here,
                // where SQL Server raises an unclosed quotation mark error.
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < sql.Length && sql[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    StringBuilder s = new StringBuilder();
                    i++;
                    while (i < sql.Length)
                    {
                        if (sql[i] == '\'')
                        {
                            if (i + 1 < sql.Length && sql[i + 1] == '\'') { s.Append('\''); i += 2; continue; }
                            i++;
                            break;
                        }
                        s.Append(sql[i++]);
                    }
                    t.Kind = TokenKind.String; t.Text = s.ToString();
                }
                else if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    StringBuilder s = new StringBuilder();
                    i++;
                    while (i < sql.Length)
                    {
                        if (sql[i] == close)
                        {
                            if (i + 1 < sql.Length && sql[i + 1] == close) { s.Append(close); i += 2; continue; }
                            i++;
                            break;
                        }
                        s.Append(sql[i++]);
                    }
                    t.Kind = TokenKind.Name; t.Text = s.ToString();
                }
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    i++;
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || sql[i] == '#' || sql[i] == '$')) i++;
                    t.Text = sql.Substring(start, i - start);
                    t.Kind = c == '@' ? TokenKind.Variable : TokenKind.Word;
                }
                else if (char.IsDigit(c))
                {
                    while (i < sql.Length && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    // Only digits and dots make a number here, so 1e5 or a binary constant like
                    // 0x1F splits into a number token and a word. SQL Server reads each as a
                    // single float or binary constant.
                    t.Kind = TokenKind.Number; t.Text = sql.Substring(start, i - start);
                }
                else
                {
                    string two = i + 1 < sql.Length ? sql.Substring(i, 2) : "";
                    if (two == "<>" || two == "<=" || two == ">=" || two == "!=") { t.Text = two; i += 2; }
                    else { t.Text = c.ToString(); i++; }
                    t.Kind = TokenKind.Symbol;
                }
                t.End = i;
                tokens.Add(t);
            }
            return tokens;
        }

        public static List<Statement> Parse(string sql)
        {
            List<Token> tokens = Tokenize(sql);
            int i = 0;
            return ParseList(sql, tokens, ref i, false);
        }

        static List<Statement> ParseList(string sql, List<Token> t, ref int i, bool inBlock)
        {
            List<Statement> list = new List<Statement>();
            while (i < t.Count)
            {
                if (t[i].IsSymbol(";")) { i++; continue; }
                if (inBlock && t[i].Is("END")) { i++; return list; }
                list.Add(ParseStatement(sql, t, ref i));
            }
            if (inBlock) throw new SqlError(102, "Incorrect syntax near the end of the batch: BEGIN without END.");
            return list;
        }

        static Statement ParseStatement(string sql, List<Token> t, ref int i)
        {
            Statement s = new Statement();
            if (t[i].Is("IF"))
            {
                i++;
                s.Condition = ReadSimple(t, ref i, true);
                if (i >= t.Count) throw new SqlError(102, "Incorrect syntax near the end of the IF statement.");
                s.Then = ParseStatement(sql, t, ref i);
                while (i < t.Count && t[i].IsSymbol(";")) i++;
                if (i < t.Count && t[i].Is("ELSE"))
                {
                    i++;
                    s.Else = ParseStatement(sql, t, ref i);
                }
                return s;
            }
            // Any BEGIN opens a block that needs an END. So BEGIN TRANSACTION, a statement of its
            // own in SQL Server, raises error 102 here unless an END follows.
            if (t[i].Is("BEGIN"))
            {
                i++;
                s.Block = ParseList(sql, t, ref i, true);
                return s;
            }
            if (t[i].Is("CREATE", "ALTER") && i + 2 < t.Count && t[i + 1].Is("PROC", "PROCEDURE"))
            {
                int n = i + 2;
                s.ProcedureName = ReadName(t, ref n).Last();
                while (n < t.Count && !t[n].Is("AS")) n++;
                if (n >= t.Count) throw new SqlError(102, "Incorrect syntax near '" + s.ProcedureName + "'.");
                s.ProcedureBody = sql.Substring(t[n].End);
                s.Tokens = t.GetRange(i, 2);
                i = t.Count;
                return s;
            }
            s.Tokens = ReadSimple(t, ref i, false);
            return s;
        }

        /// <summary>The parts of a dotted name ("db..table" gives db, "", table).</summary>
        public static List<string> ReadName(List<Token> t, ref int i)
        {
            List<string> parts = new List<string>();
            if (i < t.Count && t[i].IsIdentifier) parts.Add(t[i++].Text);
            while (i < t.Count && t[i].IsSymbol("."))
            {
                i++;
                if (i < t.Count && t[i].IsIdentifier) parts.Add(t[i++].Text);
                else parts.Add("");
            }
            return parts;
        }

        /// <summary>Tokens up to the end of one simple statement (or an IF condition).</summary>
        static List<Token> ReadSimple(List<Token> t, ref int i, bool condition)
        {
            List<Token> list = new List<Token>();
            int depth = 0, caseDepth = 0;
            bool insertHasSource = false;
            while (i < t.Count)
            {
                Token k = t[i];
                if (k.IsSymbol("(")) depth++;
                else if (k.IsSymbol(")")) depth--;
                else if (k.IsSymbol(";") && depth == 0) { i++; break; }
                else if (k.Is("CASE")) caseDepth++;
                else if (k.Is("END") && caseDepth > 0) caseDepth--;
                else if (depth == 0 && k.Kind == TokenKind.Word && Starters.Contains(k.Text.ToUpperInvariant()) && (list.Count > 0 || condition))
                {
                    Token prev = list.Count > 0 ? list[list.Count - 1] : null;
                    Token first = list.Count > 0 ? list[0] : null;
                    bool continues = prev != null && prev.IsSymbol(".");
                    if (!condition && first != null)
                    {
                        if (k.Is("SELECT") && prev.Is("UNION", "ALL", "EXCEPT", "INTERSECT")) continues = true;
                        if (k.Is("SELECT", "EXEC", "EXECUTE") && first.Is("INSERT") && !insertHasSource) { continues = true; insertHasSource = true; }
                        if (k.Is("SET") && first.Is("UPDATE", "ALTER")) continues = true;
                        if (k.Is("INSERT") && prev.Is("BULK")) continues = true;
                        if (k.Is("IF") && prev.Is("TABLE", "VIEW", "PROCEDURE", "PROC", "DATABASE")) continues = true;
                    }
                    if (!continues) break;
                }
                if (k.Is("VALUES")) insertHasSource = true;
                list.Add(k);
                i++;
            }
            return list;
        }
    }
}
