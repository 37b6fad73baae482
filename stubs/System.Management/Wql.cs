// Stand-in for the WQL parser of WMI (System.Management throws NotImplementedException under Mono):
//   SELECT * | Property[, Property...] FROM Class [WITHIN seconds] [WHERE condition]
// where a condition joins with AND, OR, NOT and parentheses the comparisons
//   operand (= | <> | != | < | > | <= | >=) operand,  operand IS [NOT] NULL,  operand ISA "Class"
// an operand being a property (Object.Property for an embedded object), a 'string' or "string", a number,
// TRUE, FALSE or NULL. Strings compare without regard to case, as in WQL.
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace System.Management
{
    internal class WqlQuery
    {
        internal List<string> Properties;   // null for *
        internal string ClassName;
        internal double Within;              // seconds, 0 when not given
        internal Condition Where;            // null when not given

        internal static WqlQuery Parse(string text)
        {
            Parser p = new Parser(text ?? "");
            WqlQuery query = new WqlQuery();
            // Only SELECT queries parse here. WQL's ASSOCIATORS OF and REFERENCES OF queries, and
            // the GROUP and HAVING clauses of event queries, fail as invalid in this stub.
            p.Expect("SELECT");
            if (p.Accept("*") == null)
            {
                query.Properties = new List<string>();
                do
                {
                    query.Properties.Add(p.Identifier());
                } while (p.Accept(",") != null);
            }
            p.Expect("FROM");
            query.ClassName = p.Identifier();
            if (p.Accept("WITHIN") != null)
                query.Within = double.Parse(p.Next(), CultureInfo.InvariantCulture);
            if (p.Accept("WHERE") != null)
                query.Where = p.Or();
            if (!p.AtEnd)
                throw Parser.Invalid();
            return query;
        }

        /// <summary>The classes an ISA of the condition names (those an event query watches).</summary>
        internal List<string> IsaClasses()
        {
            List<string> classes = new List<string>();
            Collect(Where, classes);
            return classes;
        }

        static void Collect(Condition c, List<string> classes)
        {
            if (c == null)
                return;
            if (c.Op == "ISA" && c.Right.Literal is string)
                classes.Add((string)c.Right.Literal);
            Collect(c.A, classes);
            Collect(c.B, classes);
        }
    }

    internal class Operand
    {
        internal string Property;   // property path, or null for a literal
        internal object Literal;

        internal object Value(ManagementBaseObject obj)
        {
            if (Property == null)
                return Literal;
            object value = obj;
            foreach (string part in Property.Split('.'))
            {
                ManagementBaseObject current = value as ManagementBaseObject;
                if (current == null)
                    return null;
                value = current[part];
            }
            return value;
        }
    }

    internal class Condition
    {
        internal string Op;          // AND, OR, NOT, ISA, NULL, NOTNULL or a comparison
        internal Condition A, B;
        internal Operand Left, Right;

        internal bool Matches(ManagementBaseObject obj)
        {
            switch (Op)
            {
                case "AND": return A.Matches(obj) && B.Matches(obj);
                case "OR": return A.Matches(obj) || B.Matches(obj);
                case "NOT": return !A.Matches(obj);
                case "NULL": return Left.Value(obj) == null;
                case "NOTNULL": return Left.Value(obj) != null;
                case "ISA":
                    ManagementBaseObject target = Left.Value(obj) as ManagementBaseObject;
                    // Here ISA matches only an object whose class name equals the given one. In
                    // WQL it also matches instances of subclasses of that class.
                    return target != null && string.Equals(target.ClassName, Right.Literal as string, StringComparison.OrdinalIgnoreCase);
            }
            object l = Left.Value(obj), r = Right.Value(obj);
            if (l == null || r == null)
                return false;
            int cmp;
            decimal dl, dr;
            if (l is bool || r is bool)
                cmp = ToBool(l).CompareTo(ToBool(r));
            else if (Number(l, out dl) && Number(r, out dr))
                cmp = dl.CompareTo(dr);
            else
                cmp = string.Compare(Convert.ToString(l, CultureInfo.InvariantCulture), Convert.ToString(r, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
            switch (Op)
            {
                case "=": return cmp == 0;
                case "<>":
                case "!=": return cmp != 0;
                case "<": return cmp < 0;
                case ">": return cmp > 0;
                case "<=": return cmp <= 0;
                default: return cmp >= 0;
            }
        }

        static bool ToBool(object value)
        {
            return (value is bool) ? (bool)value : Convert.ToDecimal(value, CultureInfo.InvariantCulture) != 0;
        }

        static bool Number(object value, out decimal number)
        {
            number = 0;
            if (value is string || value is char || value is Array || value is ManagementBaseObject)
                return false;
            try
            {
                number = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                return true;
            }
            catch (InvalidCastException)
            {
                return false;
            }
        }
    }

    internal class Parser
    {
        readonly List<string> tokens = new List<string>();
        readonly List<bool> quoted = new List<bool>();
        int pos;

        internal Parser(string text)
        {
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (char.IsWhiteSpace(c))
                {
                    i++;
                }
                else if (c == '"' || c == '\'')
                {
                    StringBuilder sb = new StringBuilder();
                    for (i++; i < text.Length && text[i] != c; i++)
                    {
                        if (text[i] == '\\' && i + 1 < text.Length)
                            i++;
                        sb.Append(text[i]);
                    }
                    if (i >= text.Length)
                        throw Invalid();
                    i++;
                    Add(sb.ToString(), true);
                }
                else if ("<>!=".IndexOf(c) >= 0)
                {
                    string op = (i + 1 < text.Length && (text[i + 1] == '=' || (c == '<' && text[i + 1] == '>'))) ? text.Substring(i, 2) : c.ToString();
                    i += op.Length;
                    Add(op, false);
                }
                else if ("*,()".IndexOf(c) >= 0)
                {
                    Add(c.ToString(), false);
                    i++;
                }
                else
                {
                    int start = i;
                    while (i < text.Length && (char.IsLetterOrDigit(text[i]) || "_.-+".IndexOf(text[i]) >= 0))
                        i++;
                    if (i == start)
                        throw Invalid();
                    Add(text.Substring(start, i - start), false);
                }
            }
        }

        void Add(string token, bool isString)
        {
            tokens.Add(token);
            quoted.Add(isString);
        }

        internal static ManagementException Invalid()
        {
            return new ManagementException(ManagementStatus.InvalidQuery, "Invalid query ");
        }

        internal bool AtEnd
        {
            get { return pos >= tokens.Count; }
        }

        internal string Next()
        {
            if (AtEnd)
                throw Invalid();
            return tokens[pos++];
        }

        internal string Accept(string keyword)
        {
            if (!AtEnd && !quoted[pos] && string.Equals(tokens[pos], keyword, StringComparison.OrdinalIgnoreCase))
                return tokens[pos++];
            return null;
        }

        internal void Expect(string keyword)
        {
            if (Accept(keyword) == null)
                throw Invalid();
        }

        internal string Identifier()
        {
            if (AtEnd || quoted[pos] || !(char.IsLetter(tokens[pos][0]) || tokens[pos][0] == '_'))
                throw Invalid();
            return tokens[pos++];
        }

        internal Condition Or()
        {
            Condition c = And();
            while (Accept("OR") != null)
                c = new Condition { Op = "OR", A = c, B = And() };
            return c;
        }

        Condition And()
        {
            Condition c = Factor();
            while (Accept("AND") != null)
                c = new Condition { Op = "AND", A = c, B = Factor() };
            return c;
        }

        Condition Factor()
        {
            if (Accept("NOT") != null)
                return new Condition { Op = "NOT", A = Factor() };
            if (Accept("(") != null)
            {
                Condition inner = Or();
                Expect(")");
                return inner;
            }
            Operand left = Value();
            if (Accept("ISA") != null)
                return new Condition { Op = "ISA", Left = left, Right = Value() };
            if (Accept("IS") != null)
            {
                bool not = Accept("NOT") != null;
                Expect("NULL");
                return new Condition { Op = not ? "NOTNULL" : "NULL", Left = left };
            }
            string op = Next();
            // Only these comparison operators are accepted. WQL's LIKE operator, which this stub
            // lacks, fails here as an invalid query.
            if (Array.IndexOf(new[] { "=", "<>", "!=", "<", ">", "<=", ">=" }, op) < 0)
                throw Invalid();
            return new Condition { Op = op, Left = left, Right = Value() };
        }

        Operand Value()
        {
            bool isString = !AtEnd && quoted[pos];
            string token = Next();
            if (isString)
                return new Operand { Literal = token };
            if (string.Equals(token, "TRUE", StringComparison.OrdinalIgnoreCase))
                return new Operand { Literal = true };
            if (string.Equals(token, "FALSE", StringComparison.OrdinalIgnoreCase))
                return new Operand { Literal = false };
            if (string.Equals(token, "NULL", StringComparison.OrdinalIgnoreCase))
                return new Operand { Literal = null };
            decimal number;
            if (token.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return new Operand { Literal = (decimal)ulong.Parse(token.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture) };
            if (decimal.TryParse(token, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return new Operand { Literal = number };
            if (!(char.IsLetter(token[0]) || token[0] == '_'))
                throw Invalid();
            return new Operand { Property = token };
        }
    }
}
