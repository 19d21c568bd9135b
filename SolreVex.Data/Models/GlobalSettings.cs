/*
 * Root of the application-wide settings, holding field explorer, documentation, general,
 * notification and single sign-on sections. Each section starts as a new default instance, so none
 * of them is null after construction.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models
{
    [DataContract]
    public class GlobalSettings
    {
        /// <summary>
        /// Id has no DataMember attribute, so data-contract serialization leaves it out.
        /// </summary>
        public int Id { get; set; }

        [DataMember(Name = "field_explorer")] public FieldExplorerSettings FieldExplorerSettings { get; set; } = new FieldExplorerSettings();

        [DataMember(Name = "documentation")] public DocumentationSettings DocumentationSettings { get; set; } = new DocumentationSettings();

        [DataMember(Name = "general")] public GeneralSettings GeneralSettings { get; set; } = new GeneralSettings();

        [DataMember(Name = "notification")] public NotificationSettings NotificationSettings { get; set; } = new NotificationSettings();

        [DataMember(Name = "sso")] public SingleSignOnSettings SingleSignOnSettings { get; set; } = new SingleSignOnSettings();
    }
}
