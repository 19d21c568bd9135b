/*
 * Serialized display options for the field explorer; opening it in a new window is on by default.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models
{
    [DataContract]
    public class FieldExplorerSettings
    {
        [DataMember(Name = "show_full_paths")] public bool ShowFullPaths { get; set; }

        [DataMember(Name = "open_in_new_window")] public bool OpenFieldExplorerInNewWindow { get; set; } = true;
    }
}
