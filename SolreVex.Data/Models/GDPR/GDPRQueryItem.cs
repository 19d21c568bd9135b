/*
 * Names one field of a GDPRQuery by model uid, field name and source name; no string has a
 * default, so each may be null.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.GDPR
{
    [DataContract]
    public class GDPRQueryItem
    {
        [DataMember(Name = "model_uid")] public string ModelUid { get; set; }
        [DataMember(Name = "field_name")] public string FieldName { get; set; }
        [DataMember(Name = "source_name")] public string SourceName { get; set; }
        [DataMember(Name = "description")] public string Description { get; set; }
    }
}
