/*
 * Job that documents a list of applications from one container, using a template, an output path,
 * a description and switches for lineage and content.
 */
using System.Collections.Generic;

namespace SolreVex.Data.Models.Runner
{
    public class DocumentationJob : Job
    {
        public List<DocumentationApplication> ApplicationIds { get; set; } = new List<DocumentationApplication>();
        public int ContainerId { get; set; }
        public string Template { get; set; }
        public string OutputPath { get; set; }
        public string Description { get; set; }
        public bool IncludeLineage { get; set; }
        public bool IncludeContent { get; set; }


        public DocumentationJob()
        {
            // Sets the type tag "doc_job", which Job's converter reads to rebuild this subclass.
            Type = "doc_job";
        }
    }
}
