/*
 * Runs a tiny script language of method calls whose numeric arguments may be arithmetic
 * expressions. AddVariable stores values that Exec substitutes for {Name} placeholders, and
 * AddMethod binds a script name to an object and one of its method names. Exec removes line
 * breaks, fills placeholders, splits on ';' and sends each statement to ExecOneStatement, which
 * cuts out the name and the comma-separated arguments. MethodCall then looks up the method by
 * reflection and converts each argument to its parameter type. Numeric arguments are evaluated by
 * EvaluateArgument and ExecOperator, which compute in double and pass every intermediate value as
 * an invariant-culture string.
 */
using System;
using System.Collections;
using System.Globalization;


namespace Entrepreneur
{
    /// <summary>
    /// Simple scripting language that supports method calls
    /// and calculating parameter expressions.
    /// 
    /// Syntax: MethodName(parameters)
    /// 
    /// Example 1 - first object has method named DeliveredQualityChange:
    /// 
    /// firstObject.DeliveredQualityChange(-0.1000);
    /// 
    /// Example 2 - list of statements separated with ';':
    /// 
    /// firstObject.DeliveredQualityChange(-0.1);
    /// firstObject.DeliveredQualityChange(+0.1);
    /// </summary>
    public class ScriptEngine
    {
        /// <summary>
        /// Maps a placeholder name to its value; a null value is skipped during substitution, so
        /// its {Name} text stays in the statement.
        /// </summary>
        private Hashtable Variables = new Hashtable();
        /// <summary>
        /// Methods maps a script name to a method name and MethodObjects maps the same name to the
        /// instance; AddMethod keeps both tables keyed alike.
        /// </summary>
        private Hashtable Methods = new Hashtable();
        private Hashtable MethodObjects = new Hashtable();

        public void AddVariable(string Name, object Value)
        {
            // Re-adding a name replaces the old value, because Hashtable.Add would throw on a
            // duplicate key.
            if (Variables.Contains(Name))
                Variables.Remove(Name);

            Variables.Add(Name, Value);
        }

        public void AddMethod(string Name, object Instance, string MethodName)
        {
            if (Methods.Contains(Name))
                Methods.Remove(Name);

            if (MethodObjects.Contains(Name))
                MethodObjects.Remove(Name);

            Methods.Add(Name, MethodName);
            MethodObjects.Add(Name, Instance);
        }


        public void Exec(String Statement)
        {
            if (Statement == String.Empty || Statement == null)
                return;

            if (Statement.Trim() == "")
                return;

            String S = Statement;
            // Statements may span lines, but only the environment's own newline sequence is
            // removed.
            S = S.Replace(Environment.NewLine, "");

            // Placeholders are replaced as text before parsing, so a value can add operators or
            // signs to an expression, e.g. {rate} with -0.1 in "{rate}*2" gives "-0.1*2".
            foreach (String N in Variables.Keys)
                if (Variables[N] != null)
                    S = S.Replace("{" + N + "}", Convert.ToString(Variables[N], CultureInfo.InvariantCulture));

            // Every ';' splits statements, even inside quotes, so a trailing ';' only produces an
            // empty statement, which ExecOneStatement ignores.
            string[] statements = S.Split(';');
            foreach (string s in statements)
                ExecOneStatement(s.Trim());
        }

        /// <summary>
        /// Executes one statement. Format: Methodname(args).
        /// </summary>
        private void ExecOneStatement(string Statement)
        {
            // A statement runs only when '(' comes before any '=' and is not the first character;
            // anything else, including an empty statement, is silently skipped.
            int PosBrace = Statement.IndexOfAny("(=".ToCharArray());
            if (PosBrace>0 && Statement[PosBrace] == '(')
            {
                int PosLastBrace = Statement.LastIndexOf(")");
                string MethodName = Statement.Substring(0, PosBrace).Trim();
                // Arguments run from the first '(' to the last ')', so nested brackets stay in the
                // argument text for EvaluateArgument.
                string ParameterList = Statement.Substring(PosBrace + 1, PosLastBrace - PosBrace -1);

                MethodCall(MethodName, ParameterList.Split(','));
            }
        }

