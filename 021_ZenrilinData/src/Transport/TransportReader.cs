/*
 * Reads values from a stream in the layout TransportWriter produces, extending BinaryReader with
 * nullable, array and custom-serializable variants of each type. Nullable variants other than
 * ReadBooleanNullable first read a one-byte presence flag. Array variants read a 7-bit encoded
 * length followed by that many elements. All of these go through the four private helpers at the
 * bottom. Decimal, DateTime, date, TimeSpan and Guid use compact layouts of their own rather than
 * BinaryReader's, and ReadObject hands the underlying stream to a BinaryFormatter. Values must be
 * read in exactly the order and with the same methods they were written, because nothing in these
 * layouts says which type comes next.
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
    public class TransportReader : BinaryReader, ITransportReader
    {
        /// <summary>
        /// One formatter serves every ReadObject call. It works on BaseStream directly, not through
        /// this reader's encoding.
        /// </summary>
        private readonly BinaryFormatter _Formatter = new BinaryFormatter();

        /// <summary>
        /// Without an encoding argument, BinaryReader decodes chars and strings as UTF-8. Whatever
        /// encoding is chosen must match the one the writer used, or ReadChar and ReadString
        /// misread the bytes.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public TransportReader(Stream input)
            : base(input)
        {
        }

        /// <summary>
        /// Naar Unicode laten converteren? dan encoding.Utf8 meegeven.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public TransportReader(Stream input, Encoding encoding)
            : base(input, encoding)
        {
        }

        /// <summary>
        /// Naar Unicode laten converteren? dan encoding.Utf8 meegeven.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public TransportReader(Stream input, Encoding encoding, bool leaveOpen)
            : base(input, encoding, leaveOpen)
        {
        }

        #region Access to base functionality

        /// <summary>
        /// Hack om BinaryReader's functionaliteit beschikbaar te maken.
        /// </summary>
        public new int Read7BitEncodedInt()
        {
            // Exposes the base 7-bit decoder, which ReadArray uses for lengths. Each byte carries
            // seven bits, low group first, and a set high bit means another byte follows, so 300
            // arrives as 0xAC 0x02.
            return base.Read7BitEncodedInt();
        }

        #endregion Access to base functionality

        #region Public Read methods

        #region Read Object

        public object ReadObject()
        {
            return _Formatter.Deserialize(this.BaseStream);
        }

        public object ReadObjectNullable()
        {
            // A flag byte comes before the formatter data. On a zero flag nothing more is read and
            // null is returned.
            return this.ReadNullableClass(this.ReadObject);
        }

        public object[] ReadObjectArray()
        {
            return this.ReadArray(this.ReadObject);
        }

        public object[] ReadObjectArrayNullable()
        {
            return this.ReadArrayNullable(this.ReadObject);
        }

        #endregion Read Object

        #region Read Boolean

        public bool? ReadBooleanNullable()
        {
            // One byte holds all three states and no separate presence flag is read. 0 is null, 1
            // is true, and 2, as WriteBooleanNullable writes it, reads as false, as does any other
            // value.
            var tValue = ReadByte();

            switch (tValue)
            {
                case 0:
                    return null;
                case 1:
                    return true;
                default:
                    return false;
            } 
        }

        public bool[] ReadBooleanArray()
        {
            // Elements use BinaryReader.ReadBoolean, one byte each, not the three-state byte of
            // ReadBooleanNullable.
            return this.ReadArray(this.ReadBoolean);
        }

        public bool[] ReadBooleanArrayNullable()
        {
            return this.ReadArrayNullable(this.ReadBoolean);
        }

        #endregion Read Boolean

        #region Read Byte

        public byte? ReadByteNullable()
        {
            return this.ReadNullableStruct(this.ReadByte);
        }

        public byte[] ReadByteArray()
        {
            return this.ReadArray(this.ReadByte);
        }

        public byte[] ReadByteArrayNullable()
        {
            return this.ReadArrayNullable(this.ReadByte);
        }

        #endregion Read Byte

        #region Read SByte

        public sbyte? ReadSByteNullable()
        {
            return this.ReadNullableStruct(this.ReadSByte);
        }

        public sbyte[] ReadSByteArray()
        {
            return this.ReadArray(this.ReadSByte);
        }

        public sbyte[] ReadSByteArrayNullable()
        {
            return this.ReadArrayNullable(this.ReadSByte);
        }

        #endregion Read SByte

        #region Read Char

        public char? ReadCharNullable()
        {
            return this.ReadNullableStruct(this.ReadChar);
        }

        public char[] ReadCharArray()
        {
            // Each char is decoded with the reader's encoding, so a single element may span more
            // than one byte.
            return this.ReadArray(this.ReadChar);
        }

        public char[] ReadCharArrayNullable()
        {
            return this.ReadArrayNullable(this.ReadChar);
        }

        #endregion Read Char

        #region Read Int16

        public short? ReadInt16Nullable()
        {
            return this.ReadNullableStruct(this.ReadInt16);
        }

        public short[] ReadInt16Array()
        {
            return this.ReadArray(this.ReadInt16);
        }

        public short[] ReadInt16ArrayNullable()
        {
            return this.ReadArrayNullable(this.ReadInt16);
        }

        #endregion Read Int16

        #region Read UInt16

        public ushort? ReadUInt16Nullable()
        {
            return this.ReadNullableStruct(this.ReadUInt16);
        }

        public ushort[] ReadUInt16Array()
        {
            return this.ReadArray(this.ReadUInt16);
        }

        public ushort[] ReadUInt16ArrayNullable()
        {
            return this.ReadArrayNullable(this.ReadUInt16);
        }

        #endregion Read UInt16

        #region Read Int32

        public int? ReadInt32Nullable()
        {
            return this.ReadNullableStruct(this.ReadInt32);
        }

        public int[] ReadInt32Array()
        {
            return this.ReadArray(this.ReadInt32);
        }

        public int[] ReadInt32ArrayNullable()
        {
            return this.ReadArrayNullable(this.ReadInt32);
        }

        #endregion Read Int32

        #region Read UInt32

        public uint? ReadUInt32Nullable()
        {
            return this.ReadNullableStruct(this.ReadUInt32);
        }

        public uint[] ReadUInt32Array()
        {
            return this.ReadArray(this.ReadUInt32);
        }

        public uint[] ReadUInt32ArrayNullable()
        {
            return this.ReadArrayNullable(this.ReadUInt32);
        }

        #endregion Read UInt32

        #region Read Int64

        public long? ReadInt64Nullable()
        {
            return this.ReadNullableStruct(this.ReadInt64);
        }

        public long[] ReadInt64Array()
        {
            return this.ReadArray(this.ReadInt64);
        }

        public long[] ReadInt64ArrayNullable()
        {
            return this.ReadArrayNullable(this.ReadInt64);
        }

        #endregion Read Int64

        #region Read UInt64

        public ulong? ReadUInt64Nullable()
        {
            return this.ReadNullableStruct(this.ReadUInt64);
        }

        public ulong[] ReadUInt64Array()
        {
            return this.ReadArray(this.ReadUInt64);
        }

        public ulong[] ReadUInt64ArrayNullable()
        {
            return this.ReadArrayNullable(this.ReadUInt64);
        }

        #endregion Read UInt64

        #region Read Single

        public float? ReadSingleNullable()
        {
            return this.ReadNullableStruct(this.ReadSingle);
        }

        public float[] ReadSingleArray()
        {
            return this.ReadArray(this.ReadSingle);
        }

        public float[] ReadSingleArrayNullable()
        {
            return this.ReadArrayNullable(this.ReadSingle);
        }

        #endregion Read Single

        #region Read Double

        public double? ReadDoubleNullable()
        {
            return this.ReadNullableStruct(this.ReadDouble);
        }

        public double[] ReadDoubleArray()
        {
            return this.ReadArray(this.ReadDouble);
        }

        public double[] ReadDoubleArrayNullable()
        {
            return this.ReadArrayNullable(this.ReadDouble);
        }

        #endregion Read Double

        #region Read Decimal

        /// <summary>
        /// This hides rather than overrides BinaryReader.ReadDecimal. A call through a
        /// BinaryReader-typed reference therefore reaches the base 16-byte format instead of this
        /// one.
        /// </summary>
        public decimal ReadDecimal()
        {
            // The stored long counts ten-thousandths: 123456 becomes 12.3456 and -15000 becomes
            // -1.5.
            return new decimal(ReadInt64())/new decimal(10000);
        }

        public decimal? ReadDecimalNullable()
        {
            return this.ReadNullableStruct(this.ReadDecimal);
        }

        public decimal[] ReadDecimalArray()
        {
            return this.ReadArray(this.ReadDecimal);
        }

        public decimal[] ReadDecimalArrayNullable()
        {
            return this.ReadArrayNullable(this.ReadDecimal);
        }

        #endregion Read Decimal
        
        #region Read String

        public string ReadStringNullable()
        {
            return this.ReadNullableClass(this.ReadString);
        }

        public string[] ReadStringArray()
        {
            return this.ReadArray(this.ReadString);
        }

        public string[] ReadStringArrayNullable()
        {
            return this.ReadArrayNullable(this.ReadString);
        }
        
        #endregion Read String

        #region Read DateTime

        /// <summary>
        /// Reads the nine-byte layout WriteDateTime produces: an Int16 year, a month byte carrying
        /// the kind, then day, hour, minute and second bytes, then an Int16 millisecond. Ticks
        /// below a millisecond are not in the stream.
        /// </summary>
        public DateTime ReadDateTime()
        {
            var tYear = ReadInt16();
            var tMonthWithKind = ReadByte();
            var tDay = ReadByte();
            var tHour = ReadByte();
            var tMinute = ReadByte();
            var tSecond = ReadByte();
            var tMillisecond = ReadInt16();

            // Integer division strips off the month: a stored 23 gives 20 (Local) and 52 gives 40
            // (Unspecified), and the next line keeps 3 and 12 as the months. A kind part of 0, or
            // any other value such as 60, is taken as Utc.
            var tKindValue = Convert.ToByte((tMonthWithKind/20)*20);
            tMonthWithKind = Convert.ToByte((tMonthWithKind%20));
            var tKind = tKindValue == 20 ? DateTimeKind.Local : tKindValue == 40 ? DateTimeKind.Unspecified : DateTimeKind.Utc;

            return new DateTime(tYear, tMonthWithKind, tDay, tHour, tMinute, tSecond, tMillisecond, tKind);
        }

        public DateTime? ReadDateTimeNullable()
        {
            // The presence flag comes first, then the nine-byte layout when the flag is set.
            return this.ReadNullableStruct(this.ReadDateTime);
        }

        public DateTime[] ReadDateTimeArray()
        {
            return this.ReadArray(this.ReadDateTime);
        }

        public DateTime[] ReadDateTimeArrayNullable()
        {
            return this.ReadArrayNullable(this.ReadDateTime);
        }

        public DateTime ReadDate()
        {
            // C# evaluates arguments left to right, so year, month and day are read in the order
            // WriteDate wrote them. The result has no time of day and its kind is Unspecified.
            return new DateTime(ReadInt16(), ReadByte(), ReadByte());
        }

        public DateTime? ReadDateNullable()
        {
            return this.ReadNullableStruct(this.ReadDate);
        }

        public DateTime[] ReadDateArray()
        {
            return this.ReadArray(this.ReadDate);
        }

        public DateTime[] ReadDateArrayNullable()
        {
            return this.ReadArrayNullable(this.ReadDate);
        }

        #endregion Read DateTime
        
        #region Read TimeSpan

        public TimeSpan ReadTimeSpan()
        {
            // Days is always 0 because the writer stores only hours, minutes, seconds and
            // milliseconds. The argument order relies on left-to-right evaluation to match the
            // write order.
            return new TimeSpan(0,
                                ReadByte(),
                                ReadByte(),
                                ReadByte(),
                                ReadInt16());
        }

        public TimeSpan? ReadTimeSpanNullable()
        {
            return this.ReadNullableStruct(this.ReadTimeSpan);
        }

        public TimeSpan[] ReadTimeSpanArray()
        {
            return this.ReadArray(this.ReadTimeSpan);
        }

        public TimeSpan[] ReadTimeSpanArrayNullable()
        {
            return this.ReadArrayNullable(this.ReadTimeSpan);
        }

        #endregion Read TimeSpan

        #region Read Guid

        public Guid ReadGuid()
        {
            // The Guid travels as a length-prefixed string in the hyphenated D format of 36
            // characters, which the Guid constructor parses back.
            return new Guid(base.ReadString());
        }

        public Guid? ReadGuidNullable()
        {
            return this.ReadNullableStruct(this.ReadGuid);
        }

        public Guid[] ReadGuidArray()
        {
            return this.ReadArray(this.ReadGuid);
        }

        public Guid[] ReadGuidArrayNullable()
        {
            return this.ReadArrayNullable(this.ReadGuid);
        }

        #endregion Read Guid

        #region Read TransportSerializable custom Object(types)

        /// <summary>
        /// Creates the instance with its parameterless constructor, then lets it read its own
        /// fields. Deserialize must consume exactly what the type's Serialize wrote, or every later
        /// read is misaligned.
        /// </summary>
        public T ReadSerializable<T>() where T: class, ITransportSerializable, new()
        {
            var tResult = new T();
            tResult.Deserialize(this);
            return tResult;
        }

        public T ReadSerializableNullable<T>() where T : class, ITransportSerializable, new()
        {
            // A zero flag returns null without constructing a T.
            return this.ReadNullableClass(this.ReadSerializable<T>);
        }

        public T[] ReadSerializableArray<T>() where T : class, ITransportSerializable, new()
        {
            return this.ReadArray(this.ReadSerializable<T>);
        }

        public T[] ReadSerializableArrayNullable<T>() where T : class, ITransportSerializable, new()
        {
            return this.ReadArrayNullable(this.ReadSerializable<T>);
        }

        #endregion Read TransportSerializable custom Object(types)

        #endregion Public Read methods

        #region Private Read methods

        /// <summary>
        /// The flag comes from BinaryReader.ReadBoolean, so any non-zero byte counts as present.
        /// The read delegate is called only in that case; the cast to T? gives both branches one
        /// type so that null fits.
        /// </summary>
        private T? ReadNullableStruct<T>(Func<T> read) where T: struct
        {
            var tHasValue = ReadBoolean();
            return tHasValue ? (T?)read() : null;
        }

        private T ReadNullableClass<T>(Func<T> read) where T : class
        {
            var tHasValue = ReadBoolean();
            return tHasValue ? read() : null;
        }

        /// <summary>
        /// A length of 0 gives an empty array, never null.
        /// </summary>
        private T[] ReadArray<T>(Func<T> read)
        {
            var tLength = this.Read7BitEncodedInt();

            var tArray = new T[tLength];
            for( var i = 0; i < tLength; i++ )
            {
                tArray[i] = read();
            }

            return tArray;
        }

        /// <summary>
        /// Only this path can return null, and only when its flag byte is zero. That keeps an empty
        /// array distinct from a missing one.
        /// </summary>
        private T[] ReadArrayNullable<T>(Func<T> read)
        {
            var tHasValue = ReadBoolean();
            return tHasValue ? this.ReadArray(read) : null;
        }

        #endregion Private Read methods
    }

    /// <summary>
    /// Adds composite unsigned-integer and blob reads on top of TransportReader, and is marked
    /// obsolete.
    /// </summary>
    [Obsolete]
    public class TransportReaderBinary : TransportReader
    {
        #region Constructors

        public TransportReaderBinary(Stream input) 
            : base(input)
        {
        }

        public TransportReaderBinary(Stream input, Encoding encoding) 
            : base(input, encoding)
        {
        }

        public TransportReaderBinary(Stream input, Encoding encoding, bool leaveOpen) 
            : base(input, encoding, leaveOpen)
        {
        }


        #endregion Constructors

        #region Specialized Read methods

        /// <summary>
        /// Reverses WriteCompositeUInt by reinterpreting the decoded int bit for bit, so a decoded
        /// -1 comes back as 4294967295.
        /// </summary>
        public uint ReadCompositeUInt()
        {
            return unchecked((uint)Read7BitEncodedInt());
        }

        public byte[] ReadBlob()
        {
            // A blob is a plain byte array: a 7-bit length, then the bytes.
            return ReadByteArray();
        }

        #endregion Specialized Read methods
    }
}
