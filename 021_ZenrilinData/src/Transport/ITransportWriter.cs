/*
 * Writes values to a stream, mirroring ITransportReader. Each primitive, string, DateTime,
 * TimeSpan, Guid and object has plain, Nullable, Array and ArrayNullable forms, and there are
 * generic writes of ITransportSerializable objects, which serialize themselves through this
 * writer. Each value must be written with the method whose read counterpart will be called for it,
 * in the same order.
 */
using System;
using System.IO;
using JetBrains.Annotations;

namespace Zenrilin.Data.Transport
{
  /// <summary>
  /// Marks the interface for JetBrains analysis as public API, so its members are not flagged as
  /// unused when nothing in this code calls them.
  /// </summary>
  [PublicAPI]
  public interface ITransportWriter : IDisposable
  {
    Stream BaseStream { get; }
    /// <summary>
    /// Its counterpart is ITransportReader.Read7BitEncodedInt; the two calls must meet at the same
    /// stream position.
    /// </summary>
    void Write7BitEncodedInt(int value);
    void WriteObject(object value);
    /// <summary>
    /// Nullable forms accept null where the parameter type allows it. For reference parameters such
    /// as object, string and arrays, the plain and Nullable signatures are identical, so the
    /// compiler does not stop null being passed to a plain form.
    /// </summary>
    void WriteObjectNullable(object value);
    void WriteObjectArray(object[] value);
    void WriteObjectArrayNullable(object[] value);
    void WriteBoolean(bool value);
    void WriteBooleanNullable(bool? value);
    void WriteBooleanArray(bool[] value);
    void WriteBooleanArrayNullable(bool[] value);
    void WriteByte(byte value);
    void WriteByteNullable(byte? value);
    void WriteByteArray(byte[] value);
    void WriteByteArrayNullable(byte[] value);
    void WriteSByte(sbyte value);
    void WriteSByteNullable(sbyte? value);
    void WriteSByteArray(sbyte[] value);
    void WriteSByteArrayNullable(sbyte[] value);
    void WriteChar(char value);
    void WriteCharNullable(char? value);
    void WriteCharArray(char[] value);
    void WriteCharArrayNullable(char[] value);
    void WriteInt16(short value);
    void WriteInt16Nullable(short? value);
    void WriteInt16Array(short[] value);
    void WriteInt16ArrayNullable(short[] value);
    void WriteUInt16(ushort value);
    void WriteUInt16Nullable(ushort? value);
    void WriteUInt16Array(ushort[] value);
    void WriteUInt16ArrayNullable(ushort[] value);
    void WriteInt32(int value);
    void WriteInt32Nullable(int? value);
    void WriteInt32Array(int[] value);
    void WriteInt32ArrayNullable(int[] value);
    void WriteUInt32(uint value);
    void WriteUInt32Nullable(uint? value);
    void WriteUInt32Array(uint[] value);
    void WriteUInt32ArrayNullable(uint[] value);
    void WriteInt64(long value);
    void WriteInt64Nullable(long? value);
    void WriteInt64Array(long[] value);
    void WriteInt64ArrayNullable(long[] value);
    void WriteUInt64(ulong value);
    void WriteUInt64Nullable(ulong? value);
    void WriteUInt64Array(ulong[] value);
    void WriteUInt64ArrayNullable(ulong[] value);
    void WriteSingle(float value);
    void WriteSingleNullable(float? value);
    void WriteSingleArray(float[] value);
    void WriteSingleArrayNullable(float[] value);
    void WriteDouble(double value);
    void WriteDoubleNullable(double? value);
    void WriteDoubleArray(double[] value);
    void WriteDoubleArrayNullable(double[] value);
    void WriteDecimal(decimal value);
    void WriteDecimalNullable(decimal? value);
    void WriteDecimalArray(decimal[] value);
    void WriteDecimalArrayNullable(decimal[] value);
    void WriteString(string value);
    void WriteStringNullable(string value);
    void WriteStringArray(string[] value);
    void WriteStringArrayNullable(string[] value);
    void WriteDateTime(DateTime value);
    void WriteDateTimeNullable(DateTime? value);
    void WriteDateTimeArray(DateTime[] value);
    void WriteDateTimeArrayNullable(DateTime[] value);
    /// <summary>
    /// The Date methods take the same parameter types as the DateTime methods, so only the method
    /// name tells them apart for callers.
    /// </summary>
    void WriteDate(DateTime value);
    void WriteDateNullable(DateTime? value);
    void WriteDateArray(DateTime[] value);
    void WriteDateArrayNullable(DateTime[] value);
    void WriteTimeSpan(TimeSpan value);
    void WriteTimeSpanNullable(TimeSpan? value);
    void WriteTimeSpanArray(TimeSpan[] value);
    void WriteTimeSpanArrayNullable(TimeSpan[] value);
    void WriteGuid(Guid value);
    void WriteGuidNullable(Guid? value);
    void WriteGuidArray(Guid[] value);
    void WriteGuidArrayNullable(Guid[] value);
    /// <summary>
    /// T carries the same class, ITransportSerializable and new() constraints as the reader's
    /// generic methods, so any T passed here also fits ReadSerializable and its variants.
    /// </summary>
    void WriteSerializable<T>(T value) where T : class, ITransportSerializable, new();
    void WriteSerializableNullable<T>(T value) where T : class, ITransportSerializable, new();
    void WriteSerializableArray<T>(T[] value) where T : class, ITransportSerializable, new();
    void WriteSerializableArrayNullable<T>(T[] value) where T : class, ITransportSerializable, new();
  }
}
