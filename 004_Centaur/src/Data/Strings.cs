/*
 * A list of strings that splits text into lines, joins them back with CRLF, and serializes as a
 * count followed by each string.
 */
using System;
using System.Collections.Generic;
using Zenrilin.Data.Transport;

namespace Centaur.Data {
    public class Strings : List<string>, ITransportSerializable {
        /// <summary>
        /// CRLF and lone CR are first turned into LF, so all three line endings split alike. For
        /// example, "a\r\nb\rc\n" adds a, b, c and a final empty string.
        /// </summary>
        public virtual void AddByLines(string aText) {
            string[] lines = aText.Replace("\r\n", "\n").Replace("\r", "\n").Split(new[] { '\n' });
            foreach (string line in lines) {
                Add(line.TrimEnd('\r'));
            }
        }

        public virtual void SetByLines(string aText) {
            Clear();
            AddByLines(aText);
        }

        public override string ToString() {
            return String.Join("\r\n", ToArray());
        }

        #region ITransportSerializable Members

        /// <summary>
        /// Clears first, so the list holds exactly what was read.
        /// </summary>
        public void Deserialize(ITransportReader aReader) {
            Clear();
            int count = aReader.ReadInt32();
            for (int i = 0; i < count; i++) {
                Add(aReader.ReadString());
            }
        }

        public void Serialize(ITransportWriter aWriter) {
            aWriter.WriteInt32(Count);
            foreach (string item in this) {
                aWriter.WriteString(item);
            }
        }

        #endregion
    }
}