        private void MethodCall(string MethodName, string[] Arguments)
        {
            // A name never registered with AddMethod raises MethodAccessException.
            if (!MethodObjects.Contains(MethodName))
                throw new System.MethodAccessException(MethodName + " not defined");

            object o = MethodObjects[MethodName];
            // GetMethod looks the method up by its name alone on the bound object's runtime type.
            System.Reflection.MethodInfo MI = o.GetType().GetMethod((string)Methods[MethodName]);
            System.Reflection.ParameterInfo[] Parms = MI.GetParameters();

            object[] CallArguments = new object[Parms.Length];
            // Only float, byte, int and string parameters are converted; a parameter of any other
            // type is passed as null. Integer targets go through double first, and Convert rounds
            // halves to even, e.g. 2.5 becomes 2.
            for (int i=0; i<CallArguments.Length; i++)
            {
                if (Parms[i].ParameterType == typeof(float))
                    CallArguments[i] = System.Convert.ToSingle(EvaluateArgument(Arguments[i]), CultureInfo.InvariantCulture);
                else if (Parms[i].ParameterType == typeof(byte))
                    CallArguments[i] = System.Convert.ToByte(System.Convert.ToDouble(EvaluateArgument(Arguments[i]), CultureInfo.InvariantCulture));
                else if (Parms[i].ParameterType == typeof(int))
                    CallArguments[i] = System.Convert.ToInt32(System.Convert.ToDouble(EvaluateArgument(Arguments[i]), CultureInfo.InvariantCulture));
                else if (Parms[i].ParameterType == typeof(string))
                {
                    String S = Arguments[i].Trim();
                    // A quoted argument is passed without its quotes and is not evaluated; because
                    // arguments were already split on every comma, a literal can't contain one.
                    if (S.Length >= 2 && S[0] == '"' && S[S.Length - 1] == '"')
                        S = S.Substring(1, S.Length - 2);
                    else
                        S = EvaluateArgument(S);
                    CallArguments[i] = S;
                }
            }

            // Invoke passes the converted values in parameter order.
            MI.Invoke(o, CallArguments);
        }

        private string EvaluateArgument(string argument)
        {
            string arg = argument.Trim();

            // check between brackets, innermost pair first
            int posLast;
            // Resolves the innermost bracket pair first: the first ')' pairs with the last '('
            // before it, e.g. "(1+(2*3))" becomes "(1+6)" and then "7".
            while ((posLast = arg.IndexOf(')')) >= 0)
            {
                int posOpenBracket = arg.LastIndexOf('(', posLast);
                string Substatement = arg.Substring(posOpenBracket + 1, posLast - posOpenBracket - 1);
                arg = arg.Substring(0, posOpenBracket) + EvaluateArgument(Substatement) + arg.Remove(0, posLast + 1);
            }

            // check expression: a+b, split at the last operator to run left to right; a sign belongs to its number
            int posOpp = -1;
            // Scans from the right for a '+' or '-' that isn't preceded by an operator, so a sign
            // stays with its number and a leading sign at index 0 is never a split point.
            // Splitting at the last one keeps the order left to right: "8-2-1" is split into "8-2"
            // and "1", giving 5.
            for (int i = arg.Length - 1; i > 0 && posOpp < 0; i--)
                if ("+-".IndexOf(arg[i]) >= 0 && "+-*/".IndexOf(arg[i - 1]) < 0)
                    posOpp = i;
            // Only when no '+' or '-' splits the text is '*' or '/' used, so they bind tighter,
            // e.g. "2*3+4" splits at '+' into 6 and 4, giving 10, and "3*-2" splits at '*', giving
            // -6.
            if (posOpp <0)
                posOpp = arg.LastIndexOfAny("*/".ToCharArray());

            // Text with no operator left is returned unchanged as a literal number.
            if (posOpp < 0)
                return arg;

            string Arg1 = arg.Substring(0, posOpp);
            Arg1 = EvaluateArgument(Arg1);

            string Arg2 = arg.Remove(0, posOpp + 1);
            Arg2 = EvaluateArgument(Arg2);


            return ExecOperator(arg[posOpp], Arg1, Arg2);
        }

        /// <summary>
        /// Only the four characters EvaluateArgument splits on reach here; any other character
        /// throws InvalidOperationException.
        /// </summary>
        private string ExecOperator(char Operator, string arg1, string arg2)
        {
            if (Operator == '+')
            {
                double Result = Convert.ToDouble(arg1, CultureInfo.InvariantCulture) + Convert.ToDouble(arg2, CultureInfo.InvariantCulture);
                return Result.ToString(CultureInfo.InvariantCulture);
            }
            else if (Operator == '-')
            {
                double Result = Convert.ToDouble(arg1, CultureInfo.InvariantCulture) - Convert.ToDouble(arg2, CultureInfo.InvariantCulture);
                return Result.ToString(CultureInfo.InvariantCulture);
            }
            else if (Operator == '*')
            {
                double Result = Convert.ToDouble(arg1, CultureInfo.InvariantCulture) * Convert.ToDouble(arg2, CultureInfo.InvariantCulture);
                return Result.ToString(CultureInfo.InvariantCulture);
            }
            else if (Operator == '/')
            {
                double Result = Convert.ToDouble(arg1, CultureInfo.InvariantCulture) / Convert.ToDouble(arg2, CultureInfo.InvariantCulture);
                return Result.ToString(CultureInfo.InvariantCulture);
            }
            else 
            throw new System.InvalidOperationException();
        }
    }
}
