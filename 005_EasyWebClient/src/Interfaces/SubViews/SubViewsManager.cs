/*
 * Builds sub-view controls for a named placement by combining providers exported from the
 * composition container with placement rows loaded from the server. CreateControls gets the rows
 * from GetSubViewPlacementDefinitions, which serves them from a static dictionary keyed by
 * placement identifier and master object, and otherwise loads them through a Qx query in
 * LoadSubViewPlacementDefinitions. Each row is matched to a sub-view provider by a
 * case-insensitive identifier in the export metadata, and rows without an identifier or a matching
 * provider are dropped. The matched provider creates one control per row, and the results are
 * sorted by position and caption. Cached rows stay until ClearSubViewPlacementCache is called, so
 * server-side changes are not seen before then.
 */
using Centaur.Client.Qx;
using Centaur.Data;
using Tortadex.Application;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Primitives;
using System.Data;
using System.Linq;
using JetBrains.Annotations;

namespace EasyWeb.Client.Interfaces.SubViews
{
    public static class SubViewsManager
    {
        /// <summary>
        /// Keys come from CalcKeySubViewPlacementCache, and the dictionary is static, so every
        /// caller in the process shares the same cached arrays.
        /// </summary>
        private static readonly Dictionary<string, SubViewControlPlacementInfo[]> _SubViewPlacementCache = new Dictionary<string, SubViewControlPlacementInfo[]>();

        /// <summary>
        /// Pairs a created control with the placement row it came from; Caption and PosIndex prefer
        /// the row's values and fall back to the control's own.
        /// </summary>
        private class SubViewControlInfo<T> : ISubViewControlInfo<T> where T : ISubViewControl
        {
            public ISubViewControlPlacementInfo ControlPlacementInfo { get; set; }
            public T SubViewControl { get; set; }

            #region ISubViewControlPlacementBasicInfo Members

            public string Caption
            {
                get
                {
                    // The control is asked only when the row's caption is null or empty and the
                    // control implements ISubViewControlPlacementBasicInfo; otherwise the row's
                    // value is returned as is.
                    string caption = ControlPlacementInfo.Caption;
                    if (String.IsNullOrEmpty(caption))
                    {
                        var basicInfo = SubViewControl as ISubViewControlPlacementBasicInfo;
                        if (basicInfo != null)
                            caption = basicInfo.Caption;
                    }
                    return caption;
                }
            }

            public int PosIndex
            {
                get
                {
                    int posIndex = ControlPlacementInfo.PosIndex;
                    // Zero counts as unset, so a row placed at 0 also takes the control's index;
                    // for example, a row with 0 and a control reporting 5 gives 5.
                    if (posIndex == 0)
                    {
                        var basicInfo = SubViewControl as ISubViewControlPlacementBasicInfo;
                        if (basicInfo != null)
                            posIndex = basicInfo.PosIndex;
                    }
                    return posIndex;
                }
            }

            #endregion
        }

        /// <summary>
        /// A mutable holder filled by LoadSubViewPlacementDefinitions; the same instances are
        /// stored in the cache and passed to each provider's CreateControl.
        /// </summary>
        private class SubViewControlPlacementInfo : ISubViewControlPlacementInfo
        {
            #region ISubViewControlPlacementInfo Members

            public ISubViewPlacementProvider SubViewPlacementProvider { get; set; }
            public string SubViewIdentifier { get; set; }
            public ISubViewProvider SubViewProvider { get; set; }
            public string Caption { get; set; }
            public int PosIndex { get; set; }
            public string XmlConfig { get; set; }
            public string MasterObject { get; set; }
            public string MasterObjectSummary { get; set; }

            #endregion
        }

