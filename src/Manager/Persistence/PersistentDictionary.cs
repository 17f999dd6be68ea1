using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Manager.Persistence
{
    /// <summary>
    /// Reads the old key/value store that ApplicationData converts into .manager files.
    ///
    /// File format, integers little-endian:
    ///   8 bytes   the ASCII marker "MGRSTORE"
    ///   then, until the end of the file, one record a key:
    ///   16 bytes  the key, as Guid.ToByteArray gives it
    ///   4 bytes   the length n of the value, a signed 32-bit integer
    ///   n bytes   the value
    ///
    /// A file that does not start with the marker is not a store (FileInvalidException). A
    /// record cut short, or a negative length, means the store is damaged
    /// (FileCorruptedException); the keys before it can still be read.
    /// </summary>
    public sealed class PersistentDictionary : IDisposable
    {
        const string Marker = "MGRSTORE";

        BinaryReader reader;
        readonly Dictionary<Guid, byte[]> values = new Dictionary<Guid, byte[]>();

        public PersistentDictionary(string fileName)
        {
            reader = new BinaryReader(File.OpenRead(fileName));
            if (Encoding.ASCII.GetString(reader.ReadBytes(Marker.Length)) != Marker)
            {
                Close();
                throw new FileInvalidException();
            }
        }

        /// <summary>
        /// Reads the records one by one as the keys are enumerated.
        /// </summary>
        public IEnumerable<Guid> Keys
        {
            get
            {
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    var key = reader.ReadBytes(16);
                    var length = key.Length == 16 && reader.BaseStream.Length - reader.BaseStream.Position >= 4 ? reader.ReadInt32() : -1;
                    if (length < 0 || reader.BaseStream.Length - reader.BaseStream.Position < length)
                        throw new FileCorruptedException();
                    var guid = new Guid(key);
                    values[guid] = reader.ReadBytes(length);
                    yield return guid;
                }
            }
        }

        public byte[] Get(Guid key)
        {
            byte[] value;
            return values.TryGetValue(key, out value) ? value : null;
        }

        public void Close()
        {
            if (reader != null)
                reader.Dispose();
            reader = null;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
