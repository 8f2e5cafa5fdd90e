using System.Windows.Forms;
using EasyWeb.Interfaces;
using Centaur.Data;
using Zenrilin.Data;

namespace EasyWeb.Client.EwObjects
{
	/// <summary>
	/// Třída pro definici uživatelské akce. Akce je definována při konfiguraci Ui formuláře.
	/// </summary>
	public class CustomActionExecutableExampleClass : IEwObjectCustomUserActionExecutable
	{
		#region Private members
		private readonly string _CtorParam;
		private readonly object _CtorParamNext;
		#endregion

		#region Constructors
		/// <summary>
		/// Výchozí konstruktor.
		/// </summary>
		public CustomActionExecutableExampleClass() { }

		/// <summary>
		/// Konstruktor s parametrem.
		/// </summary>
		public CustomActionExecutableExampleClass(string ctorParam)
		{
			_CtorParam = ctorParam;
		}

		/// <summary>
		/// Konstruktor s parametry.
		/// </summary>
		public CustomActionExecutableExampleClass(string ctorParam, object ctorParamNext)
		{
			_CtorParam = ctorParam;
			_CtorParamNext = ctorParamNext;
		}
		#endregion

		/// <summary>
		/// Metoda slouží k zavolání uživatelské akce.
		/// </summary>
		/// <param name="pars">Parametr metody, mst. json.</param>
		/// <param name="owner">Okno vlastníka (formulář, záložka z kterého se akce volá).</param>
		/// <returns></returns>
		public string Execute(string pars, IWin32Window owner)
		{
			// The constructor parameter suffix is added only when _CtorParam has text; the second
			// parameter is reported by its type name, never its value, and only in that case.
			string ctorPar = string.IsNullOrWhiteSpace(_CtorParam) ? "" : ", ctor parameter value:'" + _CtorParam + "'" + (DataUtils.IsNull(_CtorParamNext) ? "" : ", ctor next parameter value:'" + _CtorParamNext.GetType().FullName + "'");
			string result = "something";

			// A null argument gives "undefined", an empty one "empty", and any other text,
			// whitespace included, "something".
			if (pars == null)
			{
				result = "undefined";
			}
			else if (pars.Length == 0)
			{
				result = "empty";
			}

			// The returned string joins the result word, the constructor suffix and the name of
			// the button the user clicked (Yes, No or Cancel) with no separator.
			return result + ctorPar + System.Windows.Forms.MessageBox.Show(owner, result + ctorPar, "So, what next ...?", MessageBoxButtons.YesNoCancel).ToString();
		}
	}
}
