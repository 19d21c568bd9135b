/*
 * Fixed test item named "Asserts"; its graph uid is the full name in lower case, so it is always
 * "asserts".
 */
namespace SolreVex.Data.Models.RegTest
{
    public class AssertTestItem : TestItem
    {
        public override string Name
        {
            get { return "Asserts"; }
        }

        public override string FullName
        {
            get { return "Asserts"; }
        }

        public override string GetGraphUid()
        {
            return FullName.ToLowerInvariant();
        }
    }
}
