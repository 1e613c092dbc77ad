/*
 * One entry of a NetBIOS name table: the name and its suffix number, shown as "NAME <20>".
 */
using System.Runtime.Serialization;

namespace Fendavel.MInfraIS2.NetBios
{
    [DataContract]
    public sealed class NBNRPair
    {
        [DataMember(Order = 1)]
        public string Name;
        [DataMember(Order = 2)]
        public int Suffix;

        public override string ToString()
        {
            return Name + " <" + Suffix.ToString("X2") + ">";
        }
    }
}
