/*
 * Exercises the two match engines directly: HashEngine on files compiled from score TAB text
 * lines, and WildEngine on such text loaded as it is. Queries mark their open ends with the Wild
 * character, so one trailing Wild asks for a prefix and one on each side asks for an infix. The
 * assembly attribute turns off parallel test runs, so these tests and those sharing the manager
 * singleton, temporary files and environment variables never interleave.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AutoSuggestEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class EngineTests
{
    /// <summary>
    /// Built from a number so the queries below can append it. HashEngine refuses a query that does
    /// not end with it.
    /// </summary>
    const char Wild = (char)26;

    /// <summary>Compiles a "score TAB text" list with HashEngine.Encode and gives the compiled file.</summary>
    internal static string Compile(int maxKeyLength, int maxExtractions, int maxHistory, params string[] lines)
    {
        // GetTempFileName creates an empty .tmp file. The compiled output is expected beside it,
        // with the same name and a .hash extension, which the return value builds.
        string file = Path.GetTempFileName();
        File.WriteAllLines(file, lines);
        // The three caps go straight to Encode. A later query asking for more matches than
        // maxExtractions is refused.
        new HashEngine().Encode(file, null, maxKeyLength, maxExtractions, maxHistory);
        return Path.ChangeExtension(file, ".hash");
    }

    static List<string> Texts(List<AutoMatch> matches)
    {
        return matches.Select(m => m.Text).ToList();
    }

    [Fact]
    public void HashEngineCompilesSavesLoadsAndAnswersPrefixAndInfix()
    {
        string[] lines = { "100\tgood night all", "90\tgood morning", "80\tnight owl", "70\tgoodbye" };
        string file = Compile(2, 3, 5, lines);
        // The text file (a temporary ".tmp") stays as it was beside the compiled ".hash".
        Assert.Equal(lines, File.ReadAllLines(Path.ChangeExtension(file, ".tmp")));
        HashEngine engine = new HashEngine();
        Assert.True(engine.Initialize(file));

        // The prefix go matches three lines, returned in score order 100, 90, 70. Night owl does
        // not start with go.
        Assert.Equal(new[] { "good night all", "good morning", "goodbye" }, Texts(engine.GetMatches("go" + Wild, 3)));
        Assert.Equal(new[] { "good morning" }, Texts(engine.GetMatches("good m" + Wild, 3)));
        // With Wild on both sides, night is found inside good night all as well as at the start of
        // night owl.
        Assert.Equal(new[] { "good night all", "night owl" }, Texts(engine.GetMatches(Wild + "night" + Wild, 3)));
        // An unknown prefix gives an empty list, not an exception.
        Assert.Empty(engine.GetMatches("x" + Wild, 3));
    }

    [Fact]
    public void HashEngineRejectsBadQueriesAndCorruptStreams()
    {
        HashEngine engine = new HashEngine();
        engine.Initialize(Compile(2, 3, 5, "100\tgood night"));
        // A query with no trailing Wild is refused outright.
        Assert.Equal("Incorrect query format", Assert.Throws<Exception>(() => engine.GetMatches("go", 3)).Message);
        // Four exceeds the cap of 3 given to Compile, so even a well-formed query throws.
        Assert.Equal("Too many matches requested", Assert.Throws<Exception>(() => engine.GetMatches("go" + Wild, 4)).Message);

        MemoryStream corrupt = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(corrupt);
        // Only three integers with nothing after them, too little for Initialize to read a
        // dictionary from.
        writer.Write(2); writer.Write(10); writer.Write(5);
        Assert.Equal("Corrupt stream", Assert.Throws<Exception>(() => new HashEngine().Initialize(corrupt.ToArray())).Message);
    }

    [Fact]
    public void InsertElementPutsTheUserEntryFirstAndKeepsTheCaps()
    {
        string file = Compile(2, 3, 5, "100\tgood night", "90\tgood morning", "80\tgoodbye", "70\tgo away", "60\tgo on");
        HashEngine engine = new HashEngine();
        engine.Initialize(file);
        // The surrounding spaces are trimmed, as the expected go home shows.
        engine.InsertElement(" go home ", 1);
        // Good morning already exists with score 90. Inserting it again lifts it above every
        // compiled entry.
        engine.InsertElement("good morning", 2);

        // Both inserted entries now lead, good morning first, ahead of good night, the highest
        // compiled score.
        Assert.Equal(new[] { "good morning", "go home", "good night" }, Texts(engine.GetMatches("g" + Wild, 3)));
        // An inserted entry is found by infix as well as by its prefix.
        Assert.Equal(new[] { "go home" }, Texts(engine.GetMatches(Wild + "hom" + Wild, 3)));
        // Saving over the compiled file lets the reload below check which entries survived.
        engine.Save(file);
        HashEngine reloaded = new HashEngine();
        // A list longer than its cap would load as a corrupt stream; "go on" fell off the full "go" list.
        Assert.True(reloaded.Initialize(file));
        // Go on had the lowest score of the go lines, 60, so the reloaded dictionary has no match
        // for it.
        Assert.Empty(reloaded.GetMatches("go o" + Wild, 3));
    }

    [Fact]
    public void WildEngineMatchesWildCardsWithinScoreBoundsUpToTheLimit()
    {
        string file = Path.GetTempFileName();
        // Unsorted score TAB text lines. WildEngine.Initialize reads this text file itself, with
        // no compile step.
        File.WriteAllText(file, "800\tpie shop\n900\tpizza hut\n700\tpasta place\n850\tpizza express\n");
        WildEngine engine = new WildEngine();
        Assert.True(engine.Initialize(file));

        // p, Wild, a, Wild keeps the three texts that have an a after the p, highest score first.
        // Pie shop has no a.
        Assert.Equal(new[] { "pizza hut", "pizza express", "pasta place" }, Texts(engine.GetMatches("p" + Wild + "a" + Wild, 10)));
        // The count argument cuts the result to the two best scores, 900 and 850.
        Assert.Equal(new[] { "pizza hut", "pizza express" }, Texts(engine.GetMatches("p" + Wild, 2)));
        // Bounds 750 and 860 keep the scores 850 and 800 and drop 900 and 700.
        Assert.Equal(new[] { "pizza express", "pie shop" }, Texts(engine.GetMatches("p" + Wild, 10, 750, 860)));
        // An upper bound of -1 leaves the top open, so 900 passes along with 850.
        Assert.Equal(new[] { 900, 850 }, engine.GetMatches(Wild + "za" + Wild, 10, 800, -1).Select(m => m.Score));
        // Unlike HashEngine, WildEngine answers a query without Wild with an empty list instead of
        // throwing.
        Assert.Empty(engine.GetMatches("pizza", 10));
        engine.UnInitialize();
    }
}
