using System;
using System.Collections;
using System.Globalization;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UIBase
{
	/// <summary>
	/// The manager's parameter model: the downloaded setups, the Show/State expressions that
	/// decide what the panes show and enable, and the flags for parameter edits.
	/// </summary>
	public partial class ManagerBase
	{
		#region Properties

		/// <summary>
		/// The setups downloaded from the reader; null before the first download.
		/// </summary>
		public SetupContainer SetupContainer { get; internal set; }

		/// <summary>
		/// Whether parameters were edited since the settings were last applied.
		/// </summary>
		public bool AnyParameterChanges { get; set; }

		/// <summary>
		/// Whether a parameter edited in the user interface is sent to the reader at once.
		/// </summary>
		public bool AutoTransmitParameterChanges { get; set; }

		#endregion

		#region Expressions

		/// <summary>
		/// Evaluates a Show or State expression in the context of its parameter. "" is true; an
		/// unknown reference or a type mismatch makes that comparison false. Never throws.
		/// </summary>
		public bool EvaluateExpression(string expression, ContentParameter parameter)
		{
			if (expression == null || expression.Length == 0)
			{
				return true;
			}
			try
			{
				return new ExpressionEvaluator(this, expression, parameter).Evaluate();
			}
			catch (Exception ex)
			{
				Debug.print(this, 2, "Expression \"" + expression + "\" of " + PathOf(parameter) + ": " + ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Adds to dependsOn each parameter that the expression names, resolved as
		/// EvaluateExpression resolves it, once, in order of first appearance.
		/// </summary>
		public void ExpressionDependsOn(string expression, ContentParameter parameter, ContentParameterCollection dependsOn)
		{
			if (expression == null || expression.Length == 0 || dependsOn == null)
			{
				return;
			}
			try
			{
				ExpressionEvaluator evaluator = new ExpressionEvaluator(this, expression, parameter);
				foreach (string path in evaluator.Paths())
				{
					ContentParameter referenced = ResolvePath(path, parameter);
					if (referenced != null && !dependsOn.Contains(referenced))
					{
						dependsOn.Add(referenced);
					}
				}
			}
			catch (Exception ex)
			{
				Debug.print(this, 2, "Expression \"" + expression + "\" of " + PathOf(parameter) + ": " + ex.Message);
			}
		}

		/// <summary>
		/// Finds the parameter a [path] names: in the parameter's own tree, then in the main setup,
		/// then in the device info; null when none has it.
		/// </summary>
		private ContentParameter ResolvePath(string path, ContentParameter parameter)
		{
			ContentParameter found = null;
			if (parameter != null && parameter.Tree != null)
			{
				found = parameter.Tree.ContentDataObjects[path];
			}
			if (found == null && SetupContainer != null && SetupContainer.MainSetup != null)
			{
				found = SetupContainer.MainSetup.ContentDataObjects[path];
			}
			if (found == null && SetupContainer != null && SetupContainer.DeviceInfo != null)
			{
				found = SetupContainer.DeviceInfo.ContentDataObjects[path];
			}
			return found;
		}

		private static string PathOf(ContentParameter parameter)
		{
			return (parameter == null) ? "(no parameter)" : parameter.ParameterPathIdentifier;
		}

		/// <summary>
		/// Parses and evaluates one expression:
		/// expr := or; or := and ('||' and)*; and := unary ('&amp;&amp;' unary)*; unary := '!' unary | cmp;
		/// cmp := operand (('=='|'!='|'&lt;'|'&lt;='|'&gt;'|'&gt;=') operand)?;
		/// operand := '(' expr ')' | '[' path ']' | true | false | integer | "string".
		/// </summary>
		private class ExpressionEvaluator
		{
			#region Tokens

			private enum TokenKind { Open, Close, Path, Text, Integer, True, False, Operator, End }

			private class Token
			{
				public TokenKind Kind;
				public string Text;
				public int Integer;
			}

			/// <summary>
			/// The kinds of an operand's value after resolving a reference.
			/// </summary>
			private enum ValueKind { Boolean, Integer, Text, Enumeration, Unknown }

			private class Operand
			{
				public ValueKind Kind;
				public bool Boolean;
				public int Integer;
				public string Text;
				public string Source;
			}

			#endregion

			#region Data Members

			private ManagerBase mManager;
			private string mExpression;
			private ContentParameter mParameter;
			private ArrayList mTokens = new ArrayList();
			private int mPosition;
			private string mTokenizeError;

			#endregion

			#region Constructor

			/// <summary>
			/// Splits the expression into tokens. A malformed token stops the split; the tokens
			/// before it are kept, so Paths() still lists the references read so far.
			/// </summary>
			public ExpressionEvaluator(ManagerBase manager, string expression, ContentParameter parameter)
			{
				mManager = manager;
				mExpression = expression;
				mParameter = parameter;
				try
				{
					Tokenize();
				}
				catch (Exception ex)
				{
					mTokenizeError = ex.Message;
				}
			}

			#endregion

			#region Public Methods

			/// <summary>
			/// The expression's value.
			/// </summary>
			public bool Evaluate()
			{
				if (mTokenizeError != null)
				{
					throw new FormatException(mTokenizeError);
				}
				mPosition = 0;
				bool result = ParseOr();
				if (Peek().Kind != TokenKind.End)
				{
					throw new FormatException("unexpected \"" + Peek().Text + "\"");
				}
				return result;
			}

			/// <summary>
			/// The paths named in the expression, in order.
			/// </summary>
			public ArrayList Paths()
			{
				ArrayList paths = new ArrayList();
				foreach (Token token in mTokens)
				{
					if (token.Kind == TokenKind.Path)
					{
						paths.Add(token.Text);
					}
				}
				return paths;
			}

			#endregion

			#region Tokenizer

			private void Tokenize()
			{
				int i = 0;
				string s = mExpression;
				while (i < s.Length)
				{
					char c = s[i];
					if (Char.IsWhiteSpace(c))
					{
						i++;
					}
					else if (c == '(' || c == ')')
					{
						AddToken(c == '(' ? TokenKind.Open : TokenKind.Close, c.ToString());
						i++;
					}
					else if (c == '[' || c == '"')
					{
						char end = (c == '[') ? ']' : '"';
						int close = s.IndexOf(end, i + 1);
						if (close < 0)
						{
							throw new FormatException("missing " + end);
						}
						AddToken(c == '[' ? TokenKind.Path : TokenKind.Text, s.Substring(i + 1, close - i - 1));
						i = close + 1;
					}
					else if (Char.IsDigit(c) || (c == '-' && i + 1 < s.Length && Char.IsDigit(s[i + 1])))
					{
						int start = i;
						i++;
						while (i < s.Length && Char.IsDigit(s[i]))
						{
							i++;
						}
						Token token = AddToken(TokenKind.Integer, s.Substring(start, i - start));
						token.Integer = Int32.Parse(token.Text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
					}
					else if (Char.IsLetter(c))
					{
						int start = i;
						while (i < s.Length && Char.IsLetter(s[i]))
						{
							i++;
						}
						string word = s.Substring(start, i - start);
						if (word == "true")
						{
							AddToken(TokenKind.True, word);
						}
						else if (word == "false")
						{
							AddToken(TokenKind.False, word);
						}
						else
						{
							throw new FormatException("unknown word \"" + word + "\"");
						}
					}
					else
					{
						string two = (i + 1 < s.Length) ? s.Substring(i, 2) : "";
						if (two == "==" || two == "!=" || two == "<=" || two == ">=" || two == "&&" || two == "||")
						{
							AddToken(TokenKind.Operator, two);
							i += 2;
						}
						else if (c == '<' || c == '>' || c == '!')
						{
							AddToken(TokenKind.Operator, c.ToString());
							i++;
						}
						else
						{
							throw new FormatException("unexpected \"" + c + "\"");
						}
					}
				}
				AddToken(TokenKind.End, "end of expression");
			}

			private Token AddToken(TokenKind kind, string text)
			{
				Token token = new Token();
				token.Kind = kind;
				token.Text = text;
				mTokens.Add(token);
				return token;
			}

			#endregion

			#region Parser

			private Token Peek()
			{
				return (Token)mTokens[mPosition];
			}

			private Token Next()
			{
				Token token = Peek();
				if (token.Kind != TokenKind.End)
				{
					mPosition++;
				}
				return token;
			}

			private bool IsOperator(string text)
			{
				return Peek().Kind == TokenKind.Operator && Peek().Text == text;
			}

			private bool ParseOr()
			{
				bool result = ParseAnd();
				while (IsOperator("||"))
				{
					Next();
					bool right = ParseAnd();
					result = result || right;
				}
				return result;
			}

			private bool ParseAnd()
			{
				bool result = ParseUnary();
				while (IsOperator("&&"))
				{
					Next();
					bool right = ParseUnary();
					result = result && right;
				}
				return result;
			}

			private bool ParseUnary()
			{
				if (IsOperator("!"))
				{
					Next();
					return !ParseUnary();
				}
				return ParseComparison();
			}

			private bool ParseComparison()
			{
				Operand left = ParseOperand();
				Token token = Peek();
				if (token.Kind == TokenKind.Operator && token.Text != "&&" && token.Text != "||" && token.Text != "!")
				{
					Next();
					Operand right = ParseOperand();
					return Compare(left, token.Text, right);
				}
				if (left.Kind == ValueKind.Boolean)
				{
					return left.Boolean;
				}
				if (left.Kind != ValueKind.Unknown)
				{
					Log(left.Source + " is not a boolean");
				}
				return false;
			}

			private Operand ParseOperand()
			{
				Token token = Next();
				Operand operand = new Operand();
				operand.Source = token.Text;
				switch (token.Kind)
				{
					case TokenKind.Open:
						operand.Kind = ValueKind.Boolean;
						operand.Boolean = ParseOr();
						if (Next().Kind != TokenKind.Close)
						{
							throw new FormatException("missing )");
						}
						operand.Source = "(...)";
						break;
					case TokenKind.True:
					case TokenKind.False:
						operand.Kind = ValueKind.Boolean;
						operand.Boolean = (token.Kind == TokenKind.True);
						break;
					case TokenKind.Integer:
						operand.Kind = ValueKind.Integer;
						operand.Integer = token.Integer;
						break;
					case TokenKind.Text:
						operand.Kind = ValueKind.Text;
						operand.Text = token.Text;
						operand.Source = "\"" + token.Text + "\"";
						break;
					case TokenKind.Path:
						operand.Source = "[" + token.Text + "]";
						ReadParameter(operand, mManager.ResolvePath(token.Text, mParameter));
						break;
					default:
						throw new FormatException("unexpected \"" + token.Text + "\"");
				}
				return operand;
			}

			/// <summary>
			/// Fills an operand from the parameter a [path] names; an enumeration keeps both its
			/// item name and its value until it is compared.
			/// </summary>
			private void ReadParameter(Operand operand, ContentParameter referenced)
			{
				if (referenced == null)
				{
					operand.Kind = ValueKind.Unknown;
					Log(operand.Source + " names no parameter");
				}
				else if (referenced is BooleanParameter)
				{
					operand.Kind = ValueKind.Boolean;
					operand.Boolean = ((BooleanParameter)referenced).Value;
				}
				else if (referenced is IntegerParameter)
				{
					operand.Kind = ValueKind.Integer;
					operand.Integer = ((IntegerParameter)referenced).Value;
				}
				else if (referenced is EnumerationParameter)
				{
					operand.Kind = ValueKind.Enumeration;
					operand.Integer = ((EnumerationParameter)referenced).Value;
					operand.Text = ((EnumerationParameter)referenced).ValueDescription;
				}
				else
				{
					operand.Kind = ValueKind.Text;
					operand.Text = referenced.ValueString;
				}
			}

			#endregion

			#region Comparison

			private bool Compare(Operand left, string op, Operand right)
			{
				if (left.Kind == ValueKind.Unknown || right.Kind == ValueKind.Unknown)
				{
					return false;
				}

				// An enumeration compares by item name with a text, else by value.
				ValueKind leftKind = left.Kind;
				ValueKind rightKind = right.Kind;
				if (leftKind == ValueKind.Enumeration)
				{
					leftKind = (rightKind == ValueKind.Text) ? ValueKind.Text : ValueKind.Integer;
				}
				if (rightKind == ValueKind.Enumeration)
				{
					rightKind = (leftKind == ValueKind.Text) ? ValueKind.Text : ValueKind.Integer;
				}

				int order;
				if (leftKind == ValueKind.Integer && rightKind == ValueKind.Integer)
				{
					order = left.Integer.CompareTo(right.Integer);
				}
				else if (leftKind == ValueKind.Text && rightKind == ValueKind.Text)
				{
					order = String.CompareOrdinal(left.Text, right.Text);
				}
				else if (leftKind == ValueKind.Boolean && rightKind == ValueKind.Boolean && (op == "==" || op == "!="))
				{
					order = (left.Boolean == right.Boolean) ? 0 : 1;
				}
				else
				{
					Log(left.Source + " " + op + " " + right.Source + " compares values that cannot be compared");
					return false;
				}

				switch (op)
				{
					case "==": return order == 0;
					case "!=": return order != 0;
					case "<": return order < 0;
					case "<=": return order <= 0;
					case ">": return order > 0;
					default: return order >= 0;
				}
			}

			private void Log(string message)
			{
				Debug.print(mManager, 2, "Expression \"" + mExpression + "\" of " + PathOf(mParameter) + ": " + message);
			}

			#endregion
		}

		#endregion
	}
}
