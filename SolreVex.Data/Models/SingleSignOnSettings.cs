/*
 * Holds SAML single sign-on settings: the application id, login and reply URLs, the certificate
 * and the name of the group claim. Each starts as an empty string.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models
{
    [DataContract]
    public class SingleSignOnSettings
    {
        [DataMember(Name = "saml_app_id")]
        public string SAMLAppId { get; set; } = string.Empty;
        
        [DataMember(Name = "saml_login_url")]
        public string SAMLLoginUrl { get; set; } = string.Empty;
        
        [DataMember(Name = "saml_cert")]
        public string SAMLCert { get; set; } = string.Empty;
        
        [DataMember(Name = "saml_reply_url")]
        public string SAMLReplyUrl { get; set; } = string.Empty;
        
        [DataMember(Name = "saml_group_claim_name")]
        public string SAMLGroupClaimName { get; set; } = string.Empty;
    }
}
