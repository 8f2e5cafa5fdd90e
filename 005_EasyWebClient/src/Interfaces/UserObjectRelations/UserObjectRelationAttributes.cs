using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Primitives;
using System.Linq;
using Tortadex.Application;

namespace EasyWeb.Client.Interfaces.UserObjectRelations
{
    /// <summary>
    /// Use this to mark the implementation of <see cref="IUserObjectRelationProvider"/>
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    [MetadataAttribute]
    public class ExportUserObjectRelationProviderAttribute : ExportAttribute, IExportUserObjectRelationProviderMetaData
    {
        public string Identifier
        {
            get;
            set;
        }

        /// <summary>
        /// The export uses the IUserObjectRelationProvider contract, so the provider class is found
        /// by that contract, and Identifier travels as metadata.
        /// </summary>
        public ExportUserObjectRelationProviderAttribute(string identifier)
            : base(AttributedModelServices.GetContractName(typeof(IUserObjectRelationProvider)), typeof(IUserObjectRelationProvider))
        {
            this.Identifier = identifier;
        }
    }

    /// <summary>
    /// Contains relation providers.
    /// </summary>
    public static class UserObjectRelationManager
    {
        /// <summary>
        /// Returns all <see cref="IUserObjectRelationProvider"/> instances.
        /// </summary>
        public static IUserObjectRelationProvider[] GetUserObjectRelationProviders()
        {
            // ZeroOrMore means an empty array is returned when no provider is registered instead
            // of a composition error.
            var importDefinition = new ContractBasedImportDefinition(AttributedModelServices.GetContractName(typeof(IUserObjectRelationProvider)),
                AttributedModelServices.GetTypeIdentity(typeof(IUserObjectRelationProvider)),
                null,
                ImportCardinality.ZeroOrMore,
                false,
                false,
                CreationPolicy.Shared);

            // Reading Value creates or returns the shared instance of each provider, so every
            // registered provider is materialized here.
            return TortadexApplication.CompositionContainer.GetExports(importDefinition).Select(ex => (IUserObjectRelationProvider)ex.Value).ToArray();
        }

        /// <summary>
        /// Finds a relation provider with the specified identifier. 
        /// </summary>
        /// <param name="identifier">Identifier for searching.</param>
        /// <returns>The first relation provider with the specified identifier. Null when an provider is not found.</returns>
        public static IUserObjectRelationProvider FindUserObjectRelationProvider(string identifier)
        {
            // Same import definition as GetUserObjectRelationProviders, so both methods see the
            // same set of exports.
            var importDefinition = new ContractBasedImportDefinition(AttributedModelServices.GetContractName(typeof(IUserObjectRelationProvider)),
                AttributedModelServices.GetTypeIdentity(typeof(IUserObjectRelationProvider)),
                null,
                ImportCardinality.ZeroOrMore,
                false,
                false,
                CreationPolicy.Shared);

            foreach (Export export in TortadexApplication.CompositionContainer.GetExports(importDefinition))
            {
                // Only metadata is read in the loop, so providers that do not match are not
                // instantiated.
                var md = AttributedModelServices.GetMetadataView<IExportUserObjectRelationProviderMetaData>(export.Metadata);
                // Case-insensitive ordinal match; when several providers share an identifier, the
                // first one enumerated is returned.
                if (StringComparer.OrdinalIgnoreCase.Compare(md.Identifier, identifier) == 0)
                {
                    return (IUserObjectRelationProvider)export.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Check if the specified user relation configuration is valid. Returns <code>false</code> when the configuration is <code>null</code> or
        /// when the configuration is not valid or it does not meet other conditions specified in the implementation for the relation provider.
        /// </summary>
        /// <param name="configuration">The serialized configuration.</param>
        /// <param name="relationProviderIdentifier">Identifier of the provider of the relations.</param>
        /// <returns>True when the configuration is valid.</returns>
        public static bool IsRelationConfigurationValid(string relationProviderIdentifier, string configuration)
        {
            // An unknown identifier yields false without calling CheckConfiguration.
            IUserObjectRelationProvider provider = FindUserObjectRelationProvider(relationProviderIdentifier);
            return provider != null && provider.CheckConfiguration(configuration);
        }
    }
}
