/*
 * MEF export attributes for subview providers and placement providers. Each one exports the marked
 * class under its interface's contract name and attaches an Identifier as metadata, so consumers
 * can pick a specific implementation by that string.
 */
using System.ComponentModel.Composition;

namespace EasyWeb.Client.Interfaces.SubViews
{
    /// <summary>
    /// Use this to mark the implementation of <see cref="ISubViewPlacementProvider"/>
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class)]
    [MetadataAttribute]
    public class ExportSubViewPlacementProviderAttribute :ExportAttribute,  IExportSubViewPlacementProviderMetaData
    {
        public string Identifier
        {
            get;
            set;
        }

        /// <summary>
        /// The contract name and type come from ISubViewPlacementProvider, so the class is found by
        /// imports of that interface. Because the attribute carries MetadataAttribute, Identifier
        /// travels with the export as metadata.
        /// </summary>
        public ExportSubViewPlacementProviderAttribute(string identifier)
            : base(System.ComponentModel.Composition.AttributedModelServices.GetContractName(typeof(ISubViewPlacementProvider)), typeof(ISubViewPlacementProvider))
        {
            this.Identifier = identifier;
        }
    }

    /// <summary>
    /// Use this to mark the implementation of <see cref="ISubViewProvider"/>
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class)]
    [MetadataAttribute]
    public class ExportSubViewProviderAttribute : ExportAttribute, IExportSubViewProviderMetaData
    {
        public string Identifier
        {
            get;
            set;
        }

        /// <summary>
        /// This works the same way as the placement attribute, but is keyed to the ISubViewProvider
        /// contract.
        /// </summary>
        public ExportSubViewProviderAttribute(string identifier)
            : base(System.ComponentModel.Composition.AttributedModelServices.GetContractName(typeof(ISubViewProvider)), typeof(ISubViewProvider))
        {
            this.Identifier = identifier;
        }
    }
}
