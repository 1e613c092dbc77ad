/*
 * Replaces the helper assembly Fendavel.MSystemHlp (stubs/): a hardware address as its bytes,
 * shown as two-digit hex pairs joined by '-' (00-1A-2B-3C-4D-5E).
 */
using System;
using System.Runtime.Serialization;

namespace Fendavel.MSystemHlp.Container
{
    [DataContract]
    public sealed class MACAddress
    {
        public MACAddress(byte[] address)
        {
            Address = address;
        }

        [DataMember(Order = 1)]
        public byte[] Address
        {
            get;
            set;
        }

        public override string ToString()
        {
            return BitConverter.ToString(Address);
        }
    }
}
