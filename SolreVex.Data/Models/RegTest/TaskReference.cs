/*
 * Links a task to another task by TaskId under a RefName; TestTask.ReferencedTaskIds holds a list
 * of these.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest
{
    [DataContract]
    public class TaskReference
    {
        [DataMember(Name = "ref_name")] public string RefName { get; set; }
        [DataMember(Name = "task_id")] public string TaskId { get; set; }
    }
}
