/*
 * Login reply data contract. Its own members keep their property names in JSON, and it adds the
 * prefixed result code and message from baseTransferObject.
 */
using System.Runtime.Serialization;

namespace x_commonFENNORIO
{
    [DataContract]
    public class transferLogin : baseTransferObject
    {
        [DataMember]
        public bool ShouldClearCache { get; set; }
        [DataMember]
        public string Token { get; set; } = string.Empty;
        /// <summary>
        /// Data-contract reading skips initializers, so a reply without these members yields false
        /// and null rather than true and "L".
        /// </summary>
        [DataMember]
        public bool IsVersionSupported { get; set; } = true;
        [DataMember]
        public string UnsupportedMsg { get; set; } = string.Empty;
        [DataMember]
        public string VolumeUnits { get; set; } = "L";

        public transferLogin()
        {
        }
    }
}
