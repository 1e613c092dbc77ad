/*
 * The outcome of an HTTP probe, the device kinds it tells apart, and the record that
 * HTTPSpecialDevice.WriteContent2 fills for a specially detected device.
 */
using System;
using System.Runtime.Serialization;

namespace Fendavel.MInfraIS2.Info
{
    /// <summary>
    /// The request outcome; HTTPSpecialDevice.WriteContent2 copies it into
    /// HttpInfoSpecial.ReqResult.
    /// </summary>
    public enum HttpReqResult
    {
        NotChecked,
        Success,
        Ok,
        TimeOut
    }

    public enum HTTPDeviceType
    {
        Unknown,
        Router,
        Printer,
        Camera,
        Storage
    }

    public enum HTTPSpecialDetectType
    {
        None,
        Router,
        Printer,
        Camera,
        Storage
    }

    /// <summary>
    /// Filled by HTTPSpecialDevice.WriteContent2, which overwrites every member, putting the
    /// device's Content into Title.
    /// </summary>
    [DataContract]
    public sealed class HttpInfoSpecial
    {
        /// <summary>
        /// The Order values fix the order of the elements on the wire: SpecialType, ReqResult,
        /// Title, SerialNumber, FirmwareVersion, ModelName.
        /// </summary>
        [DataMember(Order = 1)]
        public HTTPSpecialDetectType SpecialType
        {
            get;
            set;
        }
        [DataMember(Order = 2)]
        public HttpReqResult ReqResult
        {
            get;
            set;
        }
        [DataMember(Order = 3)]
        public String Title
        {
            get;
            set;
        }
        [DataMember(Order = 4)]
        public String SerialNumber
        {
            get;
            set;
        }
        [DataMember(Order = 5)]
        public String FirmwareVersion
        {
            get;
            set;
        }
        [DataMember(Order = 6)]
        public String ModelName
        {
            get;
            set;
        }
    }
}