        public static IEnumerable<ISubViewProvider> GetSubViewProviders()
        {
            // Asks for every export of the ISubViewProvider contract, zero or more, with a shared
            // creation policy; the container is queried again on each call.
            var cd = new ContractBasedImportDefinition(AttributedModelServices.GetContractName(typeof(ISubViewProvider)), AttributedModelServices.GetTypeIdentity(typeof(ISubViewProvider)),
                null, ImportCardinality.ZeroOrMore, false, false, CreationPolicy.Shared);

            var exports = TortadexApplication.CompositionContainer.GetExports(cd);
            foreach (var export in exports)
            {
                // Because of yield return, the container is queried only when the result is
                // enumerated.
                yield return (ISubViewProvider)export.Value;
            }
        }

        public static ISubViewProvider FindSubViewProvider(string subViewIdentifier)
        {
            var cd = new ContractBasedImportDefinition(AttributedModelServices.GetContractName(typeof(ISubViewProvider)), AttributedModelServices.GetTypeIdentity(typeof(ISubViewProvider)),
                null, ImportCardinality.ZeroOrMore, false, false, CreationPolicy.Shared);

            var exports = TortadexApplication.CompositionContainer.GetExports(cd);
            foreach (var export in exports)
            {
                // Compares identifiers ordinal and case-insensitive, and the first match in
                // container order wins; Value is read only for that export, and null is returned
                // when nothing matches.
                var info = AttributedModelServices.GetMetadataView<IExportSubViewProviderMetaData>(export.Metadata);
                if (StringComparer.OrdinalIgnoreCase.Compare(info.Identifier, subViewIdentifier) == 0)
                {
                    return (ISubViewProvider)export.Value;
                }
            }
            return null;
        }

        public static IEnumerable<ISubViewPlacementProvider> GetSubViewPlacementProviders()
        {
            var cd = new ContractBasedImportDefinition(AttributedModelServices.GetContractName(typeof(ISubViewPlacementProvider)), AttributedModelServices.GetTypeIdentity(typeof(ISubViewPlacementProvider)),
                null, ImportCardinality.ZeroOrMore, false, false, CreationPolicy.Shared);

            var exports = TortadexApplication.CompositionContainer.GetExports(cd);
            foreach (var export in exports)
            {
                yield return (ISubViewPlacementProvider)export.Value;
            }
        }

