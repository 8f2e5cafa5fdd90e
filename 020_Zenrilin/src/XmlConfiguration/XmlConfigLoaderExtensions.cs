/*
 * Extension entry points that load an object from an XElement and turn logged errors into an
 * exception when the caller supplies no BatchLog.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Zenrilin.BatchLogger;

namespace Zenrilin.XmlConfiguration
{
   public static class XmlConfigLoaderExtensions
   {
      public static T XmlConfigLoadObject<T>(this XElement xelConfigElement, BatchLog log = null) where T : class
      {
         return XmlConfigLoadObjectWrap<T>(loader => loader.LoadObject(xelConfigElement), log);
      }

      public static void XmlConfigLoadObject<T>(this XElement xelConfigElement, T instance, BatchLog log = null) where T : class
      {
         XmlConfigLoadObjectWrap<T>(loader =>
         {
            loader.LoadObject(instance, xelConfigElement);
            return instance;
         }, log);
      }
      /// <summary>
      /// With a caller's log nothing is thrown and errors stay in that log. With none, a log is
      /// created here, and if it holds any error once the whole object has been processed, a
      /// ZenrilinXmlConfigException carrying the log text is raised.
      /// </summary>
      private static T XmlConfigLoadObjectWrap<T>(Func<XmlConfigLoader<T>, T> load, BatchLog log = null) where T : class
      {
         bool bInternalBatchLog = (log == null);
         var batchLog = log ?? new BatchLog(true);
         var loader = new XmlConfigLoader<T>(batchLog);

         var object_ = load(loader);
         if (bInternalBatchLog && batchLog.IsError)
         {
            var builder = new StringBuilder();
            builder.AppendLine($"Can't read configuration from xml for type '{typeof(T).FullName}'!");
            builder.AppendLine();
            builder.AppendLine(batchLog.ToString());
            throw new ZenrilinXmlConfigException(builder.ToString());
         }
         return object_;
      }
   }
}
