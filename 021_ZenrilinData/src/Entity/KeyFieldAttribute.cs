using System;

namespace Zenrilin.Data.Entity
{
  /// <summary>
  /// Marks a property as a key field of data entity.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
  public class KeyFieldAttribute : Attribute
  {
    /// <summary>
    /// Marker attribute with no data; at most one per property.
    /// </summary>
    public KeyFieldAttribute()
    {
    }
  }
}
