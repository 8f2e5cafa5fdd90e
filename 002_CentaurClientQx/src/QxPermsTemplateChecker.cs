using System;
using System.Globalization;

namespace Centaur.Client.Qx
{
  /// <summary>
  /// Asks the server whether the logged-in user meets permission expressions (templates), through
  /// the system module calls of SystemModuleFunctions: system:perms:check_perm_expressions and,
  /// for a permission in given contexts, system:perms:check_perm_contexts.
  /// </summary>
  public class QxPermsTemplateChecker
  {
    private readonly SystemModuleFunctions _SystemModuleFunctions;

    /// <summary>
    /// Throws ArgumentNullException when aConnection is null (see SystemModuleFunctions).
    /// </summary>
    public QxPermsTemplateChecker(ICentaurConnection aConnection)
    {
      _SystemModuleFunctions = new SystemModuleFunctions(aConnection);
    }

    public bool CheckPermsExpression(string aPermsExpression)
    {
      return CheckPermsExpressionArray(new[] { aPermsExpression })[0];
    }

    /// <summary>
    /// One result per expression, in the same order.
    /// </summary>
    public bool[] CheckPermsExpressionArray(string[] aPermsExpressions)
    {
      return _SystemModuleFunctions.CheckPermExpressions(aPermsExpressions);
    }

    /// <summary>
    /// True when the permission is granted in every one of the given contexts; with no context
    /// the expression is checked on its own.
    /// </summary>
    public bool CheckPermsExpression(string aPermsExpression, string[] aContexts)
    {
      if (aContexts == null || aContexts.Length == 0)
      {
        return CheckPermsExpression(aPermsExpression);
      }
      bool[] results = _SystemModuleFunctions.CheckPermContexts(aPermsExpression, aContexts);
      return Array.TrueForAll(results, result => result);
    }

    /// <summary>
    /// Numeric contexts are sent in invariant form.
    /// </summary>
    public bool CheckPermsExpression(string aPermsExpression, int[] aContexts)
    {
      return CheckPermsExpression(aPermsExpression,
        aContexts == null ? null : Array.ConvertAll(aContexts, context => context.ToString(CultureInfo.InvariantCulture)));
    }
  }
}
