using System;

namespace Zenrilin.Data.Entity
{
  /// <summary>
  /// Specifies maximum length of string property of data entity.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
  public class StringLengthAttribute : Attribute
  {
    public StringLengthAttribute()
    {
    }

    /// <param name="aMaxLength">Maximum string length</param>
    public StringLengthAttribute(int aMaxLength)
    {
      // No range check is made here, so zero or negative lengths are stored as given.
      MaxLength = aMaxLength;
    }

    /// <summary>
    /// Maximum string length.
    /// </summary>
    public int MaxLength { get; set; }
  }
}
