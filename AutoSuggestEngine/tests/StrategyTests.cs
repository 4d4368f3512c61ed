/*
 * Feeds entry lists to DictionaryStrategyInterleave source by source and checks the merged order,
 * with no dictionaries involved. The strategy keeps the latest list for each source and merges the
 * lists by a fixed source priority, with a cap per source. Backoff entries come last. Adding an
 * empty list, or calling ResetBackoffs, drops what it replaces.
 */
using System.Collections.Generic;
using System.Linq;
using AutoSuggestEngine;
using Xunit;

public class StrategyTests
{
    [Fact]
    public void InterleavesByPriorityWithSourceCapsThenFillsWithNewBackoffs()
    {
        DictionaryStrategyInterleave strategy = new DictionaryStrategyInterleave(new string[0]);
        // 12pizza never appears in the results below, while 06pizza does.
        strategy.AddEntries(new List<string> { "02b1", "02b2", "02b3", "02b4", "12pizza" }, (byte)SourceName.BusinessCategory);
        strategy.AddEntries(new List<string> { "00v1" }, (byte)SourceName.Vertical);
        strategy.AddEntries(new List<string> { "06pizza", "16pasta" }, (byte)SourceName.RecentWebSearch);
        strategy.AddEntries(Enumerable.Range(0, 300).Select(i => "03c" + i).ToList(), (byte)SourceName.Contacts);

        // Sources come in the order 0, 6, 2, 3. Business gives 3 of its 4 entries, contacts 2 of
        // 300, and 16pasta comes back last as 15pasta. Ten were asked for, but only eight exist.
        Assert.Equal(new[] { "00v1", "06pizza", "02b1", "02b2", "02b3", "03c0", "03c1", "15pasta" },
                     strategy.GetSortedPrioritizedEntries(10));
        // A smaller count takes the same order from the front.
        Assert.Equal(new[] { "00v1", "06pizza", "02b1" }, strategy.GetSortedPrioritizedEntries(3));

        // An empty list replaces the BusinessCategory entries rather than adding nothing.
        strategy.AddEntries(new List<string>(), (byte)SourceName.BusinessCategory);
        strategy.ResetBackoffs();
        // With business emptied and backoffs reset, only the four entries from the other sources
        // remain.
        Assert.Equal(new[] { "00v1", "06pizza", "03c0", "03c1" }, strategy.GetSortedPrioritizedEntries(10));
    }
}
