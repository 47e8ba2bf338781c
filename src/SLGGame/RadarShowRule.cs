/*
 * One filter rule: field name, comparison operator, value and tier.
 */
namespace SLGGame
{
    public class RadarShowRule
    {
        public string field;
        public string value;
        public string rather;
        public int level;
    }
}
