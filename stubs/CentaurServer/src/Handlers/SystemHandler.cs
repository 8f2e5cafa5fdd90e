// Stand-in for the Centaur application server: module "system" (ping and permission checks).
using System;
using System.Collections.Generic;
using Centaur.TransportProtocol;

namespace CentaurServer.Handlers
{
    public class SystemHandler
    {
        public void Register(IDictionary<string, Action<RequestContext>> actions)
        {
            actions["system:info:ping"] = Ping;
            actions["system:perms:check_perm_expressions"] = CheckPermExpressions;
            actions["system:perms:check_perm_contexts"] = CheckPermContexts;
        }

        /// <summary>Raw request: a Guid; the answer is the same Guid.</summary>
        private static void Ping(RequestContext context)
        {
            context.Writer.WriteGuid(context.Reader.ReadGuid());
        }

        /// <summary>Lines = expressions; the answer has one line per expression, "1" when it holds.</summary>
        private static void CheckPermExpressions(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            PermsChecker perms = context.Perms;
            var response = new BlockParamsObjects();
            foreach (string expression in request.Lines)
                response.Lines.Add(perms.CheckExpression(expression) ? "1" : "0");
            context.WriteBlock(response);
        }

        /// <summary>
        /// Params perm_full_identifier, Lines = context identifiers; one line per context, "1"
        /// when the permission is granted in it.
        /// </summary>
        private static void CheckPermContexts(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            string permIdentifier = Convert.ToString(request.Params.GetNullable("perm_full_identifier"));
            PermsChecker perms = context.Perms;
            var response = new BlockParamsObjects();
            foreach (string permContext in request.Lines)
                response.Lines.Add(perms.HasPermInContext(permIdentifier, permContext) ? "1" : "0");
            context.WriteBlock(response);
        }
    }
}
