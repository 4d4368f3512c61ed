// Plays the caller of the suggestion library: prints the interleaved suggestions for one query.
using System;
using System.Collections.Generic;
using AutoSuggestEngine;

class Program
{
    static void Main(string[] args)
    {
        // The vertical names go to the strategy itself, and a vertical that matches the query
        // comes back first, with the prefix 00.
        DictionaryStrategyInterleave strategy = new DictionaryStrategyInterleave(new string[] { "Pizza", "Pharmacies", "Hotels" });
        strategy.History = new List<string> { "Pike Place Market", "Hotel Monaco" };
        DictionaryManager manager = DictionaryManager.GetInstance(strategy);
        strategy.LoadAdditionalDictionaries();
        manager.AddToDictionary("pizza delivery near me", (byte)SourceName.RecentWebSearch, 1);

        // Nothing is returned here. The matches gather in the strategy and are read back sorted,
        // five at most. With no argument the query is pi.
        manager.GetMatchesWithStrategy(args.Length > 0 ? args[0] : "pi");
        foreach (string suggestion in strategy.GetSortedPrioritizedEntries(5))
            Console.WriteLine(suggestion);
        manager.Dispose();
    }
}