        /// <summary>
        /// Works like FindSubViewProvider, but over placement-provider exports and their metadata.
        /// </summary>
        public static ISubViewPlacementProvider FindSubViewPlacementProvider(string subViewPlacementIdentifier)
        {
            var cd = new ContractBasedImportDefinition(AttributedModelServices.GetContractName(typeof(ISubViewPlacementProvider)), AttributedModelServices.GetTypeIdentity(typeof(ISubViewPlacementProvider)),
                null, ImportCardinality.ZeroOrMore, false, false, CreationPolicy.Shared);

            var exports = TortadexApplication.CompositionContainer.GetExports(cd);
            foreach (var export in exports)
            {
                var info = AttributedModelServices.GetMetadataView<IExportSubViewPlacementProviderMetaData>(export.Metadata);
                if (StringComparer.OrdinalIgnoreCase.Compare(info.Identifier, subViewPlacementIdentifier) == 0)
                {
                    return (ISubViewPlacementProvider)export.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// After this, the next CreateControls call for any key reloads its rows from the server.
        /// </summary>
        public static void ClearSubViewPlacementCache()
        {
            _SubViewPlacementCache.Clear();
        }

        public static ISubViewControlInfo<T>[] CreateControls<T>([NotNull] string subViewPlacementIdentifier, string masterObject = null)
            where T : class, ISubViewControl
        {
            SubViewControlPlacementInfo[] placements = GetSubViewPlacementDefinitions(subViewPlacementIdentifier, masterObject);
            var data = new List<ISubViewControlInfo<T>>();
            foreach (SubViewControlPlacementInfo placement in placements)
            {
                // Passing the placement lets the provider read the row's XmlConfig, master object
                // and other values when it builds the control.
                T control = placement.SubViewProvider.CreateControl<T>(placement);
                var info = new SubViewControlInfo<T> { SubViewControl = control, ControlPlacementInfo = placement };
                data.Add(info);
            }

            // Sorts by the effective PosIndex and then by Caption; for example, (2,"B"), (1,"Z"),
            // (2,"A") becomes (1,"Z"), (2,"A"), (2,"B").
            return data.OrderBy(o => o.PosIndex).ThenBy(o => o.Caption)
                .ToArray();
        }

        private static string CalcKeySubViewPlacementCache([NotNull] string subViewPlacementIdentifier, string masterObject)
        {
            // For example, "Orders" with "42" gives "Orders:42", and a null master object gives
            // "Orders:".
            return subViewPlacementIdentifier + ":" + masterObject;
        }

        private static SubViewControlPlacementInfo[] GetSubViewPlacementDefinitions([NotNull] string subViewPlacementIdentifier, string masterObject = null)
        {
            string cachekey = CalcKeySubViewPlacementCache(subViewPlacementIdentifier, masterObject);
            // Empty results are cached too, so a placement with no rows is not queried again until
            // the cache is cleared.
            if (!_SubViewPlacementCache.TryGetValue(cachekey, out SubViewControlPlacementInfo[] definitions))
            {
                // Get configs from server
                definitions = LoadSubViewPlacementDefinitions(subViewPlacementIdentifier, masterObject);
                _SubViewPlacementCache[cachekey] = definitions;
            }
            return definitions;
        }


        /// <summary>
        /// The error flag makes any call to this method fail to compile.
        /// </summary>
        [Obsolete("možná nebude použito", true)]
        public static string[] GetSubViewPlacementConfigs([NotNull] string subViewPlacementIdentifier, string masterObject = null)
        {
            return GetSubViewPlacementDefinitions(subViewPlacementIdentifier, masterObject).Select(i => i.XmlConfig).ToArray();
        }

        private static SubViewControlPlacementInfo[] LoadSubViewPlacementDefinitions([NotNull] string subViewPlacementIdentifier, string masterObject = null)
        {
            // Ask for configurations from Server
            var spPlacementProvider = FindSubViewPlacementProvider(subViewPlacementIdentifier);
            // The placement provider looked up above may be null when none is exported, and that
            // null is then stored in every definition.
            var qxModule = ModuleIndex.GetQxModule();
            string spCreateSubview = "EwSysSubViewPlacementCreateSubViews";

            // These values are only passed to the server query; any filtering happens there.
            var param = new Params();
            param.Add("SubViewPlacementIdentifier", subViewPlacementIdentifier);
            param.Add("MasterObject", masterObject);
            param.Add("ActiveOnly", true);

            var dt = CentaurHelper.ExecuteQxQueryTable(qxModule, spCreateSubview, param);

            var defs = new List<SubViewControlPlacementInfo>();
            foreach (DataRow dr in dt.Rows)
            {
                var subViewIdentifier = dr.Field<string>("SubViewIdentifier");
                // Rows without an identifier, or whose identifier matches no exported provider,
                // are skipped without notice, so they produce no control.
                if (String.IsNullOrEmpty(subViewIdentifier)) continue;

                var subViewProvider = FindSubViewProvider(subViewIdentifier);
                if (subViewProvider == null) continue;

                // The row's MasterObject falls back to the requested one when it is null;
                // Field<int> throws on a DBNull PosIndex.
                var definition = new SubViewControlPlacementInfo
                    {
                        SubViewPlacementProvider = spPlacementProvider,
                        SubViewIdentifier = subViewIdentifier,
                        SubViewProvider = subViewProvider,
                        Caption = dr.Field<string>("Caption"),
                        PosIndex = dr.Field<int>("PosIndex"),
                        XmlConfig = dr.Field<string>("XmlConfig"),
                        MasterObject = dr.Field<string>("MasterObject") ?? masterObject,
                        MasterObjectSummary = dr.Field<string>("MasterObjectSummary"),
                    };

                defs.Add(definition);
            }
            // The array returned here is the one stored in the cache by the caller.
            return defs.ToArray();
        }
    }
}
