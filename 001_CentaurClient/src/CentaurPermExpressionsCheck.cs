/*
 * A design-time component that holds a named list of permission expressions, sends them all to the
 * server in one call and stores each returned flag on its item. ExecuteRequest copies the
 * expressions in list order, so result i belongs to item i, and the string indexer then looks
 * results up by name. Connection must be set first, since SystemModuleFunctions rejects a null
 * connection. Until a check runs, each item keeps its Trust default of true.
 */
namespace Centaur.Client
{
 using System;
 using System.ComponentModel;
 using System.Diagnostics.CodeAnalysis;

 [ToolboxItem(true)]
 [DesignerCategory("code")]
 [SuppressMessage("ReSharper", "InconsistentNaming")]
 public class CentaurPermExpressionsCheck : Component
 {
  private ICentaurConnection _Connection;
  private readonly CheckPermItems _Perms = new CheckPermItems();

  public CentaurPermExpressionsCheck() { }

  public CentaurPermExpressionsCheck(IContainer container)
  {
   container.Add(this);
  }

  [Category("Centaur")]
  [DefaultValue(null)]
  public ICentaurConnection Connection
  {
   get { return _Connection; }
   set { _Connection = value; }
  }

  [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
  public CheckPermItems Perms
  {
   get { return _Perms; }
  }

  public void ExecuteRequest()
  {
   string[] permExpressions = new string[_Perms.Count];
   for (int i = 0; i < permExpressions.Length; i++) {
    permExpressions[i] = _Perms[i].PermExpression;
   }

   SystemModuleFunctions smf = new SystemModuleFunctions(_Connection);
   bool[] res = smf.CheckPermExpressions(permExpressions);
   for (int i = 0; i < res.Length; i++) {
    _Perms[i].Trust = res[i];
   }
  }

  public bool this[string aPermName]
  {
   get
   {
    foreach (CheckPermItem item in _Perms)
    {
     // Names match with case ignored, and a name not in the list yields false.
     if (StringComparer.OrdinalIgnoreCase.Compare(item.Name, aPermName) == 0)
     {
      return item.Trust;
     }
    }
    return false;
   }
  }
 }
}
