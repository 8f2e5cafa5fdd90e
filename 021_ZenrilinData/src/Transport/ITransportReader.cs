/*
 * Reads values back from a stream. Each primitive, string, DateTime, TimeSpan, Guid and object has
 * plain, Nullable, Array and ArrayNullable forms, and there are generic reads of
 * ITransportSerializable objects. Calls carry no field names, so a reader must call the methods in
 * the same order and forms that ITransportWriter used.
 */
using System;
using System.IO;
using JetBrains.Annotations;

namespace Zenrilin.Data.Transport
{
  /// <summary>
  /// PublicAPI from JetBrains.Annotations marks the members as used from outside, so code analysis
  /// does not report them as unused.
  /// </summary>
  [PublicAPI]
  public interface ITransportReader : IDisposable
  {
    Stream BaseStream { get; }
    int Read7BitEncodedInt();
    object ReadObject();
    /// <summary>
    /// For object, string and arrays the plain and Nullable methods return the same C# type, so the
    /// choice follows the form that was written, not the result type.
    /// </summary>
    object ReadObjectNullable();
    object[] ReadObjectArray();
    object[] ReadObjectArrayNullable();
    bool ReadBoolean();
    bool? ReadBooleanNullable();
    bool[] ReadBooleanArray();
    bool[] ReadBooleanArrayNullable();
    byte ReadByte();
    byte? ReadByteNullable();
    byte[] ReadByteArray();
    byte[] ReadByteArrayNullable();
    sbyte ReadSByte();
    sbyte? ReadSByteNullable();
    sbyte[] ReadSByteArray();
    sbyte[] ReadSByteArrayNullable();
    char ReadChar();
    char? ReadCharNullable();
    char[] ReadCharArray();
    char[] ReadCharArrayNullable();
    short ReadInt16();
    short? ReadInt16Nullable();
    short[] ReadInt16Array();
    short[] ReadInt16ArrayNullable();
    ushort ReadUInt16();
    ushort? ReadUInt16Nullable();
    ushort[] ReadUInt16Array();
    ushort[] ReadUInt16ArrayNullable();
    int ReadInt32();
    int? ReadInt32Nullable();
    int[] ReadInt32Array();
    int[] ReadInt32ArrayNullable();
    uint ReadUInt32();
    uint? ReadUInt32Nullable();
    uint[] ReadUInt32Array();
    uint[] ReadUInt32ArrayNullable();
    long ReadInt64();
    long? ReadInt64Nullable();
    long[] ReadInt64Array();
    long[] ReadInt64ArrayNullable();
    ulong ReadUInt64();
    ulong? ReadUInt64Nullable();
    ulong[] ReadUInt64Array();
    ulong[] ReadUInt64ArrayNullable();
    float ReadSingle();
    float? ReadSingleNullable();
    float[] ReadSingleArray();
    float[] ReadSingleArrayNullable();
    double ReadDouble();
    double? ReadDoubleNullable();
    double[] ReadDoubleArray();
    double[] ReadDoubleArrayNullable();
    decimal ReadDecimal();
    decimal? ReadDecimalNullable();
    decimal[] ReadDecimalArray();
    decimal[] ReadDecimalArrayNullable();
    string ReadString();
    string ReadStringNullable();
    string[] ReadStringArray();
    string[] ReadStringArrayNullable();
    DateTime ReadDateTime();
    DateTime? ReadDateTimeNullable();
    DateTime[] ReadDateTimeArray();
    DateTime[] ReadDateTimeArrayNullable();
    TimeSpan ReadTimeSpan();
    TimeSpan? ReadTimeSpanNullable();
    TimeSpan[] ReadTimeSpanArray();
    TimeSpan[] ReadTimeSpanArrayNullable();
    Guid ReadGuid();
    Guid? ReadGuidNullable();
    Guid[] ReadGuidArray();
    Guid[] ReadGuidArrayNullable();
    /// <summary>
    /// The class and new() constraints let a reader create an empty T and call its Deserialize, and
    /// let the Nullable forms give null.
    /// </summary>
    T ReadSerializable<T>() where T : class, ITransportSerializable, new();
    T ReadSerializableNullable<T>() where T : class, ITransportSerializable, new();
    T[] ReadSerializableArray<T>() where T : class, ITransportSerializable, new();
    T[] ReadSerializableArrayNullable<T>() where T : class, ITransportSerializable, new();
  }
}
