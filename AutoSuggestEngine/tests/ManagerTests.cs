/*
 * Drives DictionaryManager through its strategy, its per-source dictionaries and the files it
 * keeps in WILDdata beside the test assembly. Every result string starts with two digits set by
 * the source or by the kind of match, and the assertions check those digits along with the
 * lowercased text. Dictionaries are filled in three ways: by compiling text with
 * EngineTests.Compile and loading the bytes, by adding single entries, or through the files and
 * environment variable that LoadAdditionalDictionaries reads. Saved .hash files are read back with
 * a fresh HashEngine.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AutoSuggestEngine;
using Xunit;

/// <summary>
/// DictionaryManager is a process-wide singleton with a static strategy: every test here starts it
/// afresh, as a new process would, with no dictionary files beside the assembly.
/// </summary>
public class ManagerTests
{
    /// <summary>
    /// Start deletes it, and the checks after Close and ClearHashDictionary look in it. Saved files
    /// are named d, then the source number, then .hash.
    /// </summary>
    static readonly string DataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WILDdata");

    static DictionaryStrategyInterleave Start(params string[] verticals)
    {
        // Removing the folder first means any .hash file found later was written during the
        // current test.
        if (Directory.Exists(DataFolder))
            Directory.Delete(DataFolder, true);
        // Unloading goes through the manager while it still holds the previous strategy, before
        // that strategy is dropped. Each id from 0 to 6 is unloaded.
        for (byte id = 0; id < 7; id++)
            DictionaryManager.GetInstance().UnloadDictionary(id);
        // The static strategy is cleared so the GetInstance call below starts from the new
        // strategy alone.
        DictionaryManager.strategyInstance = null;
        DictionaryStrategyInterleave strategy = new DictionaryStrategyInterleave(verticals);
        DictionaryManager.GetInstance(strategy);
        return strategy;
    }

    static void Load(SourceName source, params string[] lines)
    {
        // The caps 2, 10, 10 allow up to ten matches per query, enough for every assertion here.
        string file = EngineTests.Compile(2, 10, 10, lines);
        // The compiled file is loaded as bytes, not by path, and the source number picks the
        // dictionary slot.
        DictionaryManager.GetInstance().LoadDictionary((byte)source, File.ReadAllBytes(file));
    }

    static string DataFile(SourceName source)
    {
        // Same pattern as the d4.wild and d5.wild files in the first test, but with .hash.
        return Path.Combine(DataFolder, "d" + (byte)source + ".hash");
    }

    [Fact]
    public void CallerGetsInterleavedSuggestionsFromHashAndWildDictionaries()
    {
        DictionaryStrategyInterleave strategy = Start("Pizza", "Hotels");
        strategy.History = new List<string> { "Pike Place Market" };
        // The history entry set just above is expected back later as 01pike place market.
        strategy.UpdateLocalHistory();
        // Start deleted WILDdata, and WriteAllText creates no folders, so this write needs the
        // calls above to have made the folder again. The digit in the file name picks the source,
        // as the 04 and 05 prefixes below show.
        File.WriteAllText(Path.Combine(DataFolder, "d4.wild"), "900\tpizza hut\n800\thome depot\n");
        File.WriteAllText(Path.Combine(DataFolder, "d5.wild"), "950\tpiano lessons\n");
        string contacts = Path.GetTempFileName();
        // The middle field is empty, and the expected piper perabo shows that it leaves no extra
        // space.
        File.WriteAllText(contacts, "Piper\t\tPerabo\n");
        Environment.SetEnvironmentVariable("POCKETOUTLOOK_CONTACTS", contacts);
        // Reads the two wild files and the contacts file named by the variable, so it runs after
        // all three are in place.
        strategy.LoadAdditionalDictionaries();
        DictionaryManager manager = DictionaryManager.GetInstance();
        manager.AddToDictionary("pizza delivery", (byte)SourceName.RecentWebSearch, 1);

        manager.GetMatchesWithStrategy("pi");
        // Sources come in priority order, not by score: piano lessons scores 950 against 900 for
        // pizza hut, yet it misses the first five. The Hotels vertical does not match pi.
        Assert.Equal(new[] { "00pizza", "01pike place market", "06pizza delivery", "03piper perabo", "04pizza hut" },
                     strategy.GetSortedPrioritizedEntries(5));
        // Asking for seven reaches the later source.
        Assert.Contains("05piano lessons", strategy.GetSortedPrioritizedEntries(7));
    }

    [Fact]
    public void GetMatchesWithStrategyAsksEveryDictionaryOfTheStrategy()
    {
        DictionaryStrategyInterleave strategy = Start();
        // Only pizza delivery is added, yet the expected result also holds 15pizza.
        DictionaryManager.GetInstance().AddToDictionary("pizza delivery", (byte)SourceName.RecentWebSearch, 1);
        DictionaryManager.GetInstance().GetMatchesWithStrategy("piz");
        Assert.Equal(new[] { "06pizza delivery", "15pizza" }, strategy.GetSortedPrioritizedEntries(5));
    }

    [Fact]
    public void BackoffExtendsOnlyTheLastTypedWord()
    {
        Start();
        Load(SourceName.BusinessCategory, "100\tat home now", "90\tsee the dog", "80\tthe plaza", "70\tpizza place");
        DictionaryManager manager = DictionaryManager.GetInstance();

        // After the query come dictionary 2, up to 3 matches, then four flags. The first flag
        // turns backoff on, as the empty result below shows when it is false. The double space in
        // go  hom comes back as one, and hom becomes home, which only at home now supplies.
        Assert.Equal(new[] { "12go home" }, manager.GetMatches("go  hom", 2, 3, true, false, true, true));
        // The trailing space makes the typed the the word to extend, and see the dog supplies dog.
        List<string> dog = manager.GetMatches("the cat the ", 2, 3, true, false, true, true);
        Assert.Contains("12the cat the dog", dog);
        Assert.DoesNotContain("12the dogcat the dog", dog);
        // The same words with backoff off make a plain prefix lookup for go hom, which nothing in
        // dictionary 2 matches.
        Assert.Empty(manager.GetMatches("go hom", 2, 3, false, false, true, true));
        // "a" is also a letter of the later words; only the word itself is backed off.
        Assert.Equal(new[] { "12a pizza place" }, manager.GetMatches("a pizza pl", 2, 1, true, false, true, true));
    }

    [Fact]
    public void AddToDictionaryRefusesWildDictionaries()
    {
        Start();
        // An empty byte array is accepted for PopularBusiness, and that is enough to make the add
        // below throw.
        DictionaryManager.GetInstance().LoadDictionary((byte)SourceName.PopularBusiness, new byte[0]);
        Assert.Throws<Exception>(() => DictionaryManager.GetInstance().AddToDictionary("pizza", (byte)SourceName.PopularBusiness, 0));
    }

    static List<AutoMatch> Saved(SourceName source)
    {
        // A fresh engine reads the saved file apart from the manager's in-memory copy, and gives
        // up to five pi prefix matches.
        HashEngine engine = new HashEngine();
        engine.Initialize(DataFile(source));
        return engine.GetMatches("pi" + (char)26, 5);
    }

    [Fact]
    public void ClearHashDictionarySavesBeforeAfterOrNotAtAll()
    {
        Start();
        DictionaryManager manager = DictionaryManager.GetInstance();
        Load(SourceName.RecentLocalSearch, "10\tpizza");
        // SaveBeforeClear writes the file while pizza is still in it, then empties the live
        // dictionary.
        manager.ClearHashDictionary((byte)SourceName.RecentLocalSearch, DictionaryManager.ClearMode.SaveBeforeClear);
        Assert.Single(Saved(SourceName.RecentLocalSearch));
        Assert.Empty(manager.GetMatches("pi", (byte)SourceName.RecentLocalSearch, 2, false, false, true, true));

        Load(SourceName.RecentLocalSearch, "10\tpizza");
        // SaveAfterClear empties first and then writes, so the file holds no entries.
        manager.ClearHashDictionary((byte)SourceName.RecentLocalSearch, DictionaryManager.ClearMode.SaveAfterClear);
        Assert.Empty(Saved(SourceName.RecentLocalSearch));

        Load(SourceName.RecentLocalSearch, "10\tpizza");
        // With the file deleted first, the check below shows that DontSave writes nothing.
        File.Delete(DataFile(SourceName.RecentLocalSearch));
        manager.ClearHashDictionary((byte)SourceName.RecentLocalSearch, DictionaryManager.ClearMode.DontSave);
        Assert.False(File.Exists(DataFile(SourceName.RecentLocalSearch)));
        Assert.Empty(manager.GetMatches("pi", (byte)SourceName.RecentLocalSearch, 2, false, false, true, true));
    }

    [Fact]
    public void CloseSavesOnlyThePersistableDictionaries()
    {
        Start();
        Load(SourceName.RecentLocalSearch, "10\tpizza");
        Load(SourceName.BusinessCategory, "10\tpizzeria");
        File.Delete(DataFile(SourceName.BusinessCategory));
        // After Close, the RecentLocalSearch file holds pizza, the RecentWebSearch file gives no
        // matches since nothing was added there, and no BusinessCategory file is written.
        DictionaryManager.GetInstance().Close();
        Assert.Equal("pizza", Saved(SourceName.RecentLocalSearch)[0].Text);
        Assert.Empty(Saved(SourceName.RecentWebSearch));
        Assert.False(File.Exists(DataFile(SourceName.BusinessCategory)));
    }

    [Fact]
    public void ContactsReachTheContactsDictionaryAndEmptyNamesDoNot()
    {
        DictionaryStrategyInterleave strategy = Start();
        string contacts = Path.GetTempFileName();
        // One full name and one line whose three fields are all empty.
        File.WriteAllText(contacts, "Phil\tM.\tCollins\n\t\t\n");
        Environment.SetEnvironmentVariable("POCKETOUTLOOK_CONTACTS", contacts);
        strategy.LoadAdditionalDictionaries();
        DictionaryManager manager = DictionaryManager.GetInstance();

        // Coll is found inside the last name, so this lookup is not limited to prefixes.
        Assert.Equal(new[] { "03phil m. collins" }, manager.GetMatches("coll", (byte)SourceName.Contacts, 2, false, true, true, true));
        // A bare 03 would be an entry with no text. The line of empty fields must add none.
        Assert.DoesNotContain("03", manager.GetMatches("", (byte)SourceName.Contacts, 3, false, true, true, true));
    }
}
