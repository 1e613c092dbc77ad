/*
 * The computer types, server type bits, query levels and share types that the NetBIOS results
 * carry.
 */
using System;

namespace Fendavel.MInfraIS2.NetBios
{
    public enum ComputerType
    {
        Workstation,
        Server,
        DomainController
    }

    [Flags]
    public enum NetServerInfoType
    {
        Workstation = 0x1,
        Server = 0x2,
        DomainController = 0x8
    }

    public enum NetServerInfoLevel
    {
        Level100 = 100,
        Level101 = 101,
        Level102 = 102
    }

    public enum NetShareEnumLevel
    {
        Level0 = 0,
        Level1 = 1,
        Level2 = 2,
        Level502 = 502
    }

    public enum NetShareEnumShareType
    {
        DiskTree = 0,
        PrintQueue = 1,
        Device = 2,
        IPC = 3
    }
}
