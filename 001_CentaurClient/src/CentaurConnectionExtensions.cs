/*
 * Extension methods that let callers run a parameter-based action directly on a connection or on a
 * module provider. Each overload forwards to the matching CentaurParamsService.Execute overload,
 * and the forms without Params pass no parameter set.
 */
using Centaur.Data;

namespace Centaur.Client;

public static partial class CentaurConnectionExtensions
{
	public static ParamsCallResponse ExecuteParams(this ICentaurConnection aConnection, string aAction, Params aParams)
	{
		return CentaurParamsService.Execute(aConnection, aAction, aParams);
	}

	public static ParamsCallResponse ExecuteParams(this ICentaurConnection aConnection, string aAction)
	{
		return CentaurParamsService.Execute(aConnection, aAction);
	}

	public static ParamsCallResponse ExecuteParams(this CentaurModuleProvider aModuleProvider, string aAction, Params aParams)
	{
		return CentaurParamsService.Execute(aModuleProvider, aAction, aParams);
	}

	public static ParamsCallResponse ExecuteParams(this CentaurModuleProvider aModuleProvider, string aAction)
	{
		return CentaurParamsService.Execute(aModuleProvider, aAction);
	}
}
