/*
 * Stored user account with a salt, hash and iteration count for the password, local and general
 * admin flags, security tags and modules.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using LiteDB;

namespace SolreVex.Data.Models
{
    [DataContract]
    public class User
    {
        /// <summary>
        /// BsonId makes UserName the LiteDB document key, so each user name appears at most once in
        /// its collection.
        /// </summary>
        [BsonId] public string UserName { get; set; }

        public byte[] Salt { get; set; }

        public string Hash { get; set; }

        public bool LocalAdmin { get; set; }

        public bool Admin { get; set; }

        public int Iterations { get; set; }

        public List<string> SecurityTags { get; set; } = new List<string>();

        public List<string> Modules { get; set; } = new List<string>();
    }
}
