/*
 * Holds a numeric fingerprint of five integers as a WCF data contract under an explicit contract
 * namespace, which both sides must share for the type to match.
 */
using System.Linq;
using System.Runtime.Serialization;

namespace Fendavel.MInfraIS2
{
    [DataContract(Namespace = "Fendavel.MInfraIS2")]
    public sealed class Footprint
    {
        private int[] values;
        public Footprint(int f1, int f2, int f3, int f4, int f5)
        {
            this.Values = new int[5];
            this.Values[0] = f1;
            this.Values[1] = f2;
            this.Values[2] = f3;
            this.Values[3] = f4;
            this.Values[4] = f5;
        }
        [System.Runtime.Serialization.DataMember(Order = 1)]
        public int[] Values
        {
            get
            {
                return this.values;
            }
            set
            {
                this.values = value;
            }
        }
        public override string ToString()
        {
            // ToString reads indices 0 to 4 directly; the constructor always allocates five slots,
            // but a Values array assigned later or deserialized with fewer elements makes this
            // throw IndexOutOfRangeException, and a null array throws NullReferenceException.
            object[] array = new object[10];
            array[0] = "";
            array[1] = this.Values[0];
            array[2] = "";
            array[3] = this.Values[1];
            array[4] = "";
            array[5] = this.Values[2];
            array[6] = "";
            array[7] = this.Values[3];
            array[8] = "";
            array[9] = this.Values[4];
            return string.Concat(array);
        }
    }
}
