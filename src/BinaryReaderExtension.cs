/*
 * Adds BinaryReader helpers for a date stored as two 16-bit values and a fixed-length string.
 */
using System.IO;
using System.Text;

namespace FMHTool
{
    public static class BinaryReaderExtension
    {
        public static FMHDate ReadDate(this BinaryReader reader)
        {
            // Day precedes year in the stream.
            var day = reader.ReadInt16();
            var year = reader.ReadInt16();
            return new FMHDate(day, year);
        }

        public static string ReadString(this BinaryReader reader, int length)
        {
            byte[] raw = reader.ReadBytes(length);
            return Encoding.Default.GetString(raw);
        }
    }
}
