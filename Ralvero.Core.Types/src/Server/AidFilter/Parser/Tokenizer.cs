using System;
using System.Collections.Generic;

namespace Ralvero.Core.Types.Server.AidFilter.Parser
{
	#region class Tokenizer

	/// <summary>
	/// Tokeinzer implémente IEnumerable
	/// </summary>
	public class Tokenizer : System.Collections.IEnumerable
	{
		private ExprType _exprType;
		private System.Text.RegularExpressions.Regex _regExpr; // Objet analyseur d'expressions rationnelle
		private string _expression; // expression à traiter 
		private string[] _strTabTokens; // tableau des composants de l'epression donnée en paramètre
		
		public System.Collections.IEnumerator GetEnumerator() 
		{ 
			return new EnumT(_strTabTokens);
		} // GetEnumerator

		/// <summary>
		/// Uses the pattern of this instance; delimiters appear in the result only if the pattern
		/// captures them.
		/// </summary>
		public string[] SplitExpression(string expression)
		{
			return _regExpr.Split(expression);
		}

		/// <summary>
		/// Constructeur sans spécification de type d'expression
		/// </summary>
		public Tokenizer (string expression)
			:this(expression, ExprType.LOGICAL|ExprType.COMPARISON|ExprType.ARITHMETIC)
		{
		}

		/// <summary>
		/// Constructeur avec spécification de type d'expression
		/// (dans ce cas on distingue toujours les parenthèses bien sûr)
		/// </summary>
		public Tokenizer (string expression, ExprType exType)	
		{
			_expression = expression;
			_exprType = exType;

			// construction de l'expression rationnelle
			_regExpr = new System.Text.RegularExpressions.Regex(FonctionCalcul.GetOperatorsRegEx(_exprType));

			_strTabTokens = SplitExpression(expression);
		}
	}

	/// <summary>
	/// Classe EnumT (pour Enumerator de Tokenizer)
	/// </summary>
	public class EnumT : System.Collections.IEnumerator
	{
		private int _idx; 
		private string[] _strTabTokens;
		private Token _token;

		public object Current
		{
			get
			{
				return _token;
			}
		}

		public bool MoveNext()
		{
			if (_idx >= _strTabTokens.Length) 
				return false;

			_token = new Token(_strTabTokens[_idx]);
			_idx++;
			return true;
		}

		public EnumT(string[] strarrTokens) // constructeur pour EnumT
		{
			_strTabTokens = strarrTokens;
			Reset();
		}

		public void Reset()
		{
			_idx = 0;
		}

	}
	#endregion
}
