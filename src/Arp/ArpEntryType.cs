/*
 * The type of an ARP table entry, numbered as the system's ARP table gives it.
 */
namespace Fendavel.MInfraIS2.Arp
{
    public enum ArpEntryType
    {
        Other = 1,
        Invalid = 2,
        Dynamic = 3,
        Static = 4
    }
}
