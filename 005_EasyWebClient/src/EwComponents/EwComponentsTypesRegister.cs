/*
 * Holds the registry of component types, loaded when the class is first used. The static
 * constructor sends the ew_components_load_types request and builds one EwComponentTypeInfo per
 * returned row, keyed by component type. Lookups come in two forms: GetComponentInfo throws for an
 * unknown type, and FindComponentInfo returns null. Both editor helpers go through
 * FindComponentInfo, so every caller shares the editor instances cached on the registered entries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Centaur.Client;
using EasyWeb.Interfaces.EwComponents;
using EasyWeb.Client.Properties;

namespace EasyWeb.Client.EwComponents
{
    public static class EwComponentsTypesRegister
    {
        private static Dictionary<string, EwComponentTypeInfo> _ComponentTypes;

        /// <summary>
        /// If the request fails or two rows share a component type, the static constructor throws.
        /// The class then raises TypeInitializationException on every later use for the rest of the
        /// process.
        /// </summary>
        static EwComponentsTypesRegister()
        {
            _ComponentTypes = new Dictionary<string, EwComponentTypeInfo>();
            EwComponentsTypesRegister.LoadCompoentTypes();
        }

        private static void LoadCompoentTypes()
        {
            CentaurParamsService serviceRequest = new CentaurParamsService()
            {
                ModuleProvider = ModuleIndex.GetModuleEasyWeb(),
                Action = "ew_components_load_types"
            };
            serviceRequest.ExecuteRequest();
            // Expects the response to hold a DataTable under ComponentTypes; each row must supply
            // the columns that the EwComponentTypeInfo row constructor reads.
            foreach (DataRow row in ((DataTable)serviceRequest.Response.Params["ComponentTypes"]).Rows)
            {
                EwComponentTypeInfo componentTypeInfo = new EwComponentTypeInfo(row);
                _ComponentTypes.Add(componentTypeInfo.ComponentType, componentTypeInfo);
            }
        }

        public static EwComponentTypeInfo GetComponentInfo(string aComponentType)
        {
            EwComponentTypeInfo ewComponentTypeInfo;
            // A null type string throws from TryGetValue; an unknown one ends in the formatted
            // exception below.
            _ComponentTypes.TryGetValue(aComponentType, out ewComponentTypeInfo);
            if (ewComponentTypeInfo == null)
                throw new Exception(string.Format(Properties.Resources.Exception_EwComponentsTypesRegister_GetComponentInfo, aComponentType));
            return ewComponentTypeInfo;
        }

        public static EwComponentTypeInfo FindComponentInfo(string aComponentType)
        {
            EwComponentTypeInfo ewComponentTypeInfo;
            // Returns null for an unknown type; a null type string still throws from the
            // dictionary.
            _ComponentTypes.TryGetValue(aComponentType, out ewComponentTypeInfo);
            return ewComponentTypeInfo;
        }

        public static IEwComponentEditor FindComponentEditor(string aComponentType)
        {
            IEwComponentEditor ewComponentEditor = null;
            EwComponentTypeInfo componentTypeInfo = EwComponentsTypesRegister.FindComponentInfo(aComponentType);
            if (componentTypeInfo != null)
                ewComponentEditor = componentTypeInfo.Editor;
            return ewComponentEditor;
        }

        public static IEwComponentEditor FindComponentEditor(EwComponentData aComponentData)
        {
            return EwComponentsTypesRegister.FindComponentEditor(aComponentData.ComponentType);
        }

        /// <summary>
        /// Returns a new array of the registered entries, so changing the array leaves the registry
        /// as it was. The entries themselves are shared, and their order follows the dictionary's
        /// enumeration.
        /// </summary>
        public static EwComponentTypeInfo[] ComponentInfos()
        {
            EwComponentTypeInfo[] array = new EwComponentTypeInfo[EwComponentsTypesRegister._ComponentTypes.Count];
            EwComponentsTypesRegister._ComponentTypes.Values.CopyTo(array, 0);
            return array;
        }
    }
}
