/*
 * Marks a system rule kind that adds no members beyond the inherited Filter.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models
{
    [DataContract]
     public class NPrintingSystemRule : SystemRule
    {
    }
}
