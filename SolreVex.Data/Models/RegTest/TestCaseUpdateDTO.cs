/*
 * Carries a test case's editable name and description plus its id, without the Items list; a newly
 * constructed instance gets a fresh ObjectId string as Id.
 */
using System.Runtime.Serialization;
using LiteDB;

namespace SolreVex.Data.Models.RegTest
{
    [DataContract]
    public class TestCaseUpdateDTO
    {
        [DataMember(Name = "name")] public string Name { get; set; }

        [DataMember(Name = "description")] public string Description { get; set; }
        
        [DataMember(Name = "id")] public string Id { get; set; } = ObjectId.NewObjectId().ToString();
    }
}
