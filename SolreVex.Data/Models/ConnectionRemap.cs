/*
 * Describes one remapping entry for a connection, with its default database and schema starting as
 * empty strings.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace SolreVex.Data.Models
{
    [DataContract]
    public class ConnectionRemap
    {
        [DataMember(Name ="id")]
        public int Id { get; set; }

        /// <summary>
        /// Required rejects null and, by default, empty strings, so the empty initializer does not
        /// pass validation and a value must be supplied.
        /// </summary>
        [Required]
        [DataMember(Name = "connection_id")]
        public string ConnectionId { get; set; } = string.Empty;

        [Required]
        [DataMember(Name = "name")]
        public string Name { get; set; } = string.Empty;

        [DataMember(Name = "default_database")]
        public string DefaultDatabase { get; set; } = string.Empty;

        [DataMember(Name = "default_schema")]
        public string DefaultSchema { get; set; } = string.Empty;
    }
}
