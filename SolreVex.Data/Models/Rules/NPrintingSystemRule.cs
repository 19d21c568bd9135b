/*
 * System rule adding one category setting; its static TypeCode, declared with new, is read through
 * the class name and is not a data member, so it is never serialized.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.Rules
{
    [DataContract]
    public class NPrintingSystemRule : SystemRule
    {
        public new static readonly string TypeCode = "nprinting_system_rule";

        [DataMember(Name = "nPrintingCategory")]
        public CategoryRef NPrintingCategory { get; set; }
    }
}
