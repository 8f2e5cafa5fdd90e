using System;
using System.Linq;
using System.Reflection;

namespace Zenrilin.Data.Entity
{
  /// <summary>
  /// Utilities of data entities.
  /// </summary>
  public static class EntityUtils
  {
    /// <summary>
    /// Apply changes properties values from one object to destination object only for marked properties (include string.Empty)
    /// </summary>
    /// <param name="aMark">Specified mark for filtering property list for applying changes</param>
    /// <param name="aSource">Source object instance</param>
    /// <param name="aDestionation">Destination object instance</param>
    public static void ApplyChangesPropertiesWithMark(string aMark, object aSource, object aDestionation)
    {
      // Properties are read from the source type only, so destination properties without a
      // counterpart in the source are never touched.
      foreach (PropertyInfo pi in aSource.GetType().GetProperties())
        foreach (object o in pi.GetCustomAttributes(typeof(EntityPropertyMarkAttribute), false))
        {
          // Mark comparison ignores case, so "Edit" and "edit" select the same properties; a null
          // aMark never matches because Equals returns false.
          if (((EntityPropertyMarkAttribute)o).Mark.Equals(aMark, StringComparison.InvariantCultureIgnoreCase))
            AssignPropertyValue(pi, aSource, aDestionation);
        }
    }

    /// <summary>
    /// Apply changes properties values from one object to destination object only for marked properties
    /// that given string 'aMarkContains' contains in mark name
    /// </summary>
    /// <param name="aMarkContains">Apply changes for all marked properties with mark containing given string</param>
    /// <param name="aSource">Source object instance</param>
    /// <param name="aDestionation">Destination object instance</param>
    public static void ApplyChangesPropertiesMarkContains(string aMarkContains, object aSource, object aDestionation)
    {
      // Both sides are lowered invariantly so the substring test ignores case; an empty
      // aMarkContains matches every marked property.
      string smark = aMarkContains.ToLowerInvariant();
      foreach (PropertyInfo pi in aSource.GetType().GetProperties())
        foreach (object o in pi.GetCustomAttributes(typeof(EntityPropertyMarkAttribute), false))
        {
          // A property carrying several matching marks is assigned once per match, which repeats
          // the same copy without changing the result.
          if (((EntityPropertyMarkAttribute)o).Mark.ToLowerInvariant().Contains(smark))
            AssignPropertyValue(pi, aSource, aDestionation);
        }
    }


    /// <summary>
    /// Assign property value from source property and source object to destination property in destination object.
    /// </summary>
    /// <param name="aSrcProp">Source object property</param>
    /// <param name="aSrcObject">Source object</param>
    /// <param name="aDstObject">Destination object</param>
    public static void AssignPropertyValue(PropertyInfo aSrcProp, object aSrcObject, object aDstObject)
    {
      PropertyInfo pi;
      try
      {
        // GetProperty throws AmbiguousMatchException when the name resolves to more than one
        // property, for example with an indexer or a hiding redeclaration; that case is reported
        // as not found.
        pi = aDstObject.GetType().GetProperty(aSrcProp.Name);
      }
      catch
      {
        throw new ZenrilinEntityException(string.Format("Can't find '{0}' property in destination object!", aSrcProp.Name));
      }
      if (pi == null)
        throw new ZenrilinEntityException(string.Format("Can't find '{0}' property in destination object!", aSrcProp.Name));
      // Types must be identical, not merely assignable, so an int source property cannot be copied
      // into a long or object destination.
      if (pi.PropertyType != aSrcProp.PropertyType)
        throw new ZenrilinEntityException(string.Format("Can't assign property because source and destination property with name '{0}' are defined with different type!", aSrcProp.Name));
      // Null values, including string.Empty and null strings, are copied as they are; the
      // destination is overwritten, not merged.
      object value = aSrcProp.GetValue(aSrcObject, null);
      pi.SetValue(aDstObject, value, null);
    }
  }
}
