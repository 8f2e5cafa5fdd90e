/*
 * Writes values to a stream in the layout TransportReader reads, extending BinaryWriter with
 * nullable, array and custom-serializable variants of each type. Nullable variants other than
 * WriteBooleanNullable write a one-byte presence flag, then the value only when it is present.
 * Array variants write a 7-bit encoded length, then each element. Both kinds go through the
 * private helpers at the end. Decimal, DateTime, date, TimeSpan and Guid use compact custom
 * layouts, while WriteObject hands BaseStream to a BinaryFormatter. The reader must call the
 * matching methods in the same order, because nothing in these layouts tells one type from
 * another.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using JetBrains.Annotations;

namespace Zenrilin.Data.Transport
{
    [PublicAPI]
    public class TransportWriter : BinaryWriter, ITransportWriter
    {
        /// <summary>
        /// Er wordt gebruik gemaakt van reserved id constructie, daarom is max int 268435455
        /// Omdat de biner dit als signed int ziet, word max decimal 134217727 
        /// => 268435455/2 afgerond
        /// </summary>
        public const uint MaxCompositeUInt = ((uint)2 << 27) - 1;

        /// <summary>
        /// One formatter serves every WriteObject call. It writes to BaseStream directly, not
        /// through this writer's encoding.
        /// </summary>
        private readonly BinaryFormatter _Formatter = new BinaryFormatter();

        /// <summary>
        /// With no encoding, BinaryWriter encodes chars and strings as UTF-8. The reader must be
        /// built with the same encoding.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public TransportWriter(Stream output)
            : base(output)
        {
        }

        /// <summary>
        /// Naar Unicode laten converteren? dan encoding.Utf8 meegeven.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public TransportWriter(Stream output, Encoding encoding)
            : base(output, encoding)
        {
        }

        /// <summary>
        /// Naar Unicode laten converteren? dan encoding.Utf8 meegeven.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public TransportWriter(Stream output, Encoding encoding, bool leaveOpen)
            : base(output, encoding, leaveOpen)
        {
        }

        #region Access to base functionality

        /// <summary>
        /// Hack om BinaryWriter's functionaliteit beschikbaar te maken.
        /// </summary>
        public new void Write7BitEncodedInt(int value)
        {
            // Exposes the base 7-bit encoder used for array lengths. Any length up to 127 takes a
            // single byte, and 300 becomes 0xAC 0x02.
            base.Write7BitEncodedInt(value);
        }

        #endregion Access to base functionality

        #region Public Write methods

        #region Write Objec
        
        public void WriteObject(object value)
        {
            // The formatter emits its own type information, so ReadObject needs no type argument
            // on the other side. The object graph must be serializable by BinaryFormatter, or
            // Serialize throws.
            _Formatter.Serialize(this.BaseStream, value);
        }

        public void WriteObjectNullable(object value)
        {
            this.WriteNullable(value, this.WriteObject);
        }

        public void WriteObjectArray(object[] value)
        {
            this.WriteArray(value, this.WriteObject);
        }

        public void WriteObjectArrayNullable(object[] value)
        {
            this.WriteArrayNullable(value, this.WriteObject);
        }

        #endregion Write Object

        #region Write Boolean

        public void WriteBoolean(bool value)
        {
            // Resolves to BinaryWriter.Write(bool), which writes one byte, 1 or 0.
            this.Write(value);
        }

        public void WriteBooleanNullable(bool? value)
        {
            // Three states fit in one byte with no presence flag: null is 0, true is 1, false is
            // 2. The array methods below still write plain 0 or 1 bytes per element through
            // WriteBoolean.
            base.Write((byte)(value == null ? 0 : value == true ? 1 : 2));
        }

        public void WriteBooleanArray(bool[] value)
        {
            this.WriteArray(value, WriteBoolean);
        }

        public void WriteBooleanArrayNullable(bool[] value)
        {
            this.WriteArrayNullable(value, WriteBoolean);
        }

        #endregion Write Boolean

        #region Write Byte

        public void WriteByte(byte value)
        {
            this.Write(value);
        }

        public void WriteByteNullable(byte? value)
        {
            this.WriteNullable(value, WriteByte);
        }

        public void WriteByteArray(byte[] value)
        {
            this.WriteArray(value, WriteByte);
        }

        public void WriteByteArrayNullable(byte[] value)
        {
            this.WriteArrayNullable(value, WriteByte);
        }

        #endregion Write Byte
        
        #region Write SByte

        public void WriteSByte(sbyte value)
        {
            this.Write(value);
        }

        public void WriteSByteNullable(sbyte? value)
        {
            this.WriteNullable(value, WriteSByte);
        }

        public void WriteSByteArray(sbyte[] value)
        {
            this.WriteArray(value, WriteSByte);
        }

        public void WriteSByteArrayNullable(sbyte[] value)
        {
            this.WriteArrayNullable(value, WriteSByte);
        }

        #endregion Write SByte

        #region Write Char

        public void WriteChar(char value)
        {
            // Write(char) encodes with the writer's encoding, so under UTF-8 a non-ASCII char
            // takes more than one byte.
            this.Write(value);
        }

        public void WriteCharNullable(char? value)
        {
            this.WriteNullable(value, this.WriteChar);
        }

        public void WriteCharArray(char[] value)
        {
            this.WriteArray(value, this.WriteChar);
        }

        public void WriteCharArrayNullable(char[] value)
        {
            this.WriteArrayNullable(value, this.WriteChar);
        }

        #endregion Write Char

        #region Write Int16

        public void WriteInt16(short value)
        {
            this.Write(value);
        }

        public void WriteInt16Nullable(short? value)
        {
            this.WriteNullable(value, this.WriteInt16);
        }

        public void WriteInt16Array(short[] value)
        {
            this.WriteArray(value, this.WriteInt16);
        }

        public void WriteInt16ArrayNullable(short[] value)
        {
            this.WriteArrayNullable(value, this.WriteInt16);
        }

        #endregion Write Int16

        #region Write UInt16

        public void WriteUInt16(ushort value)
        {
            this.Write(value);
        }

        public void WriteUInt16Nullable(ushort? value)
        {
            this.WriteNullable(value, this.WriteUInt16);
        }

        public void WriteUInt16Array(ushort[] value)
        {
            this.WriteArray(value, this.WriteUInt16);
        }

        public void WriteUInt16ArrayNullable(ushort[] value)
        {
            this.WriteArrayNullable(value, this.WriteUInt16);
        }

        #endregion Write UInt16

        #region Write Int32

        public void WriteInt32(int value)
        {
            this.Write(value);
        }

        public void WriteInt32Nullable(int? value)
        {
            this.WriteNullable(value, this.WriteInt32);
        }

        public void WriteInt32Array(int[] value)
        {
            this.WriteArray(value, this.WriteInt32);
        }

        public void WriteInt32ArrayNullable(int[] value)
        {
            this.WriteArrayNullable(value, this.WriteInt32);
        }

        #endregion Write Int32

        #region Write UInt32

        public void WriteUInt32(uint value)
        {
            this.Write(value);
        }

        public void WriteUInt32Nullable(uint? value)
        {
            this.WriteNullable(value, this.WriteUInt32);
        }

        public void WriteUInt32Array(uint[] value)
        {
            this.WriteArray(value, this.WriteUInt32);
        }

        public void WriteUInt32ArrayNullable(uint[] value)
        {
            this.WriteArrayNullable(value, this.WriteUInt32);
        }

        #endregion Write UInt32

        #region Write Int64

        public void WriteInt64(long value)
        {
            this.Write(value);
        }

        public void WriteInt64Nullable(long? value)
        {
            this.WriteNullable(value, this.WriteInt64);
        }

        public void WriteInt64Array(long[] value)
        {
            this.WriteArray(value, this.WriteInt64);
        }

        public void WriteInt64ArrayNullable(long[] value)
        {
            this.WriteArrayNullable(value, this.WriteInt64);
        }

        #endregion Write Int64

        #region Write UInt64

        public void WriteUInt64(ulong value)
        {
            this.Write(value);
        }

        public void WriteUInt64Nullable(ulong? value)
        {
            this.WriteNullable(value, this.WriteUInt64);
        }

        public void WriteUInt64Array(ulong[] value)
        {
            this.WriteArray(value, this.WriteUInt64);
        }

        public void WriteUInt64ArrayNullable(ulong[] value)
        {
            this.WriteArrayNullable(value, this.WriteUInt64);
        }

        #endregion Write UInt64

        #region Write Single

        public void WriteSingle(float value)
        {
            this.Write(value);
        }

        public void WriteSingleNullable(float? value)
        {
            this.WriteNullable(value, this.WriteSingle);
        }

        public void WriteSingleArray(float[] value)
        {
            this.WriteArray(value, this.WriteSingle);
        }

        public void WriteSingleArrayNullable(float[] value)
        {
            this.WriteArrayNullable(value, this.WriteSingle);
        }

        #endregion Write Single

        #region Write Double

        public void WriteDouble(double value)
        {
            this.Write(value);
        }

        public void WriteDoubleNullable(double? value)
        {
            this.WriteNullable(value, this.WriteDouble);
        }

        public void WriteDoubleArray(double[] value)
        {
            this.WriteArray(value, this.WriteDouble);
        }

        public void WriteDoubleArrayNullable(double[] value)
        {
            this.WriteArrayNullable(value, this.WriteDouble);
        }

        #endregion Write Double

        #region Write Decimal

        public void WriteDecimal(decimal value)
        {
            // Scales to ten-thousandths and truncates toward zero: 12.34567 becomes 123456.7 and
            // then 123456, so digits past the fourth decimal place are lost. decimal.ToInt64
            // throws OverflowException when the scaled value falls outside the long range.
            long big = decimal.ToInt64(decimal.Multiply(value, 10000));
            this.WriteInt64(big);
        }

        public void WriteDecimalNullable(decimal? value)
        {
            this.WriteNullable(value, this.WriteDecimal);
        }

        public void WriteDecimalArray(decimal[] value)
        {
            this.WriteArray(value, this.WriteDecimal);
        }

        public void WriteDecimalArrayNullable(decimal[] value)
        {
            this.WriteArrayNullable(value, this.WriteDecimal);
        }

        #endregion Write Decimal

        #region Write String

        public void WriteString(string value)
        {
            // BinaryWriter.Write(string) writes a 7-bit byte-count prefix and then the encoded
            // text. It throws ArgumentNullException on null, so null strings must go through
            // WriteStringNullable.
            Write(value);
        }

        public void WriteStringNullable(string value)
        {
            // A null string writes only a 0 flag byte. Otherwise a 1 is written, then the
            // length-prefixed text.
            this.WriteNullable(value, this.WriteString);
        }

        public void WriteStringArray(string[] value)
        {
            this.WriteArray(value, this.WriteString);
        }

        public void WriteStringArrayNullable(string[] value)
        {
            this.WriteArrayNullable(value, this.WriteString);
        }

        #endregion Write String
        
        #region Write DateTime

        /// <summary>
        /// Writes nine bytes in a fixed order that ReadDateTime mirrors. Ticks below a millisecond
        /// are dropped, and Kind is folded into the month byte.
        /// </summary>
        public void WriteDateTime(DateTime value)
        {
            // Add the kind of date to the storage byte
            var kindValue = value.Kind == DateTimeKind.Utc
                                ? 0
                                : value.Kind == DateTimeKind.Local
                                ? 20
                                : value.Kind == DateTimeKind.Unspecified ? 40 : 0;

            // A two-byte Int16 is enough, since DateTime years run from 1 to 9999.
            WriteInt16((Int16) value.Year);
            // Months run 1 to 12, below 20, so adding 0, 20 or 40 leaves the reader room to split
            // them apart: a Local March is stored as 23 and an Unspecified December as 52. The
            // final 0 in the chain above is only a fallback, because the three named kinds cover
            // DateTimeKind.
            WriteByte((Byte) (value.Month + kindValue));
            WriteByte((Byte)value.Day);
            WriteByte((Byte)value.Hour);
            WriteByte((Byte)value.Minute);
            WriteByte((Byte)value.Second);
            WriteInt16((Int16)value.Millisecond);
        }

        public void WriteDateTimeNullable(DateTime? value)
        {
            this.WriteNullable(value, this.WriteDateTime);
        }

        public void WriteDateTimeArray(DateTime[] value)
        {
            this.WriteArray(value, this.WriteDateTime);
        }

        public void WriteDateTimeArrayNullable(DateTime[] value)
        {
            this.WriteArrayNullable(value, this.WriteDateTime);
        }

        public void WriteDate(DateTime value)
        {
            // Writes only year, month and day, four bytes in all, with no kind offset on the
            // month. Time of day and Kind are dropped, so this pairs only with ReadDate.
            WriteInt16((Int16) value.Year);
            WriteByte((Byte) value.Month);
            WriteByte((Byte)value.Day);
        }

        public void WriteDateNullable(DateTime? value)
        {
            this.WriteNullable(value, this.WriteDate);
        }

        public void WriteDateArray(DateTime[] value)
        {
            this.WriteArray(value, this.WriteDate);
        }

        public void WriteDateArrayNullable(DateTime[] value)
        {
            this.WriteArrayNullable(value, this.WriteDate);
        }

        #endregion Write DateTime

        #region Write TimeSpan

        public void WriteTimeSpan(TimeSpan value)
        {
            // Days are not written, so a span of 1 day 2 hours reads back as 2 hours. Each
            // component is cast to a byte, so only spans from zero up to just under one day
            // round-trip.
            WriteByte((Byte) value.Hours);
            WriteByte((Byte)value.Minutes);
            WriteByte((Byte)value.Seconds);
            WriteInt16((Int16) value.Milliseconds);
        }

        public void WriteTimeSpanNullable(TimeSpan? value)
        {
            this.WriteNullable(value, this.WriteTimeSpan);
        }

        public void WriteTimeSpanArray(TimeSpan[] value)
        {
            this.WriteArray(value, this.WriteTimeSpan);
        }

        public void WriteTimeSpanArrayNullable(TimeSpan[] value)
        {
            this.WriteArrayNullable(value, this.WriteTimeSpan);
        }

        #endregion Write TimeSpan
        
        #region Write Guid

        public void WriteGuid(Guid value)
        {
            // The D format is 32 hex digits with four hyphens, 36 characters, written as a
            // length-prefixed string that ReadGuid parses.
            Write(value.ToString("D"));
        }

        public void WriteGuidNullable(Guid? value)
        {
            this.WriteNullable(value, this.WriteGuid);
        }

        public void WriteGuidArray(Guid[] value)
        {
            this.WriteArray(value, this.WriteGuid);
        }

        public void WriteGuidArrayNullable(Guid[] value)
        {
            this.WriteArrayNullable(value, this.WriteGuid);
        }

        #endregion Write Guid

        #region Write TransportSerializable custom Object(types)

        public void WriteSerializable<T>(T value) where T : class, ITransportSerializable, new()
        {
            // The value writes its own fields, so it must not be null, since the call is made on
            // it directly. The reader rebuilds it with new T() before calling Deserialize.
            value.Serialize(this);
        }

        public void WriteSerializableNullable<T>(T value) where T : class, ITransportSerializable, new()
        {
            // Null writes only a 0 flag byte. Otherwise a 1 is written, then the value's own
            // Serialize output.
            this.WriteNullable(value, this.WriteSerializable<T>);
        }

        public void WriteSerializableArray<T>(T[] value) where T : class, ITransportSerializable, new()
        {
            this.WriteArray(value, this.WriteSerializable<T>);
        }

        public void WriteSerializableArrayNullable<T>(T[] value) where T : class, ITransportSerializable, new()
        {
            this.WriteArrayNullable(value, this.WriteSerializable<T>);
        }

        #endregion Write TransportSerializable custom Object(types)

        #endregion Public Write methods

        #region Private Write methods

        private void WriteNullable<T>(T? value, Action<T> writer) where T : struct
        {
            // Write(bool) gives the one-byte flag that ReadNullableStruct checks. A null value
            // writes just that 0 byte.
            this.Write(value.HasValue);
            if (value.HasValue) writer(value.Value);
        }

        /// <summary>
        /// This overload serves reference types such as strings, objects and serializable types.
        /// Nullable&lt;T&gt; values take the struct overload above.
        /// </summary>
        private void WriteNullable<T>(T value, Action<T> writer) where T : class
        {
            this.Write(value != null);
            if (value != null) writer(value);
        }

        private void WriteArray<T>(T[] value, Action<T> writer)
        {
            // value must not be null here, since Length is read directly; WriteArrayNullable
            // covers null. An empty array writes a single 0 byte.
            Write7BitEncodedInt(value.Length);
            foreach (var t in value)
            {
                writer(t);
            }
        }

        private void WriteArrayNullable<T>(T[] value, Action<T> writer)
        {
            // Null writes one 0 byte. A non-null array writes 1, then its length and elements, so
            // empty and null stay distinguishable.
            this.Write(value != null);
            if (value != null) this.WriteArray(value, writer);
        }

        #endregion Private Write Methods
    }

    /// <summary>
    /// Adds composite unsigned-integer and blob writes on top of TransportWriter, and is marked
    /// obsolete.
    /// </summary>
    [Obsolete]
    public class TransportWriterBinary : TransportWriter
    {
        #region Constructors

        public TransportWriterBinary(Stream output) 
            : base(output)
        {
        }

        public TransportWriterBinary(Stream output, Encoding encoding) 
            : base(output, encoding)
        {
        }

        public TransportWriterBinary(Stream output, Encoding encoding, bool leaveOpen) 
            : base(output, encoding, leaveOpen)
        {
        }

        #endregion Constructors

        #region Specilized Write methods

        public void WriteCompositeUInt(uint u)
        {
            // The unchecked cast keeps the bit pattern: 300 goes out as 0xAC 0x02, while values of
            // 2^28 and above, including those that become negative ints, need five bytes.
            // ReadCompositeUInt casts back the same way.
            Write7BitEncodedInt(unchecked((int)u));
        }

        public void WriteBlob(byte[] aValue)
        {
            // Writes a length prefix, then each byte singly through WriteByte.
            WriteByteArray(aValue);
        }

        #endregion Specilized Write methods
    }
}
