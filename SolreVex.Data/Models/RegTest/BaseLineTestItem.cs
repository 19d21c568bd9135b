/*
 * Fixed test item named "Baseline tests"; its graph uid is an empty string rather than a value
 * taken from its name.
 */
namespace SolreVex.Data.Models.RegTest
{
    public class BaseLineTestItem : TestItem
    {
        public override string Name
        {
            get { return "Baseline tests"; }
        }

        public override string FullName
        {
            get { return "Baseline tests"; }
        }

        public override string GetGraphUid()
        {
            return "";
        }
    }
}
