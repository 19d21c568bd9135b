/*
 * Carries license and access details for a user. Unlike the other models here, it has no
 * DataContract or DataMember attributes, so the lowercase property names are the only names
 * declared. Both module lists start empty.
 */
using System.Collections.Generic;

namespace SolreVex.Data.Models
{
    public class LicenseInfo
    {
        public string product { get; set; }

        public string version { get; set; }

        public bool licensed { get; set; }

        public string validationMessage { get; set; }

        public List<LicenseModules> licensedModules { get; set; } = new List<LicenseModules>();

        public string domain { get; set; }

        public string user { get; set; }

        public bool isAdmin { get; set; }

        public bool isContainerAdmin { get; set; }

        public List<LicenseModules> access { get; set; } = new List<LicenseModules>();

        public string profile { get; set; }
    }
}
