/*
 * Defines theme settings: primary, secondary and accent colours, each with light and dark
 * variants, plus a data catalog logo, a navbar switch and a DataCatalogShortcutSettings object.
 * The nested classes of that object describe the shortcut layout and each shortcut's label,
 * tooltip, filter and sort. The colour strings and the shortcut object are null on a new instance.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SolreVex.Data.Models
{
    [DataContract]
    public class ThemeSettings
    {
        /// <summary>
        /// Id has no DataMember, so data contract serialization, which is opt-in under
        /// DataContract, leaves it out of the wire form.
        /// </summary>
        public int Id { get; set; }

        [DataMember(Name = "color_primary")]
        public string ColorPrimary { get; set; }
        
        [DataMember(Name = "color_primary_light")]
        public string ColorPrimaryLight { get; set; }
        
        [DataMember(Name = "color_primary_dark")]
        public string ColorPrimaryDark { get; set; }

        [DataMember(Name = "color_secondary")]
        public string ColorSecondary { get; set; }
        
        [DataMember(Name = "color_secondary_light")]
        public string ColorSecondaryLight { get; set; }
        
        [DataMember(Name = "color_secondary_dark")]
        public string ColorSecondaryDark { get; set; }

        [DataMember(Name = "color_accent")]
        public string ColorAccent { get; set; }
        
        [DataMember(Name = "color_accent_light")]
        public string ColorAccentLight { get; set; }
        
        [DataMember(Name = "color_accent_dark")]
        public string ColorAccentDark { get; set; }

        [DataMember(Name = "logo_datacatalog")]
        public string LogoDataCatalog { get; set; }

        [DataMember(Name = "hide_navbar_datacatalog")]
        public bool HideNavbarDataCatalog { get; set; }

        /// <summary>
        /// This has no initializer and is null until assigned, so check it before reading Layout or
        /// Items.
        /// </summary>
        [DataMember(Name = "datacatalog_shortcuts")]
        public DataCatalogShortcutSettings DataCatalogShortcuts { get; set; }
    }

    [DataContract]
    public class DataCatalogShortcutSettings
    {
        [DataContract]
        public class DataCatalogShortcutLayout
        {
            [DataMember(Name = "width")]
            public int Width { get; set; }

            [DataMember(Name = "height")]
            public int Height { get; set; }

            /// <summary>
            /// ShowFavorites starts true, while Width, Height and BorderRadius start at 0.
            /// </summary>
            [DataMember(Name = "show_favorites")]
            public bool ShowFavorites { get; set; } = true;

            [DataMember(Name = "border_radius")]
            public int BorderRadius { get; set; }
        }

        [DataContract]
        public class DataCatalogShortcutItem
        {
            [DataMember(Name = "id")]
            public int Id { get; set; }

            [DataMember(Name = "label")]
            public string Label { get; set; } = string.Empty;

            [DataMember(Name = "multiline")]
            public bool IsMultiline { get; set; }

            [DataMember(Name = "tooltip")]
            public string Tooltip { get; set; } = string.Empty;

            [DataMember(Name = "filter")]
            public string Filter { get; set; } = string.Empty;

            [DataMember(Name = "sort_by")]
            public string SortBy { get; set; } = string.Empty;

            /// <summary>
            /// SortDesc starts true on a new item, while SortBy starts empty.
            /// </summary>
            [DataMember(Name = "sort_desc")]
            public bool SortDesc { get; set; } = true;
        }

        [DataMember(Name = "layout")]
        public DataCatalogShortcutLayout Layout { get; set; }

        /// <summary>
        /// Unlike the other list properties in these models, Items has no initializer and is null
        /// on a new instance.
        /// </summary>
        [DataMember(Name = "items")]
        public List<DataCatalogShortcutItem> Items { get; set; }
    }
}
