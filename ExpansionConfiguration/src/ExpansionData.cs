/*
 * Declares an empty data class with only a parameterless constructor.
 */
namespace ExpansionConfiguration
{
    public class ExpansionData
    {
        public ExpansionData()
        {
        }
    }
}
