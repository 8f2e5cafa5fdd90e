/*
 * Extension methods that run a Params call through a Qx module provider's connection, naming the
 * action as the provider's module name, a colon, then the requested action.
 */
using Centaur.Client.Qx;
using Centaur.Data;

namespace Centaur.Client
{
    public static partial class CentaurConnectionExtensions
    {
        public static ParamsCallResponse ExecuteParams(this QxModuleProvider aQxModuleProvider, string aAction,
            Params aParams)
        {
            // For module "Sales" and action "List", the request goes out as "Sales:List"; the
            // overload below sends the same name with no parameters.
            return CentaurParamsService.Execute(aQxModuleProvider.Connection, aQxModuleProvider.ModuleName + ":" + aAction, aParams);
        }

        public static ParamsCallResponse ExecuteParams(this QxModuleProvider aQxModuleProvider, string aAction)
        {
            return CentaurParamsService.Execute(aQxModuleProvider.Connection, aQxModuleProvider.ModuleName + ":" + aAction);
        }
    }
}
