using System;
using System.Collections;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Server.AidFilter.Parser
{

		public class Parser
		{

        #region Constructor
        public Parser()
        {
        }

        #endregion

        /// <summary>
        /// Compute a standard expression
        /// </summary>
        /// <remarks></remarks>
        /// <param name="expression"></param>
        /// <param name="type"></param>
        /// <param name="formula"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public object EvaluateExpression(string expression, Type type, bool formula, Hashtable values)
        {
            // The postfix list is rebuilt from the text on every call, so each call parses the
            // condition again before computing it.
            ArrayList Ar = GetTabExpression(expression, type, formula);
            return EvaluateRPN(Ar, type, values);
        }

        /// <summary>
        /// Create a variable
        /// </summary>
        /// <remarks></remarks>
        /// <param name="szVarName"></param>
        /// <param name="varType"></param>
        /// <param name="varValue"></param>
        /// <returns></returns>
        private Variable CreateVariable(string szVarName, Type varType, object varValue)
        {
            Variable result = null;
            try
            {
                switch (varType.ToString())
                {
                    case "System.Int32":
                    case "System.Int64":
                        result = new VariableClassique(szVarName, varValue);
                        break;

                    case "System.Boolean":
                        result = new VariableLogique(szVarName);
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Computes a postfix list. Any exception inside it, such as a bad cast, division by zero,
        /// a missing operand or a failing operator, is logged and the method returns false. An
        /// empty list therefore also gives false, because the final Pop on an empty stack throws
        /// outside the try.
        /// </summary>
        public object EvaluateRPN(ArrayList tabExpr, Type varType, Hashtable htValues)
        {
            Stack stack = new Stack();
            try
            {
                foreach (object item in tabExpr)
                {
                    // lValue stays null for NOT and when only one operand is on the stack, which is
                    // how the one-operand NOT reaches Eval.
                    Variable rValue, lValue = null;

                    if (item is IVariable)
                    {
                        stack.Push(item);
                    }
                    else if (item is ICalcul)
                    {
                        // The top of the stack is the right-hand operand. It is popped first and
                        // becomes the second Eval argument, so "a b -" computes a - b. With a = 7
                        // and b = 2 this gives 5, not -5.
                        if (stack.Count > 1 && item.ToString() != "NOT")
                        {
                            lValue = (Variable)stack.Pop();
                            if (htValues != null && htValues.ContainsKey(lValue.Name))
                            {
                                // When a value table is given, each operand's parsed value is
                                // replaced by the table entry under its name. A name missing from
                                // the table keeps its current value, as literals and intermediate
                                // results do.
                                lValue.Value = htValues[lValue.Name];
                            }
                        }

                        rValue = (Variable)stack.Pop();
                        if (htValues != null && htValues.ContainsKey(rValue.Name))
                        {
                            rValue.Value = htValues[rValue.Name];
                        }

                        // The left operand decides which implementation runs. A numeric operator
                        // applied to a logical operand throws inside Eval.
                        IVariable res = ((ICalcul)item).Eval(rValue, lValue);

                        stack.Push(res);
                    }
                }
            }
            catch
            {
                CLog.Log(CLog.CT_MOD_NAMES.AID_FILTER.ToString(), CLog.CT_EVT_TYPE.ERROR, CLog.CT_EVT_CODE.fatal_error,
                        CLog.CT_FUNCTION.INTERNAL_USE, "", "AidFilter CreationFilter Error in macro condition");
                return false;
            }
            // The result is the Value of the last item left on the stack. Other items left below
            // it are ignored.
            return ((Variable)stack.Pop()).Value;
        }

        /// <summary>
        /// Converts infix text to postfix order with an operator stack. Precedence is an operator's
        /// position in FonctionCalcul.AllCalc, and a later position binds tighter (+ and - share a
        /// level, as do *, / and %). For "a + b * c",
        /// "*" (index 16) is above "+" (index 14), so the output is a b c * +.
        /// </summary>
        public ArrayList GetTabExpression(string expr, Type varType, bool formula, bool incNOT = true)
        {
            Stack stack = new Stack();
            ArrayList output = new ArrayList();
            string outexpr = "";

            bool bNotFound = false;

            Tokenizer t = new Tokenizer(expr);

            foreach (object it in t)
            {
                string szValue = ((Token)it).Value.Trim();

                if (szValue.Length != 0)
                {
                    // Right after a NOT, if incNOT is set and formula is not, the next operand is
                    // negated at once.
                    // The NOT is popped back off the stack and never reaches the output. Only the
                    // word NOT sets this flag, so the same handling does not apply to any other
                    // token.
                    if (bNotFound && Array.IndexOf(FonctionCalcul.AllCalc, szValue) < 0 & incNOT & !formula)
                    {
                        string szNextOp = (string)stack.Pop();

                        ArrayList Ar = new ArrayList();

                        Variable var = CreateVariable(szValue, varType, null);
                        var.ExtractAndSetValue(szValue, formula);

                        ICalcul Calcul = FonctionCalcul.CreateCalculateur(szNextOp);

                        Ar.Add(var);
                        Ar.Add(Calcul);

                        // The operand is replaced by the text of the negated result and then
                        // handled below as an ordinary operand. This only works when varType makes
                        // that text parse again as an operand.
                        szValue = EvaluateRPN(Ar, varType, null).ToString();
                        bNotFound = false;
                    }

                    // Any token that is not an operator in AllCalc is treated as an operand, so an
                    // unknown symbol becomes an operand named after itself.
                    if (Array.IndexOf(FonctionCalcul.AllCalc, szValue) < 0)
                    {
                        Variable var = CreateVariable(szValue, varType, null);
                        var.ExtractAndSetValue(szValue, formula);

                        output.Add(var);
                        outexpr += szValue;
                    }
                    else
                    {
                        switch (szValue)
                        {
                            case "(":
                                bNotFound = false;
                                stack.Push(szValue);
                                break;

                            case "NOT":
                                bNotFound = true;
                                stack.Push(szValue);
                                break;

                            case ")":
                                string op;
                                // Pops operators to the output until the matching "(" is reached.
                                // The "(" itself is dropped. A ")" with no "(" below it throws.
                                while ((op = (string)stack.Pop()) != "(")
                                {
                                    ICalcul Token = FonctionCalcul.CreateCalculateur(op);
                                    output.Add(Token);
                                    outexpr += op;

                                    if (stack.Count == 0)
                                    {
                                        throw new Exception("Unmatched braces!");
                                    }
                                }
                                break;
                               
                            default:
                                // An operator is pushed without popping anything when the stack is
                                // empty, when "(" is on top, or when it binds tighter than the
                                // operator on top.
                                if (stack.Count == 0 ||                                      // 1. si la pile est vide ....
                                    ((string)stack.Peek() == "(") ||                         // 2. ...ou que le "(" est en haut de la pile...
                                    FonctionCalcul.IsHighPriority(szValue, (string)stack.Peek()))   // 3. ...ou l'operateur en cours est prioritaire
                                {
                                    stack.Push(szValue);
                                    break;
                                }

                                // IsLowPriority is true when the new operator binds less tightly,
                                // and IsSamePriority is true when both bind equally. This loop pops
                                // until it reaches "(", a looser operator, or the stack is empty.
                                while (stack.Count > 0 &&
                                       (FonctionCalcul.IsLowPriority(szValue, (string)stack.Peek()) ||     // la priorité du operand en haut est sup
                                        FonctionCalcul.IsSamePriority(szValue, (string)stack.Peek())))     // ou la priorité du operand en haut est égale
                                {

                                    string szPopped = (string)stack.Peek();

                                    if (szPopped == "(")
                                        break;

                                    szPopped = (string)stack.Pop();

                                    ICalcul Token = FonctionCalcul.CreateCalculateur(szPopped);
                                    output.Add(Token);
                                    outexpr += szPopped;
                                }

                                // Push new operator onto stack
                                stack.Push(szValue);
                                break;
                        }
                    }
                }
            }

            // Whatever remains is emitted in stack order. A "(" still left here means it was never
            // closed.
            while (stack.Count != 0)
            {
                string szPopped = (string)stack.Pop();				// Pop last operator from stack
                if (szPopped == "(")
                {
                    throw new Exception("Unmatched braces");
                }
                // Operators in AllCalc with no calculator class, such as "|", "^" and "&", throw
                // at this point.
                ICalcul Token = FonctionCalcul.CreateCalculateur(szPopped);					// Create operator object
                output.Add(Token);						// Add last operator
                outexpr += szPopped;
            }

            return output;
        }

        /// <summary>
        /// recupérer liste des variables contenues dans l'expre
        /// </summary>
        /// <remarks></remarks>
        /// <param name="tabExpr"></param>
        /// <returns></returns>
        public ArrayList GetVariables(ArrayList tabExpr)
        {
            ArrayList retArray = new ArrayList();
            foreach (object elt in tabExpr)
            {
                if (elt is IVariable)
                {
                    retArray.Add(elt);
                }
            }
            return retArray;
        }

        /// <summary>
        /// transform arrayList it String
        /// </summary>
        /// <remarks></remarks>
        /// <param name="arrayList"></param>
        /// <returns></returns>
        public string ArrayToStr(ArrayList arrayList)
        {
            string output = "";
            foreach (object elt in arrayList)
            {
                output += elt.ToString();
            }
            return output;
        }

        /// <summary>
        /// recuperer liste des calculs contenus dans l'expre
        /// </summary>
        /// <remarks></remarks>
        /// <param name="tabExpr"></param>
        /// <returns></returns>
        public ArrayList GetCalculs(ArrayList tabExpr)
        {
            ArrayList retArray = new ArrayList();
            foreach (object elt in tabExpr)
            {
                if (elt is ICalcul)
                {
                    retArray.Add(elt);
                }
            }
            return retArray;
        }
    }

    /// <summary>
    /// Integer operand. Every operator casts both values to Int64, so the values, including those
    /// from the value table, must be boxed long. A boxed int throws InvalidCastException.
    /// </summary>
    public class VariableClassique : Variable, INumericCalc, ICompareCalc
    {
        /// <summary>
        /// initialise a new instance of the VariableClassique class
        /// </summary>
        /// <remarks></remarks>
        /// <param name="name"></param>
        public VariableClassique(string name)
            : base(name)
        {
        }

        #region INumericCalc operations

        /// <summary>
        /// Divises the current instance with the specified value
        /// It is IVariable specialization :
        /// - (Int64) / (Int64) = Int64
        /// </summary>
        /// <remarks></remarks>
        /// <param name="droite"></param>
        /// <returns></returns>
        public IVariable Divise(IVariable droite)
        {
            if (!(droite is VariableClassique))
            {
                throw new Exception("Invalid arg in VariableClassique.Divise : droite");
            }
            // The Type passed here only fills the constructor's value slot, and the initializer
            // then overwrites it with the quotient. Integer division truncates toward zero, so 7 /
            // 2 gives 3 and -7 / 2 gives -3. A zero divisor throws DivideByZeroException.
            return new VariableClassique("Result", Type.GetType("System.Int64")) { Value = (Int64)Value / (Int64)((Variable)droite).Value };
        }

        /// <summary>
        /// Calculate the modulo of the current instance with the specified value
        /// It is IVariable specialization :
        /// - (Int64) % (Int64) = Int64
        /// </summary>
        /// <remarks></remarks>
        /// <param name="droite"></param>
        /// <returns></returns>
        public IVariable Modulo(IVariable droite)
        {
            if (!(droite is VariableClassique))
            {
                throw new Exception("Invalid arg in VariableClassique.Modulo : droite");
            }
            // The remainder takes the sign of the left operand, so -7 % 3 gives -1. A zero divisor
            // throws.
            return new VariableClassique("Result", Type.GetType("System.Int64")) { Value = (Int64)Value % (Int64)((Variable)droite).Value };
        }

        #endregion INumericCalc operations

        #region ICompareCalc operations

        /// <summary>
        /// Compare equivalence of the current instance with the specified value
        /// It is IVariable specialization :
        /// - (Int64) == (Int64) = IVariable(Boolean)
        /// </summary>
        /// <remarks></remarks>
        /// <param name="droite"></param>
        /// <returns></returns>
        public IVariable Egual(IVariable droite)
        {
            if (!(droite is VariableClassique))
            {
                throw new Exception("Invalid arg in VariableClassique.== : droite");
            }
            return new VariableLogique("Result") { Value = (Int64)Value == (Int64)((Variable)droite).Value };
        }

        #endregion ICompareCalc operations

        #region INumericCalc operations

        /// <summary>
        /// Sums the current instance with the specified value
        /// It is IVariable specialization :
        /// - (Int64) + (Int64) = Int64
        /// </summary>
        /// <remarks></remarks>
        /// <param name="droite"></param>
        /// <returns></returns>
        public IVariable Plus(IVariable droite)
        {
            if (!(droite is VariableClassique))
            {
                throw new Exception("Invalid arg in VariableClassique.Plus : droite");
            }
            // Arithmetic runs in C#'s default unchecked context, so a sum past Int64.MaxValue
            // wraps around instead of throwing.
            return new VariableClassique("Result", Type.GetType("System.Int64")) { Value = (Int64)Value + (Int64)((Variable)droite).Value };
        }

        /// <summary>
        /// Subtracts the current instance with the specified value
        /// It is IVariable specialization :
        /// - (Int64) - (Int64) = Int64
        /// </summary>
        /// <remarks></remarks>
        /// <param name="droite"></param>
        /// <returns></returns>
        public IVariable Moins(IVariable droite)
        {
            if (!(droite is VariableClassique))
            {
                throw new Exception("Invalid arg in VariableClassique.Moins : droite");
            }
            return new VariableClassique("Result", Type.GetType("System.Int64")) { Value = (Int64)Value - (Int64)((Variable)droite).Value };
        }

        /// <summary>
        /// Multiplies the current instance with the specified value
        /// It is IVariable specialization :
        /// - (Int64) * (Int64) = Int64
        /// </summary>
        /// <remarks></remarks>
        /// <param name="droite"></param>
        /// <returns></returns>
        public IVariable Multiplier(IVariable droite)
        {
            if (!(droite is VariableClassique))
            {
                throw new ArgumentException("Invalid arg in VariableClassique.Multiplier : droite");
            }
            return new VariableClassique("Result", Type.GetType("System.Int64")) { Value = (Int64)Value * (Int64)((Variable)droite).Value };
        }

        /// <summary>
        /// Compare superiorite of the current instance with the specified value
        /// It is IVariable specialization :
        /// - (Int64) > (Int64) = IVariable(Boolean)
        /// </summary>
        /// <remarks></remarks>
        /// <param name="droite"></param>
        /// <returns></returns>
        public IVariable SuperieurStrict(IVariable droite)
        {
            if (!(droite is VariableClassique))
            {
                throw new Exception("Invalid arg in VariableClassique.> : droite");
            }
            return new VariableLogique("Result") { Value = (Int64)Value > (Int64)((Variable)droite).Value ? true : false };
        }

        /// <summary>
        /// Compare superiorite or equal of the current instance with the specified value
        /// It is IVariable specialization :
        /// - (Int64) >= (Int64) = IVariable(Boolean)
        /// </summary>
        /// <remarks></remarks>
        /// <param name="droite"></param>
        /// <returns></returns>
        public IVariable SuperieurEgal(IVariable droite)
        {
            if (!(droite is VariableClassique))
            {
                throw new Exception("Invalid arg in VariableClassique.>= : droite");
            }
            // This is computed as "not less than", which has the same meaning as >=.
            return new VariableLogique("Result") { Value = (Int64)Value < (Int64)((Variable)droite).Value ? false : true };
        }

        #endregion INumericCalc operations

        /// <summary>
        /// initialise a new instance of the VariableClassique class
        /// </summary>
        /// <remarks></remarks>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public VariableClassique(string name, object value)
            : base(name, value)
        {
        }

        #region ICompareCalc operations

        /// <summary>
        /// Compare inequivalence of the current instance with the specified value
        /// It is IVariable specialization :
        /// - (Int64) != (Int64) = IVariable(Boolean)
        /// </summary>
        /// <remarks></remarks>
        /// <param name="droite"></param>
        /// <returns></returns>
        public IVariable Different(IVariable droite)
        {
            if (!(droite is VariableClassique))
            {
                throw new Exception("Invalid arg in VariableClassique.!= : droite");
            }
            // This is computed as "not equal".
            return new VariableLogique("Result") { Value = (Int64)Value == (Int64)((Variable)droite).Value ? false : true };
        }

        /// <summary>
        /// Compare inferiorite of the current instance with the specified value
        /// It is IVariable specialization :
        /// - (Int64) &lt; (Int64) = IVariable(Boolean)
        /// </summary>
        /// <remarks></remarks>
        /// <param name="droite"></param>
        /// <returns></returns>
        public IVariable InferieurStrict(IVariable droite)
        {
            if (!(droite is VariableClassique))
            {
                throw new Exception("Invalid arg in VariableClassique.< : droite");
            }
            return new VariableLogique("Result") { Value = (Int64)Value < (Int64)((Variable)droite).Value ? true : false };
        }

        /// <summary>
        /// Compare inferiorite or equal of the current instance with the specified value
        /// It is IVariable specialization :
        /// - (Int64) &lt;= (Int64) = IVariable(Boolean)
        /// </summary>
        /// <remarks></remarks>
        /// <param name="droite"></param>
        /// <returns></returns>
        public IVariable InferieurEgal(IVariable droite)
        {
            if (!(droite is VariableClassique))
            {
                throw new Exception("Invalid arg in VariableClassique.<= : droite");
            }
            // This is computed as "not greater than", which has the same meaning as <=.
            return new VariableLogique("Result") { Value = (Int64)Value > (Int64)((Variable)droite).Value ? false : true };
        }

        #endregion ICompareCalc operations

        #region IVariable Members

        /// <summary>
        /// extract and set value
        /// </summary>
        /// <remarks></remarks>
        /// <param name="value"></param>
        /// <param name="formula"></param>
        public override void ExtractAndSetValue(string value, bool formula)
        {
            // The text is tried as Int64 first and then as Boolean. If both fail, the value is
            // left as it was, which is null for operands built by the parser.
            try
            {
                // In formula mode no text is parsed, and a long 0 is stored as a placeholder.
                _value = !formula ? (object)Convert.ToInt64(value) : 0;
            }
            catch
            {
                try
                {
                    _value = !formula ? Convert.ToBoolean(value) : false;
                }
                catch
                {
                }
            }
        }

        #endregion IVariable Members
    }

    /// <summary>
    /// Boolean operand. The operators cast both values to bool, so null or non-bool values throw.
    /// </summary>
    public class VariableLogique : Variable, IBoolCalc
    {
        /// <summary>
        /// initialise a new instance of the VariableLogique class
        /// </summary>
        /// <remarks></remarks>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public VariableLogique(string name, object value) : base(name, value)
        {
        }

        /// <summary>
        /// get string representation
        /// </summary>
        /// <remarks></remarks>
        /// <returns></returns>
        public override string ToString() =>
            Value.ToString();

        #region IBoolCalc operations

        /// <summary>
        /// performs the "and" operation on specified value
        /// </summary>
        /// <remarks></remarks>
        /// <param name="droite"></param>
        /// <returns></returns>
        public IVariable AND(IVariable droite)
        {
            if (!(droite is VariableLogique))
            {
                throw new Exception("Invalid arg in VariableLogique.&& : droite");
            }
            return new VariableLogique("Result") { Value = (bool)Value && (bool)((Variable)droite).Value ? true : false };
        }

        #endregion IBoolCalc operations

        /// <summary>
        /// initialise a new instance of the VariableLogique class
        /// </summary>
        /// <remarks></remarks>
        /// <param name="name"></param>
        public VariableLogique(string name)
            : base(name)
        {
        }

        /// <summary>
        /// extract and set value
        /// </summary>
        /// <remarks></remarks>
        /// <param name="value"></param>
        /// <param name="formula"></param>
        public override void ExtractAndSetValue(string value, bool formula)
        {
            // Unlike the numeric operand, this has no fallback. Text that is not "True" or "False"
            // (any case) throws FormatException.
            _value = !formula ? Convert.ToBoolean(value) : false;
        }

        #region IBoolCalc operations

        /// <summary>
        /// performs the "Not" operation on specified value
        /// </summary>
        /// <remarks></remarks>
        /// <param name="droite"></param>
        /// <returns></returns>
        public IVariable NOT(IVariable droite)
        {
            // The second argument is ignored because NOT uses only this operand. It may be null.
            if (droite!=null && !(droite is VariableLogique))
            {
                throw new Exception("Invalid arg in VariableLogique.NOT : droite");
            }

            return new VariableLogique("Result") { Value = !(bool)Value };
            
        }

        /// <summary>
        /// performs the "or" operation on specified value
        /// </summary>
        /// <remarks></remarks>
        /// <param name="droite"></param>
        /// <returns></returns>
        public IVariable OR(IVariable droite)
        {
            if (!(droite is VariableLogique))
            {
                throw new Exception("Invalid arg in VariableLogique.|| : droite");
            }
            return new VariableLogique("Result") { Value = (bool)Value || (bool)((Variable)droite).Value ? true : false };
        }

        #endregion IBoolCalc operations
    }

    /// <summary>
    /// BoolCalc
    /// NOT AND OR
    /// </summary>
    public class BoolCalc : ICalcul
    {
        #region IBoolCalc Members

        /// <summary>
        /// evaluate a boolean expression using specified operator
        /// </summary>
        /// <remarks></remarks>
        /// <param name="gauche"></param>
        /// <param name="droite"></param>
        /// <returns></returns>
        public IVariable Eval(IVariable gauche, IVariable droite)
        {
            // Only the left operand is type-checked here. Each operation checks the right operand
            // itself.
            if (!(gauche is IBoolCalc))
            {
                throw new Exception("Invalid arg in BoolCalc.Eval - Invalid Expression : gauche");
            }

            switch (_operator)
            {
                case "NOT":
                    return ((IBoolCalc)gauche).NOT(droite);

                case "OR":
                case "||":
                    return ((IBoolCalc)gauche).OR(droite);

                case "AND":
                case "&&":
                    return ((IBoolCalc)gauche).AND(droite);

                default:
                    throw new Exception("Unsupported Logical operation " + _operator);
            }
        }

        #endregion IBoolCalc Members

        /// <summary>
        /// initialise a new instance of the BoolCalc class
        /// </summary>
        /// <remarks></remarks>
        /// <param name="oper"></param>
        public BoolCalc(char oper)
        {
            _operator = new string(oper, 1);
        }

        #region ICalcul Members

        /// <summary>
        /// Holds the operator text exactly as given, and Eval switches on it. It must be one of the
        /// texts in the switch or Eval throws.
        /// </summary>
        protected string _operator = "";

        /// <summary>
        /// Gets string representation of the current operator
        /// </summary>
        /// <remarks></remarks>
        /// <returns></returns>
        public override string ToString() =>
            _operator;

        /// <summary>
        /// initialise a new instance of the BoolCalc class
        /// </summary>
        /// <remarks></remarks>
        /// <param name="oper"></param>
        public BoolCalc(string oper)
        {
            _operator = oper;
        }

        #endregion ICalcul Members

        #region ICalcul Members

        public string Value
        {
            get
            {
                return _operator;
            }
            set
            {
                _operator = value;
            }
        }

        #endregion Members ICalcul
    }

    /// <summary>
    /// NumericCalc
    /// MODULO /(divises) *(multiplie) + - etc
    /// </summary>
    public class NumericCalc : ICalcul
    {
        #region INumericCalc Members

        /// <summary>
        /// Evaluates a numeric expression with specified operator
        /// </summary>
        /// <remarks></remarks>
        /// <param name="gauche"></param>
        /// <param name="droite"></param>
        /// <returns></returns>
        public IVariable Eval(IVariable gauche, IVariable droite)
        {
            if (!(gauche is INumericCalc))
            {
                throw new Exception("Invalid arg in NumericCalc.Eval - Invalid Expression : gauche");
            }

            switch (_operator)
            {
                case "%":
                    return ((INumericCalc)gauche).Modulo(droite);

                case "*":
                    return ((INumericCalc)gauche).Multiplier(droite);

                case "/":
                    return ((INumericCalc)gauche).Divise(droite);

                case "+":
                    return ((INumericCalc)gauche).Plus(droite);

                case "-":
                    return ((INumericCalc)gauche).Moins(droite);

                default:
                    throw new Exception("Unsupported Arithmetic operation " + _operator);
            }
        }
        #endregion Members INumericCalc

        /// <summary>
        /// initialise a new instance of the NumericCalc class
        /// </summary>
        /// <remarks></remarks>
        /// <param name="oper"></param>
        public NumericCalc(char oper)
        {
            _operator = new string(oper, 1);
        }

        #region ICalcul Members

        /// <summary>
        /// Must match one of the switch texts in Eval, otherwise Eval throws.
        /// </summary>
        protected string _operator = "";

        /// <summary>
        /// Gets string representation of the current operator
        /// </summary>
        /// <remarks></remarks>
        /// <returns></returns>
        public override string ToString() =>
            _operator;

        /// <summary>
        /// initialise a new instance of the NumericCalc class
        /// </summary>
        /// <remarks></remarks>
        /// <param name="oper"></param>
        public NumericCalc(string oper)
        {
            _operator = oper;
        }

        #endregion ICalcul Members

        #region ICalcul Members

        public string Value
        {
            get
            {
                return _operator;
            }
            set
            {
                _operator = value;
            }
        }

        #endregion Members ICalcul
    }

    /// <summary>
    /// CompareCalc
    /// &lt; &gt; == != &gt;= &lt;=
    /// </summary>
    public class CompareCalc : ICalcul
    {
        #region ICalcul Members

        /// <summary>
        /// Must match one of the switch texts in Eval, otherwise Eval throws.
        /// </summary>
        protected string _operator = "";

        #endregion Members ICalcul

        /// <summary>
        /// initialise a new instance of the CompareCalc class
        /// </summary>
        /// <remarks></remarks>
        /// <param name="oper"></param>
        public CompareCalc(string oper)
        {
            _operator = oper;
        }

        #region ICalcul Members

        /// <summary>
        /// Evaluate a comparing expression using specified operator
        /// </summary>
        /// <remarks></remarks>
        /// <param name="gauche"></param>
        /// <param name="droite"></param>
        /// <returns></returns>
        public IVariable Eval(IVariable gauche, IVariable droite)
        {
            if (!(gauche is ICompareCalc))
            {
                throw new Exception("Invalid arg in CompareCalc.Eval - Invalid Expression : gauche");
            }

            switch (_operator)
            {
                case "<=":
                    return ((ICompareCalc)gauche).InferieurEgal(droite);

                case ">=":
                    return ((ICompareCalc)gauche).SuperieurEgal(droite);

                case ">":
                    return ((ICompareCalc)gauche).SuperieurStrict(droite);

                case "==":
                    return ((ICompareCalc)gauche).Egual(droite);

                case "<":
                    return ((ICompareCalc)gauche).InferieurStrict(droite);

                case "!=":
                    return ((ICompareCalc)gauche).Different(droite);

                default:
                    throw new Exception("Unsupported Comparison operation " + _operator);
            }
        }
        #endregion ICalcul Members

        /// <summary>
        /// initialise a new instance of the CompareCalc class
        /// </summary>
        /// <remarks></remarks>
        /// <param name="oper"></param>
        public CompareCalc(char oper)
        {
            _operator = new string(oper, 1);
        }

        #region ICalcul Members

        /// <summary>
        /// Gets string representation of the current operator
        /// </summary>
        /// <remarks></remarks>
        /// <returns></returns>
        public override string ToString() =>
            _operator;
        #endregion Members ICalcul

        #region ICalcul Members

        public string Value
        {
            get
            {
                return _operator;
            }
            set
            {
                _operator = value;
            }
        }

        #endregion Members ICalcul
    }

    /// <summary>
    /// Operator tables and precedence rules shared by the parser. Position in AllCalc is the
    /// precedence, and a higher index binds tighter, except that + and - share one level and
    /// *, / and % another.
    /// </summary>
    public class FonctionCalcul
    {
        private static string _arithmeticExpr = @"[+\-*/%()]{1}";
        /// <summary>
        /// The last alternative matches a single space between two word characters.
        /// </summary>
        private static string _logicalExpr = @"[&|]{2}|\bAND\b|\bOR\b|\bNOT\b|\b \b";
        private static string _comparisonExpr = @"[=<>!]{1,2}";
        private static string[] _compareCalc = { "==", "!=", "<", "<=", ">", ">=" };

        /// <summary>
        /// Represents all operators in their priority order
        /// </summary>
        /// <remarks></remarks>
        public static string[] AllCalc = { "||", "OR","&&","AND","NOT",
                                            "|", "^", "&",
                                            "==", "!=", "<", "<=",">", ">=" ,
                                            "+", "-","*","/","%",
                                            "(",")"};

        /// <summary>
        /// The name lists below decide which calculator class an operator gets. Both word and
        /// symbol forms of AND and OR are listed.
        /// </summary>
        private static string[] _BoolCalc = { "NOT", "&&", "AND", "||", "OR" };
        private static string[] _numericCalc = { "+", "-", "*", "/", "%" };

        /// <summary>
        /// create a calculator
        /// </summary>
        /// <remarks></remarks>
        /// <param name="szOperator"></param>
        /// <returns></returns>
        public static ICalcul CreateCalculateur(string szOperator)
        {
            // The lists are checked in order: logical, then comparison, then numeric. An operator
            // in none of them throws.
            if (Array.IndexOf(_BoolCalc, szOperator) >= 0)
                return new BoolCalc(szOperator);
            else if (Array.IndexOf(_compareCalc, szOperator) >= 0)
                return new CompareCalc(szOperator);
            else if (Array.IndexOf(_numericCalc, szOperator) >= 0)
                return new NumericCalc(szOperator);

            throw new Exception("Unhandled Operation : " + szOperator);
        }

        /// <summary>
        /// create a calculator
        /// </summary>
        /// <remarks></remarks>
        /// <param name="cOperator"></param>
        /// <returns></returns>
        public static ICalcul CreateCalculateur(char cOperator)
        {
            return CreateCalculateur(new string(cOperator, 1));
        }

        /// <summary>
        /// Test if same priority
        /// </summary>
        /// <remarks></remarks>
        /// <param name="current"></param>
        /// <param name="previous"></param>
        /// <returns></returns>
        public static bool IsSamePriority(string current, string previous)
        {
            int current_index = -1;
            int prev_index = -1;

            for (int i = 0; i < AllCalc.Length; ++i)
            {
                if (AllCalc[i] == previous)
                {
                    prev_index = i;
                }

                if (AllCalc[i] == current)
                {
                    current_index = i;
                }

                if (prev_index != -1 && current_index != -1)
                {
                    break;
                }
            }

            if (current_index == -1 || prev_index == -1)
            {
                throw new Exception("Unknown : current=" + current + " previous=" + prev_index);
            }

            if (current_index == prev_index || IsSameArithmeticLevel(current, previous))
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// True when both are additive or both are multiplicative operators
        /// </summary>
        private static bool IsSameArithmeticLevel(string current, string previous)
        {
            int c = Array.IndexOf(_numericCalc, current);
            int p = Array.IndexOf(_numericCalc, previous);
            return c >= 0 && p >= 0 && (c < 2) == (p < 2);
        }

        /// <summary>
        /// Gets operators regular expression from the given type
        /// </summary>
        /// <remarks></remarks>
        /// <param name="exType"></param>
        /// <returns></returns>
        public static string GetOperatorsRegEx(ExprType exType)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            if ((exType & ExprType.ARITHMETIC) == ExprType.ARITHMETIC)
            {
                if (sb.Length == 0)
                    sb.Append(_arithmeticExpr);
                else
                    sb.Append("|" + _arithmeticExpr);
            }

            if ((exType & ExprType.COMPARISON) == ExprType.COMPARISON)
            {
                if (sb.Length == 0)
                    sb.Append(_comparisonExpr);
                else
                    sb.Append("|" + _comparisonExpr);
            }

            if ((exType & ExprType.LOGICAL) == ExprType.LOGICAL)
            {
                if (sb.Length == 0)
                    sb.Append(_logicalExpr);
                else
                    sb.Append("|" + _logicalExpr);
            }

            if (sb.Length == 0)
                throw new Exception("Invalid combination of ExprType value");

            return "(" + sb.ToString() + ")";
        }


        /// <summary>
        /// test if highPriority
        /// </summary>
        /// <remarks></remarks>
        /// <param name="current"></param>
        /// <param name="previous"></param>
        /// <returns></returns>
        public static bool IsHighPriority(string current, string previous)
        {
            int current_index = -1;
            int prev_index = -1;

            for (int i = 0; i < AllCalc.Length; ++i)
            {
                if (AllCalc[i] == previous)
                {
                    prev_index = i;
                }

                if (AllCalc[i] == current)
                {
                    current_index = i;
                }

                if (prev_index != -1 && current_index != -1)
                {
                    break;
                }
            }

            if (current_index == -1 || prev_index == -1)
            {
                throw new Exception("Unknown : current=" + current + " previous=" + prev_index);
            }

            // Equal positions return false, so a repeated operator is not pushed straight onto the
            // stack.
            if (current_index > prev_index && !IsSameArithmeticLevel(current, previous))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// test if lowpriority
        /// </summary>
        /// <remarks></remarks>
        /// <param name="current"></param>
        /// <param name="previous"></param>
        /// <returns></returns>
        public static bool IsLowPriority(string current, string previous)
        {
            int current_index = -1;
            int prev_index = -1;

            for (int i = 0; i < AllCalc.Length; ++i)
            {
                if (AllCalc[i] == previous)
                {
                    prev_index = i;
                }

                if (AllCalc[i] == current)
                {
                    current_index = i;
                }

                if (prev_index != -1 && current_index != -1)
                {
                    break;
                }
            }

            if (current_index == -1 || prev_index == -1)
            {
                throw new Exception("Unknown : current=" + current + " previous=" + prev_index);
            }

            if (current_index > prev_index)
            {
                return false;
            }
            else if (current_index < prev_index)
            {
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Define une variable abstraite pour le processing
    /// </summary>
    /// <remarks></remarks>
    public abstract class Variable : IVariable
    {
        protected string _name = "";
        protected object _value;

        /// <summary>
        /// initialise a new instance of the Variable class
        /// </summary>
        /// <remarks></remarks>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public Variable(string name, object value)
        {
            _name = name;
            _value = value;
        }


        #region IVariable Members

        /// <summary>
        /// Gets or sets the value associated to the variable
        /// </summary>
        /// <remarks></remarks>
        /// <returns></returns>
        public object Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

        /// <summary>
        /// Gets string repesentation of the variable
        /// </summary>
        /// <remarks></remarks>
        /// <returns></returns>
        public override string ToString() =>
            _name;

        /// <summary>
        /// Gets or sets the variable name
        /// </summary>
        /// <remarks></remarks>
        /// <returns></returns>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// initialise a new instance of the Variable class
        /// </summary>
        /// <remarks></remarks>
        /// <param name="name"></param>
        public Variable(string name)
        {
            _name = name;
        }

        #endregion IVariable Members

        /// <summary>
        /// set value for current param
        /// </summary>
        /// <remarks></remarks>
        /// <param name="value"></param>
        /// <param name="formula"></param>
        public abstract void ExtractAndSetValue(string value, bool formula);
    }
}
