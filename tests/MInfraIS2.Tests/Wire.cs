/*
 * Serializes a value with a DataContractSerializer for the static type T into a UTF-8 XML string,
 * and parses such a string back; RoundTrip chains the two.
 */
using System.IO;
using System.Runtime.Serialization;

namespace Fendavel.MInfraIS2.Tests
{
    // Sends a value through DataContractSerializer as WCF does, and reads it back.
    static class Wire
    {
        public static string Write<T>(T value)
        {
            MemoryStream stream = new MemoryStream();
            new DataContractSerializer(typeof(T)).WriteObject(stream, value);
            // ToArray returns every written byte, whatever the stream position.
            return System.Text.Encoding.UTF8.GetString(stream.ToArray());
        }

        public static T Read<T>(string xml)
        {
            return (T)new DataContractSerializer(typeof(T)).ReadObject(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml)));
        }

        public static T RoundTrip<T>(T value)
        {
            return Read<T>(Write(value));
        }
    }
}
