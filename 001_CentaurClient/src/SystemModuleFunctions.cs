/*
 * Runs permission checks on the server's system module through CentaurParamsService. The inputs
 * travel as the request's lines, and each response line equal to "1" marks a granted entry. Both
 * methods return one flag per input in input order. An input with no matching response line stays
 * false, and any text other than "1" counts as false.
 */
namespace Centaur.Client
{
 using System;
 using System.Diagnostics.CodeAnalysis;

 public class SystemModuleFunctions
 {
  private readonly CentaurModuleProvider _ModuleProvider;
  private readonly ICentaurConnection _Connection;

  public SystemModuleFunctions(ICentaurConnection aConnection)
  {
   if (aConnection == null)
   {
    throw new ArgumentNullException("aConnection", "Connection must be defined!");
   }
   _Connection = aConnection;
   // The provider is read once and kept, so later changes to the connection's SystemModuleProvider
   // do not reach this instance.
   _ModuleProvider = _Connection.SystemModuleProvider;
  }

  /// <exception cref="CentaurClientException">An error occured.</exception>
  [SuppressMessage("ReSharper", "ConvertIfStatementToConditionalTernaryExpression")]
  public bool[] CheckPermExpressions(string[] aPermExpressions)
  {
   bool[] result = new bool[aPermExpressions.Length];
   CentaurParamsService service = new CentaurParamsService();
   service.ModuleProvider = _ModuleProvider;
   service.Lines = aPermExpressions;
   service.Action = "perms:check_perm_expressions";
   service.ExecuteRequest();
   for (int i = 0; i < service.Response.Lines.Count; i++) {
    result[i] = service.Response.Lines[i] == "1";
   }
   return result;
  }

  [SuppressMessage("ReSharper", "ConvertIfStatementToConditionalTernaryExpression")]
  public bool[] CheckPermContexts(string aPermFullIdentifier, string[] aPermContextIdentifiers)
  {
   bool[] result = new bool[aPermContextIdentifiers.Length];
   CentaurParamsService service = new CentaurParamsService();
   service.ModuleProvider = _ModuleProvider;
   service.Lines = aPermContextIdentifiers;
   // Every context identifier is checked against this one permission, which is passed as a named
   // parameter rather than as a line.
   service.Params["perm_full_identifier"] = aPermFullIdentifier;
   service.Action = "perms:check_perm_contexts";
   service.ExecuteRequest();
   for (int i = 0; i < service.Response.Lines.Count; i++) {
    result[i] = service.Response.Lines[i] == "1";
   }
   return result;
  }
 }
}
