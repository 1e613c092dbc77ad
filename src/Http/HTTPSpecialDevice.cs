/*
 * Records what an HTTP probe learned about a device that needs special detection: the request
 * outcome, the detection type, the page content, and the serial number, firmware version and model
 * name. The object travels as a WCF data contract. WriteContent2 then copies these values onto an
 * HttpInfoSpecial record, and ToString gives a short status text whose form depends on the request
 * outcome.
 */
using System.Runtime.Serialization;
using Fendavel.MInfraIS2.Info;

namespace Fendavel.MInfraIS2.Http
{
    [DataContract]
    public sealed class HTTPSpecialDevice
    {
        private HttpReqResult httpReqResult;
        private HTTPSpecialDetectType specialType;
        private string content;
        private string serialNumber;
        private string firmwareVersion;
        private string modelName;
        public HTTPSpecialDevice()
        {
        }
        [System.Runtime.Serialization.DataMember(Order = 1)]
        public HttpReqResult HttpReqResult
        {
            get
            {
                return this.httpReqResult;
            }
            set
            {
                this.httpReqResult = value;
            }
        }
        [System.Runtime.Serialization.DataMember(Order = 2)]
        public HTTPSpecialDetectType SpecialType
        {
            get
            {
                return this.specialType;
            }
            set
            {
                this.specialType = value;
            }
        }
        [System.Runtime.Serialization.DataMember(Order = 3)]
        public string Content
        {
            get
            {
                return this.content;
            }
            set
            {
                this.content = value;
            }
        }
        [System.Runtime.Serialization.DataMember(Order = 4)]
        public string SerialNumber
        {
            get
            {
                return this.serialNumber;
            }
            set
            {
                this.serialNumber = value;
            }
        }
        [System.Runtime.Serialization.DataMember(Order = 5)]
        public string FirmwareVersion
        {
            get
            {
                return this.firmwareVersion;
            }
            set
            {
                this.firmwareVersion = value;
            }
        }
        [System.Runtime.Serialization.DataMember(Order = 6)]
        public string ModelName
        {
            get
            {
                return this.modelName;
            }
            set
            {
                this.modelName = value;
            }
        }
        public override string ToString()
        {
            // Three cases: Success shows the detection type followed by the outcome, NotChecked
            // shows only the type, and every other outcome shows only the outcome, with the
            // detection type left out.
            if (this.HttpReqResult == HttpReqResult.Success)
            {
                return this.SpecialType.ToString() + "" + this.HttpReqResult.ToString();
            }
            if (this.HttpReqResult == HttpReqResult.NotChecked)
            {
                return this.SpecialType.ToString() + "";
            }
            return this.HttpReqResult.ToString();
        }
        /// <summary>
        /// Copies all six values unconditionally, nulls included, so anything set on special
        /// beforehand is replaced; a null special throws NullReferenceException on the first
        /// assignment.
        /// </summary>
        public void WriteContent2(HttpInfoSpecial special)
        {
            special.SpecialType = this.SpecialType;
            special.ReqResult = this.HttpReqResult;
            // Content is written to the target's Title field; there is no Content field on the
            // receiving side in this mapping.
            special.Title = this.Content;
            special.SerialNumber = this.SerialNumber;
            special.FirmwareVersion = this.FirmwareVersion;
            special.ModelName = this.ModelName;
        }
    }
}
