/*
 * Abstract base that adds a Filter string, empty by default, to Rule for the system rule classes.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models
{
    [DataContract]
    public abstract class SystemRule : Rule
    {
        [DataMember(Name ="filter")]
        public string Filter { get; set; } = string.Empty;
    }
}
