/*
 * Evaluates a small infix expression language over numbers, quoted strings, booleans and named
 * symbols. The constructor pads operator characters with spaces, wraps the text in parentheses,
 * splits it on spaces, and converts the tokens to postfix with an operator stack. Solve then runs
 * the postfix sequence on the same stack, keeping each intermediate result as text that
 * GetTypedOperand re-parses into double, long, string or bool. Non-literal names are looked up
 * through the GetSymbolValue event or else the symbol table, and "=" writes back into that table.
 */
using Zenrilin;
using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace Zenrilin.ExpEvaluate
{
    /// <summary>
    /// Evaluate passes the right operand as t1 and the left as t2, so "x + 2.5" with a long x
    /// reports a conversion from x to 2.5.
    /// </summary>
    public class InvalidTypeConversionException : Exception
    {
        public InvalidTypeConversionException(string t1, string t2)
        {
            tok1 = t1;
            tok2 = t2;
        }

        public override string Message
        {
            get { return "Invalid Type conversion from " + tok2 + " to " + tok1 + "!"; }
        }

        protected string tok1, tok2;
    }

    public class InvalidIdentifierException : Exception
    {
        public InvalidIdentifierException(string id)
        {
            identifier = id;
        }

        public override string Message
        {
            get { return "The token identifier " + identifier + " is invalid!"; }
        }

        protected string identifier;
    }

    public class MalformedExpException : Exception
    {
        public MalformedExpException()
        {
        }

        public override string Message
        {
            get { return "Error: The expression is malformed!"; }
        }
    }

    public class InvalidOperationOnType : Exception
    {
        private string operation = "";
        private string type = "";

        public InvalidOperationOnType(string opr, string tp)
        {
            operation = opr;
            type = tp;
        }

        public override string Message
        {
            get { return "Operation " + operation + " is not permitted on type " + type; }
        }
    }

    /// <summary>
    /// The type code is taken once from the constructor's value, which must not be null because
    /// GetType is called on it. Assigning Value later leaves FieldType unchanged.
    /// </summary>
    public class Field
    {
        protected string field_name = "";
        protected object field_value;
        protected TypeCode field_type_code;

        public Field(object f_val, string name)
        {
            field_value = f_val;
            field_name = name;
            field_type_code = Type.GetTypeCode(field_value.GetType());
        }

        public object Value
        {
            get { return field_value; }
            set { field_value = value; }
        }

        public TypeCode FieldType
        {
            get { return field_type_code; }
        }
    }

    public class ExpressionEvaluator
    {
        /// <summary>
        /// infix is replaced by the split result. postfix has 100 fixed slots, and Solve treats the
        /// first null slot as its end, so operands, operators and empty tokens together must fit in
        /// 100.
        /// </summary>
        protected string[] infix = new string[100];
        protected string[] postfix = new string[100];

        /// <summary>
        /// "and" and "or" are absent from separators, so they become tokens only when the input
        /// already surrounds them with spaces.
        /// </summary>
        protected string[] operators = new string[] {"*", "/", "+", "-", "&&", "and", "||", "or", "=", "=="};

        /// <summary>
        /// String literals are split like any other text, so a quoted string cannot contain spaces
        /// or these characters.
        /// </summary>
        protected string[] separators = new string[] {"*", "/", "+", "-", "&&", "||", "=", "(", ")"};

        protected Hashtable precedence = new Hashtable();

        /// <summary>
        /// Shared by InfixToPostfix, which holds operators and parentheses, and by Solve, which
        /// holds operands and results; Solve clears it first.
        /// </summary>
        protected Stack stack = new Stack();
        protected int post_index;
        protected Hashtable symbol_table;

        /// <summary>
        /// The chained constructor parses first, then the table is stored. The Hashtable is a
        /// reference, so values assigned by "=" show up in the caller's table.
        /// </summary>
        public ExpressionEvaluator(string exp, ref Hashtable sym) : this(exp)
        {
            symbol_table = sym;
        }

        public event GetSymbolValueHandler GetSymbolValue;

        /// <summary>
        /// A subscribed handler takes precedence, and the table is not consulted even if the
        /// handler returns null. Callers treat null as an unknown identifier.
        /// </summary>
        protected object DoGetSymbolValue(string aSymbol)
        {
            if (GetSymbolValue != null)
                return GetSymbolValue(aSymbol);
            else if (symbol_table != null)
                return symbol_table[aSymbol];
            else
                return null;
        }

        public ExpressionEvaluator(String exp)
        {
            // Lower numbers bind tighter. "*" and "/" share a level, as do "+" and "-", so
            // "a - b + c" pops "-" when "+" arrives. "(" has the
            // highest number so that no operator pops it.
            precedence.Add("*", 0);
            precedence.Add("/", 0);
            precedence.Add("+", 2);
            precedence.Add("-", 2);
            precedence.Add("!=", 4);
            precedence.Add("=", 5);
            precedence.Add("==", 6);
            precedence.Add("&&", 7);
            precedence.Add("and", 8);
            precedence.Add("||", 9);
            precedence.Add("or", 10);
            precedence.Add("(", 11);

            // Padding lets Split separate "a+b" into a, + and b. Doubled spaces produce empty
            // tokens, which pass into postfix and are skipped by Solve.
            foreach (string operation in separators)
                exp = exp.Replace(operation, " " + operation + " ");

            // Padding "=" turned "==" into " =  = "; this rejoins it.
            exp = exp.Replace("=  =", "==");

            // The outer parentheses keep a "(" at the bottom of the stack, and the final ")"
            // flushes every remaining operator to postfix.
            exp = "( " + exp + " )";

            infix = exp.Split(' ');

            InfixToPostfix();
        }

        protected void InfixToPostfix()
        {
            for (int i = 0; i < infix.Length;)
            {
                infix[i] = infix[i].Trim();

                if (infix[i] == "(")
                {
                    stack.Push(infix[i++]);
                    continue;
                }

                if (IsOperator(infix[i]))
                {
                    if (stack.Count == 0)
                    {
                        stack.Push(infix[i++]);
                        continue;
                    }

                    while (true)
                    {
                        object top = stack.Peek();

                        // For "a * b + c", "+" (2) arrives with "*" (0) on top, and 2 >= 0 pops
                        // "*". Then "(" (11) stops the loop and "+" is pushed, giving the postfix
                        // a b * c +.
                        if ((int) precedence[infix[i]] >= (int) precedence[top])
                        {
                            postfix[post_index++] = (string) stack.Pop();
                        }
                        else
                        {
                            stack.Push(infix[i++]);
                            break;
                        }
                    }
                }
                else if (infix[i] != "(" && infix[i] != ")")
                {
                    postfix[post_index++] = infix[i++];
                    continue;
                }

                // An operator branch that has already advanced i also reaches here, so a ")" that
                // directly follows is handled in the same pass.
                if (infix[i] == ")")
                {
                    string top;

                    while ((top = (string) stack.Pop()) != "(")
                        postfix[post_index++] = top;

                    i++;
                }
            }
        }

        protected bool IsOperator(string str)
        {
            foreach (string op in operators)
                if (op == str)
                    return true;

            return false;
        }

        /// <summary>
        /// Operands are pushed as raw token text. On an operator the first pop is the right operand
        /// and the second the left. For "7 - 2", Evaluate gets operand1 "2" and operand2 "7", and
        /// GetResult computes 7 - 2 = 5. postfix is not modified, so Solve can be called again, for
        /// example after symbol values change.
        /// </summary>
        public object Solve()
        {
            stack.Clear();

            foreach (string s in postfix)
            {
                if (s != "")
                {
                    if (s == null)
                        break;

                    if (IsOperator(s))
                    {
                        string op1;

                        if ((op1 = (string) stack.Pop()) == null)
                            throw new MalformedExpException();

                        string op2;

                        if ((op2 = (string) stack.Pop()) == null)
                            throw new MalformedExpException();

                        string R1 = Evaluate(s, op1, op2);
                        stack.Push(R1);
                    }
                    else
                        stack.Push(s);
                }
            }

            object result = null;
            string lit;

            lit = (string) stack.Pop();

            // The final value is typed like any operand, so an expression that is a single name
            // evaluates to that symbol's value.
            result = GetTypedOperand(lit);

            if (result == null)
            {
                result = DoGetSymbolValue(lit);

                if (result == null)
                    throw new InvalidIdentifierException(lit);
            }

            return result;
        }

        public object SolveStringResult()
        {
            // Convert.ToString formats a double result with the current culture.
            return Convert.ToString(Solve());
        }

        /// <summary>
        /// Each side is a literal when GetTypedOperand recognises it, otherwise a symbol. A symbol
        /// resolving to null raises InvalidIdentifierException.
        /// </summary>
        protected string Evaluate(string opr, string operand1, string operand2)
        {
            object obj1 = GetTypedOperand(operand1);

            if (obj1 == null)
            {
                obj1 = DoGetSymbolValue(operand1);

                if (obj1 == null)
                    throw new InvalidIdentifierException(operand1);
            }

            object obj2 = GetTypedOperand(operand2);

            if (obj2 == null)
            {
                obj2 = DoGetSymbolValue(operand2);

                if (obj2 == null)
                    throw new InvalidIdentifierException(operand2);
            }

            // GetTypedOperand reads a whole-number literal as double; next to a long operand it is
            // taken as long, so "x + 5" with a long x uses integer arithmetic.
            long whole;
            if (obj1 is double && obj2 is long && long.TryParse(operand1, out whole))
                obj1 = whole;
            if (obj2 is double && obj1 is long && long.TryParse(operand2, out whole))
                obj2 = whole;

            Type t1 = obj1.GetType();
            Type t2 = obj2.GetType();

            // Both sides must have exactly the same TypeCode; x + 2.5 with a long x fails because
            // long and double differ.
            if (!IsValidTypeConversion(Type.GetTypeCode(t1), Type.GetTypeCode(t2)))
                throw new InvalidTypeConversionException(operand1, operand2);

            // For "x = 5", the left name x must already resolve and share the right side's type,
            // then its entry is overwritten with the right value. This happens only with a symbol
            // table and never when the left side is a literal.
            if (opr == "=" && symbol_table != null && GetTypedOperand(operand2) == null)
                symbol_table[operand2] = obj1;

            return GetResult(opr, obj1, obj2);
        }

        /// <summary>
        /// The type code of the right operand selects the arithmetic; Evaluate has already made
        /// both sides share it. Results are returned as text, with strings re-quoted, so the next
        /// GetTypedOperand call restores their type.
        /// </summary>
        protected string GetResult(string opr, object obj1, object obj2)
        {
            TypeCode type = Type.GetTypeCode(obj1.GetType());
            string Op1 = obj1.ToString();
            string Op2 = obj2.ToString();
            double dTemp;
            long nTemp;

            switch (opr)
            {
                case "+":
                    if (type == TypeCode.String)
                        return "\"" + Op2 + Op1 + "\"";
                    if (type == TypeCode.Int64)
                    {
                        nTemp = long.Parse(Op2) + long.Parse(Op1);
                        return nTemp.ToString();
                    }

                    if (type == TypeCode.Double)
                    {
                        dTemp = double.Parse(Op2) + double.Parse(Op1);
                        return dTemp.ToString();
                    }
                    throw new InvalidOperationOnType(opr, type.ToString());

                case "-":
                    if (type == TypeCode.Int64)
                    {
                        nTemp = long.Parse(Op2) - long.Parse(Op1);
                        return nTemp.ToString();
                    }

                    if (type == TypeCode.Double)
                    {
                        dTemp = double.Parse(Op2) - double.Parse(Op1);
                        return dTemp.ToString();
                    }
                    throw new InvalidOperationOnType(opr, type.ToString());

                case "*":
                    if (type == TypeCode.Int64)
                    {
                        nTemp = long.Parse(Op1) * long.Parse(Op2);
                        return nTemp.ToString();
                    }

                    if (type == TypeCode.Double)
                    {
                        dTemp = double.Parse(Op1) * double.Parse(Op2);
                        return dTemp.ToString();
                    }
                    throw new InvalidOperationOnType(opr, type.ToString());

                // Long division truncates, so 7 / 2 with long symbols gives 3. Two literals are
                // both doubles and give 3.5.
                case "/":
                    if (type == TypeCode.Int64)
                    {
                        return (long.Parse(Op2) / long.Parse(Op1)).ToString();
                    }

                    if (type == TypeCode.Double)
                    {
                        return (double.Parse(Op2) / double.Parse(Op1)).ToString();
                    }
                    throw new InvalidOperationOnType(opr, type.ToString());

                case "&&":
                case "and":
                    // Compares the lower-cased text of the two Boolean values, "True" or "False".
                    if (type == TypeCode.Boolean)
                    {
                        if (Op1.ToLower() == "true" && Op2.ToLower() == "true")
                            return true.ToString();
                        else
                            return false.ToString();
                    }
                    throw new InvalidOperationOnType(opr, type.ToString());

                case "||":
                case "or":
                    if (type == TypeCode.Boolean)
                    {
                        if (Op1.ToLower() == "true" || Op2.ToLower() == "true")
                            return true.ToString();
                        else
                            return false.ToString();
                    }
                    throw new InvalidOperationOnType(opr, type.ToString());

                // Returns the right-hand value as text; the table write happened in Evaluate.
                case "=":
                    if (type == TypeCode.String)
                        return "\"" + Op1 + "\"";
                    return Op2 = Op1;

                // Compares the text of the values, so the literals 2 and 2.0 both parse to double
                // 2 and are equal.
                case "==":
                    if (Op1 == Op2)
                        return true.ToString();
                    else
                        return false.ToString();

                default:
                    return null;
            }
        }

        /// <summary>
        /// Type codes must be identical. A symbol holding a boxed int has TypeCode Int32 and never
        /// matches a literal, which is double or long.
        /// </summary>
        public bool IsValidTypeConversion(TypeCode t1, TypeCode t2)
        {
            if (t1 == t2)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Tries double, long, quoted string and then bool, returning the first successful parse,
        /// or null, which callers treat as a symbol name. The patterns are not anchored and act
        /// only as pre-filters; the Parse calls decide. A token such as "x1" contains a digit,
        /// fails double.Parse and falls through.
        /// </summary>
        protected object GetTypedOperand(string operand)
        {
            string Intpattern = @"([0-9])+";
            string Doublepattern = @"(?:[0-9]*\.)?[0-9]+";
            string Stringpattern = "\"[^\"\\\\\\r\\n]*(?:\\\\.[^\"\\\\\\r\\n]*)*\"";
            string Boolpattern = @"(true|false)+";

            if (Regex.IsMatch(operand, Doublepattern) == true)
            {
                try
                {
                    return (double.Parse(operand));
                }
                catch
                {
                }
            }

            if (Regex.IsMatch(operand, Intpattern) == true)
            {
                try
                {
                    return (long.Parse(operand));
                }
                catch
                {
                }
            }

            if (Regex.IsMatch(operand, Stringpattern) == true)
            {
                try
                {
                    // Strips only the surrounding quote characters; escape sequences inside are
                    // kept as written.
                    return (operand.Substring(1, operand.Length - 2));
                }
                catch
                {
                }
            }

            // bool.Parse ignores case, so TRUE is accepted, while a name such as "istrue" matches
            // the pattern but fails to parse.
            if (Regex.IsMatch(operand.ToLower(), Boolpattern) == true)
            {
                try
                {
                    return (bool.Parse(operand));
                }
                catch
                {
                }
            }

            return null;
        }
    }
}
