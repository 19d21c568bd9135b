/*
 * Wraps a category id string; the rule models use it for each of their category settings.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.Rules
{
    [DataContract]
    public class CategoryRef
    {
        [DataMember(Name = "category_id")] public string CategoryId { get; set; }
    }
}
