/*
 * Data-contract base carrying a result code and message, written to JSON under the prefixed names
 * set in its DataMember attributes.
 */
using System.Runtime.Serialization;

namespace x_commonFENNORIO
{
    [DataContract]
    public class baseTransferObject
    {
        [DataMember(Name = "baseTransferObjectResultCode")]
        public eResultCode ResultCode { get; set; }
        [DataMember(Name = "baseTransferObjectResultMessage")]
        public string ResultMessage { get; set; }

        public baseTransferObject()
        {
        }
    }
}
