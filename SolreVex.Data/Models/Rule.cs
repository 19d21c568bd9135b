/*
 * Base rule with an id, a required name, a description, a flag for using the name as the top
 * level, a required type string and a sort order. The type string links a rule to a RuleTypes
 * member through that member's Display name. GetRuleType reads the string back into the enum. The
 * nested converter reads the same "type" value from JSON to choose which rule class to create, so
 * each stored rule comes back as its own subclass.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SolreVex.Data.Models.Rules;

namespace SolreVex.Data.Models
{
    [DataContract]
    [JsonConverter(typeof(Rule.RuleConverter))]
    public class Rule
    {
        [DataMember(Name = "id")] public int Id { get; set; }

        [Required]
        [DataMember(Name = "name")] public string Name { get; set; }

        [DataMember(Name = "description")] public string Description { get; set; }

        [DataMember(Name = "name_as_level")] public bool UseNameAsToplevel { get; set; }

        /// <summary>
        /// Holds the Display name of a RuleTypes member, for example "directory_rule". GetRuleType
        /// and the converter both match on this exact text.
        /// </summary>
        [Required]
        [DataMember(Name = "type")] public string Type { get; set; }

        [DataMember(Name = "sort_order")] public int SortOrder { get; set; }

        /// <summary>
        /// This is the string the converter compares with the JSON "type" value for each rule kind.
        /// </summary>
        public static string GetJsonId(RuleTypes ruleType)
        {
            return ruleType.GetName();
        }

        /// <summary>
        /// Walks the enum's fields through reflection and finds the one whose Display name equals
        /// Type exactly, with case counting. It then parses that field's name back into the enum.
        /// For example, Type "ssis_rule" matches the field Ssis and returns RuleTypes.Ssis. When
        /// nothing matches, including when Type is null, the result is Undefined.
        /// </summary>
        public RuleTypes GetRuleType()
        {
            foreach (var memberInfo in typeof(RuleTypes).GetTypeInfo().GetMembers()
                .Where(member => member.MemberType == MemberTypes.Field).ToList())
            {
                if ((memberInfo.GetCustomAttribute(typeof(DisplayAttribute), false) as DisplayAttribute)?.Name ==
                    Type && Enum.TryParse(memberInfo.Name, out RuleTypes result))
                    return result;
            }

            return RuleTypes.Undefined;
        }

        /// <summary>
        /// The Display names are the stored identifiers. Changing one changes which saved rules
        /// GetRuleType and the converter recognise.
        /// </summary>
        public enum RuleTypes
        {
            [Display(Name = "undefined")] Undefined,

            [Display(Name = "directory_rule")] Directory,

            [Display(Name = "database_extract_rule")]
            DatabaseExtract,

            [Display(Name = "sense_app_rule")] SenseApp,

            [Display(Name = "qlikview_app_rule")] QlikViewApp,

            [Display(Name = "import_rule")] Import,

            [Display(Name = "datasource_system_rule")]
            Datasource,

            [Display(Name = "ssis_rule")] Ssis,

            [Display(Name = "unreferenced_data_files_system_rule")]
            UnreferencedDataFiles,

            [Display(Name = "unreferenced_sense_apps_system_rule")]
            UnreferencedSenseApps,

            [Display(Name = "users_system_rule")] Users,

            [Display(Name = "content_system_rule")]
            Content,

            [Display(Name = "nprinting_system_rule")]
            NPrinting,

            [Display(Name = "pbi_cloud_rule")] PowerBICloudRule
        }

        /// <summary>
        /// Chooses which concrete Rule class to create for each JSON object. Every member of
        /// RuleTypes except Undefined has its own branch.
        /// </summary>
        private class RuleConverter : JsonCreationConverter<Rule>
        {
            protected override Rule Create(Type objectType,
                JObject jObject)
            {
                // The key is lowercase "type", matching the DataMember name. When the key is
                // missing, ruleType is null, no comparison succeeds, and a plain Rule is returned.
                var ruleType = jObject.Value<string>("type");

                if (GetJsonId(RuleTypes.Directory).Equals(ruleType))
                    return new DirectoryRule();

                if (GetJsonId(RuleTypes.SenseApp).Equals(ruleType))
                    return new SenseAppRule();

                if (GetJsonId(RuleTypes.Import).Equals(ruleType))
                    return new ImportRule();

                if (GetJsonId(RuleTypes.Datasource).Equals(ruleType))
                    return new DatasourceSystemRule();

                if (GetJsonId(RuleTypes.UnreferencedDataFiles).Equals(ruleType))
                    return new UnreferencedDataFilesSystemRule();

                if (GetJsonId(RuleTypes.UnreferencedSenseApps).Equals(ruleType))
                    return new UnreferencedSenseAppsSystemRule();

                if (GetJsonId(RuleTypes.Users).Equals(ruleType))
                    return new UsersSystemRule();

                if (GetJsonId(RuleTypes.Content).Equals(ruleType))
                    return new ContentSystemRule();

                if (GetJsonId(RuleTypes.NPrinting).Equals(ruleType))
                    return new Rules.NPrintingSystemRule();

                if (GetJsonId(RuleTypes.DatabaseExtract).Equals(ruleType))
                    return new DatabaseExtractRule();

                if (GetJsonId(RuleTypes.Ssis).Equals(ruleType))
                    return new SsisRule();

                if (GetJsonId(RuleTypes.QlikViewApp).Equals(ruleType))
                    return new QlikViewRule();

                if (GetJsonId(RuleTypes.PowerBICloudRule).Equals(ruleType))
                    return new PowerBICloudRule();

                // An unknown, missing or "undefined" type falls back to a base Rule.
                // Deserialization goes on, but subclass-only properties have nowhere to be stored.
                return new Rule();
            }
        }
    }
}
