/*
 * Carries the outcome of fetching a device's web front page from an agent to the client as a data
 * contract, and renders a short status line for it. The request result decides the text. A
 * successful or timed-out fetch is labelled with either the special-detect type or the general
 * device type, chosen by IsSpecialDetect. Any other result prints on its own.
 */
using System;
using System.Runtime.Serialization;
using Fendavel.MInfraIS2.Info;

namespace Fendavel.MInfraIS2.Http
{
    [DataContract]
    public sealed class MainPageResult
    {
        [DataMember(Order = 1)]
        public HttpReqResult HttpReqResult
        {
            get;
            set;
        }
        [DataMember(Order = 2)]
        public HTTPDeviceType HTTPType
        {
            get;
            set;
        }
        [DataMember(Order = 3)]
        public String ContentType
        {
            get;
            set;
        }
        [DataMember(Order = 4)]
        public String Title
        {
            get;
            set;
        }
        [DataMember(Order = 5)]
        public String Content
        {
            get;
            set;
        }
        [DataMember(Order = 6)]
        public String HttpPort
        {
            get;
            set;
        }
        [DataMember(Order = 7)]
        public Boolean IsSpecialDetect
        {
            get;
            set;
        }
        [DataMember(Order = 8)]
        public HTTPSpecialDetectType SpecialType
        {
            get;
            set;
        }

        public override string ToString()
        {
            // Inside the switch, HttpReqResult.Ok names the enum member rather than the property,
            // because the property shares its type's name. Example: with IsSpecialDetect false and
            // result Ok, the text is the HTTPType name followed by " - Ok". The TimeOut branch
            // writes the word literally.
            switch(HttpReqResult)
            {
                case HttpReqResult.Ok:
                    {
                        if (IsSpecialDetect)
                            return String.Format("{0} - {1}", SpecialType.ToString(), HttpReqResult.ToString());
                        else
                            return String.Format("{0} - {1}", HTTPType.ToString(), HttpReqResult.ToString());
                    }

                case HttpReqResult.TimeOut:
                    {
                        if (IsSpecialDetect)
                            return String.Format("{0} - TimeOut", SpecialType.ToString());
                        else
                            return String.Format("{0} - TimeOut", HTTPType.ToString());
                    }
            }

            return HttpReqResult.ToString();
        }
    }
}
