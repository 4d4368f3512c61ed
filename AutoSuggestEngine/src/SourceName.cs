/*
 * Byte-valued source identifiers; their values index the strategy's per-source tables and its
 * filename map.
 */
namespace AutoSuggestEngine
{
    /// <summary>
    /// Identifies data backends.
    /// </summary>
    public enum SourceName : byte
    {
        Vertical        = 0,
        RecentLocalSearch,
        BusinessCategory,
        Contacts,
        PopularBusiness,
        PopularWebQuery,
        RecentWebSearch
    }
}
