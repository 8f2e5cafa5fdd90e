namespace Zenrilin.XmlConfiguration
{
   /// <summary>
   /// An object loaded by XmlConfigLoader that also receives every loaded value by property name,
   /// so that it can fill properties that have no setter.
   /// </summary>
   public interface IXmlConfigObject
   {
      void SetValues(NamedParams values);
   }
}
