/*
 * Pairs named data files with XML properties: the constructor loads the properties from the file
 * named "properties", and Validate writes them back into it.
 */
namespace EasyWeb.Interfaces
{
  public class ItemComplexData
  {
    readonly XmlProperties _Properties = new XmlProperties();	
    readonly NamedDataFiles _Files = new NamedDataFiles();	

    public ItemComplexData () {		
    }

    public ItemComplexData(NamedDataFile[] aFiles) 
    {		
      _Files.Files = aFiles;
      var propXml = _Files["properties"];
      if(propXml != null) {
        _Properties.AsByteArray = propXml.DataAsByteArray;
      }
    }

    public XmlProperties Properties => _Properties;
    public NamedDataFiles Files => _Files;


    public void Validate() 
    {
      // Removing first means the rewritten file carries the current properties with a text/xml
      // type.
      _Files.RemoveFile("properties");
      _Files.SetFile("properties", Properties.AsByteArray, "text/xml");
    }
  }

} //NS:EasyWeb.Interfaces
