/*
 * Data contract describing one shared folder found on a host: type, name, local path, remark,
 * current and maximum uses, password and permissions. The long constructor fills every member. The
 * short one sets only type, name and remark, leaving the other strings null and the counters zero.
 */
using System;
using System.Runtime.Serialization;

namespace Fendavel.MInfraIS2.NetBios
{
    [DataContract]
    sealed public class ShareInfo
    {
        [DataMember(Order=1)]
        public NetShareEnumShareType sharetype
        {
            get;
            set;
        }

        [DataMember(Order = 2)]
        public String shareName
        {
            get;
            set;
        }

        [DataMember(Order = 3)]
        public String shareLocalPath
        {
            get;
            set;
        }

        [DataMember(Order = 4)]
        public String shareRemark
        {
            get;
            set;
        }

        [DataMember(Order = 5)]
        public UInt32 shareCurrent_uses
        {
            get;
            set;
        }

        [DataMember(Order = 6)]
        public UInt32 shareMax_uses
        {
            get;
            set;
        }

        [DataMember(Order = 7)]
        public String sharePasswd
        {
            get;
            set;
        }

        [DataMember(Order = 8)]
        public UInt32 sharePermissions
        {
            get;
            set;
        }

        public ShareInfo(NetShareEnumShareType type, String name, String localPath, String remark,
            UInt32 currentUses, UInt32 maxUses, String passwd, UInt32 permissions)
        {
            sharetype = type;
            shareName = name;
            shareLocalPath = localPath;
            shareRemark = remark;
            shareCurrent_uses = currentUses;
            shareMax_uses = maxUses;
            sharePasswd = passwd;
            sharePermissions = permissions;
        }

        public ShareInfo(NetShareEnumShareType type, String name, String remark)
        {
            sharetype = type;
            shareName = name;
            shareRemark = remark;
        }

        /// <summary>
        /// Null strings concatenate as empty, and the password and permissions are left out.
        /// Example: a share made with the short constructor, with name "data" and remark "x",
        /// prints "Type=" and its type, then " Name=data LocalPath= Remark=x CurrentUses=0
        /// MaxUses=0".
        /// </summary>
        public override string ToString()
        {
            return "Type=" + sharetype.ToString() + " Name=" + shareName +
                " LocalPath=" + shareLocalPath + " Remark=" + shareRemark +
                " CurrentUses=" + shareCurrent_uses + " MaxUses=" + shareMax_uses;
        }
    }
}
