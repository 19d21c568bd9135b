/*
 * Pairs a table name with a field name; it is the element type of QvwFieldTestTask.Fields.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest
{
    [DataContract]
    public class QvwTableField
    {
        [DataMember(Name = "table_name")] public string TableName { get; set; }
        [DataMember(Name = "field_name")] public string FieldName { get; set; }
    }
}
