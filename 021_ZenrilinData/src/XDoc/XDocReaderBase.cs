using System.Collections;

namespace Zenrilin.Data.XDoc
{
  /// <summary>
  /// Базовый класс обхода структуры документа в виде XML модели, имена нод и элементов  - регистрочувствительны
  /// </summary>
  public abstract class XDocReaderBase
  {
    public abstract XDocNodeType Read();

    public abstract string Name { get; }

    public abstract IDictionary Attributes { get; }

    public abstract string GetAttribute(string aAttributeName);

    public abstract byte[] GetAttributeBinary(string aAttributeName);

    public abstract int Depth { get; }

    public abstract XDocNodeType NodeType { get; }

    public abstract string GetPathFromEnd(int aDepthCount);

    /// <summary>
    /// A count of 0 means the full path from the root.
    /// </summary>
    public string GetPath()
    {
      return GetPathFromEnd(0);
    }

    private Hashtable _SerializeConditions = new Hashtable();
    /// <summary>
    /// Collection of SerializeCondition objets for deserialize object
    /// </summary>
    public IDictionary SerializeConditions
    {
      get { return _SerializeConditions; }
    }

    /// <summary>
    /// Reads the XDocNode into IXDocDeserializeNode object
    /// </summary>
    /// <param name="aXDocDeserializeNode"></param>
    public void ReadNode(IXDocDeserializeNode aXDocDeserializeNode)
    {
      aXDocDeserializeNode.DeserializeAttributes(this);
      int depth = Depth;
      do
      {
        Read();
        if (NodeType == XDocNodeType.ElementStart)
        {
          string path = GetPathFromEnd(Depth - depth);
          aXDocDeserializeNode.DeserializeSubNode(this, Depth - depth, path);
        }
      }
      while ((Depth >= depth) && (NodeType != XDocNodeType.DocumentEnd));
    }
  }
}
