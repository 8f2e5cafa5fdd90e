/*
 * Loads four highlighting definitions (HTML, C#, CSS and XML) from XML resources embedded in this
 * assembly, once, in the static constructor that runs on first use. Each one is registered in the
 * shared HighlightingManager under its mode name and exposed as a property. GetStrategyByName maps
 * a free-form name to one of the four, falling back to the manager's own lookup and then to its
 * default highlighter. If loading throws, the error is logged and every strategy not yet loaded
 * stays null, so name lookups fall through to the manager.
 */
using System;
using System.Xml;
using ICSharpCode.TextEditor.Document;
using Tortadex.Application;

namespace EasyWeb.Client.Components.TextEditor
{
    internal static class SyntaxHighlightDefinitions
    {
        private static DefaultHighlightingStrategy _StragetyHtml;

        public static IHighlightingStrategy StrategyHtml => _StragetyHtml;

        private static DefaultHighlightingStrategy _StragetyCSharp;

        public static IHighlightingStrategy StragetyCSharp => _StragetyCSharp;

        private static DefaultHighlightingStrategy _StragetyXml;

        public static IHighlightingStrategy StragetyXml => _StragetyXml;

        private static DefaultHighlightingStrategy _StragetyCss;

        public static IHighlightingStrategy StragetyCss => _StragetyCss;

     /// <summary>
     /// Get Strategy By Highlight Strategy Name
     /// </summary>
        public static IHighlightingStrategy GetStrategyByName(string aHighlightStrategyName)
        {
            IHighlightingStrategy vStrategy = null;
            // The name must be non-null, since ToLower is called on it; matching is
            // case-insensitive only in this block.
            string vHighlightStrategyName = aHighlightStrategyName.ToLower();

            // Order matters: "css" is tested before "c" because it contains "c". After html and
            // css, any name containing "c" selects C#, e.g. "csharp", "cs" or "javascript". So
            // "xml" is only reached for names with no "c".
            if (vHighlightStrategyName.Contains("html"))
            {
                vStrategy = _StragetyHtml;
            }
            else if (vHighlightStrategyName.Contains("css"))
            {
                vStrategy = _StragetyCss;
            }
            else if (vHighlightStrategyName.Contains("c"))
            {
                vStrategy = _StragetyCSharp;
            }
            else if (vHighlightStrategyName.Contains("xml"))
            {
                vStrategy = _StragetyXml;
            }

            // Reached on no match, or when the matched field is null because loading failed; the
            // original-case name is passed here.
            if (vStrategy == null)
                vStrategy = HighlightingManager.Manager.FindHighlighter(aHighlightStrategyName);

            if (vStrategy == null)
                vStrategy = HighlightingManager.Manager.DefaultHighlighting;

            return vStrategy;
        }

        static SyntaxHighlightDefinitions()
        {
            try
            {
                // Loads the highlighting file and register it
                System.Reflection.Assembly aAssembly = typeof(SyntaxHighlightDefinitions).Assembly;
                // The Type overload prefixes the type's namespace, so this reads
                // EasyWeb.Client.Components.TextEditor.html.xml. A missing resource makes this
                // step throw, and the remaining definitions are skipped.
                XmlTextReader vTextReader = new XmlTextReader(aAssembly.GetManifestResourceStream(typeof(SyntaxHighlightDefinitions), "html.xml"));
                SyntaxMode vSyntaxMode = new SyntaxMode("html.xml", "html", "html;htm");
                _StragetyHtml = HighlightingDefinitionParser.Parse(vSyntaxMode, vTextReader);
                // The definition is stored in the manager under "html" before ResolveReferences
                // runs on it.
                HighlightingManager.Manager.HighlightingDefinitions[vSyntaxMode.Name] = _StragetyHtml;
                _StragetyHtml.ResolveReferences();

                vTextReader = new XmlTextReader(aAssembly.GetManifestResourceStream(typeof(SyntaxHighlightDefinitions), "csharp.xml"));
                vSyntaxMode = new SyntaxMode("csharp.xml", "csharp", "cs");
                _StragetyCSharp = HighlightingDefinitionParser.Parse(vSyntaxMode, vTextReader);
                HighlightingManager.Manager.HighlightingDefinitions[vSyntaxMode.Name] = _StragetyCSharp;
                _StragetyCSharp.ResolveReferences();

                vTextReader = new XmlTextReader(aAssembly.GetManifestResourceStream(typeof(SyntaxHighlightDefinitions), "css.xml"));
                vSyntaxMode = new SyntaxMode("css.xml", "css", "css");
                _StragetyCss = HighlightingDefinitionParser.Parse(vSyntaxMode, vTextReader);
                HighlightingManager.Manager.HighlightingDefinitions[vSyntaxMode.Name] = _StragetyCss;
                _StragetyCss.ResolveReferences();

                vTextReader = new XmlTextReader(aAssembly.GetManifestResourceStream(typeof(SyntaxHighlightDefinitions), "xml.xml"));
                vSyntaxMode = new SyntaxMode("xml.xml", "xml", "xml");
                _StragetyXml = HighlightingDefinitionParser.Parse(vSyntaxMode, vTextReader);
                HighlightingManager.Manager.HighlightingDefinitions[vSyntaxMode.Name] = _StragetyXml;
                _StragetyXml.ResolveReferences();
            }
            catch (Exception vEx)
            {
                Logger.Write(LogLevel.Error, "Can't initialize Highlight strategies!", vEx);
            }
        }
    }
}
