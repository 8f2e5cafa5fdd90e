/*
 * Converts between a Guid and its 22-character text form and keeps both. Equality, hashing and the
 * Guid conversions work on the Guid, while ToString and the string conversion give the text. The
 * string constructor decodes and then encodes again, so the stored text is always the 22-character
 * form, even when a standard Guid string was given.
 */
using System;

namespace Zenrilin.Utils
{
   /// <summary>
   /// A Guid written as 22 characters of URL-safe Base64 ('-' and '_' instead of '+' and '/', no
   /// padding).
   /// </summary>
   [Serializable]
   public struct ShortGuid : IEquatable<ShortGuid>
   {
      public static readonly ShortGuid Empty = new ShortGuid(Guid.Empty);

      private readonly Guid _Guid;
      private readonly string _Value;

      public ShortGuid(Guid guid)
      {
         _Guid = guid;
         _Value = Encode(guid);
      }

      /// <summary>
      /// Accepts the 22-character form or any form Guid parses.
      /// </summary>
      public ShortGuid(string value)
      {
         _Guid = Decode(value);
         _Value = Encode(_Guid);
      }

      public Guid Guid => _Guid;

      /// <summary>
      /// default(ShortGuid) leaves _Value null, so the text is encoded on demand.
      /// </summary>
      public string Value => _Value ?? Encode(_Guid);

      public static string Encode(Guid guid)
      {
         string encoded = Convert.ToBase64String(guid.ToByteArray());
         // 16 bytes give 24 Base64 characters, the last two being "=" padding; Substring(0, 22)
         // drops them.
         return encoded.Replace("/", "_").Replace("+", "-").Substring(0, 22);
      }

      public static Guid Decode(string value)
      {
         if (value == null)
            throw new ArgumentNullException(nameof(value));
         if (value.Length == 22)
         {
            // Adding "==" restores the 24-character length that Base64 needs, which decodes back
            // to 16 bytes.
            byte[] buffer = Convert.FromBase64String(value.Replace("_", "/").Replace("-", "+") + "==");
            return new Guid(buffer);
         }
         return new Guid(value);
      }

      public override string ToString() => Value;

      /// <summary>
      /// Only the Guid is compared, because _Value is always derived from it.
      /// </summary>
      public bool Equals(ShortGuid other) => _Guid == other._Guid;

      public override bool Equals(object obj)
      {
         if (obj is ShortGuid)
            return Equals((ShortGuid)obj);
         if (obj is Guid)
            return _Guid == (Guid)obj;
         return false;
      }

      public override int GetHashCode() => _Guid.GetHashCode();

      public static bool operator ==(ShortGuid a, ShortGuid b) => a._Guid == b._Guid;
      public static bool operator !=(ShortGuid a, ShortGuid b) => a._Guid != b._Guid;

      public static implicit operator Guid(ShortGuid shortGuid) => shortGuid._Guid;
      public static implicit operator ShortGuid(Guid guid) => new ShortGuid(guid);
      public static implicit operator string(ShortGuid shortGuid) => shortGuid.Value;
   }
}
