/*
 * Marks a plugin action with an explicit identifier; the implicit base constructor call leaves
 * UserVisible false.
 */
using System;

namespace Tortadex.Application
{
    [AttributeUsage(AttributeTargets.Class)]
    public class PluginActionIdentifierdAttribute : PluginActionAttribute
    {
        public PluginActionIdentifierdAttribute(string aActionIdentifier)
        {
            this.ActionIdentifier = aActionIdentifier;
        }
        
    }
}
