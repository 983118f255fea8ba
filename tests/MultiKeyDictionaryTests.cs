/*
 * Checks that reading the indexer with an unknown outer key adds an empty inner dictionary, while
 * ContainsKey adds nothing.
 */
using System.Collections.Generic;
using Xunit;

public class MultiKeyDictionaryTests
{
    [Fact]
    public void IndexerAddsAnEmptyInnerDictionaryWhileContainsKeyAddsNothing()
    {
        var d = new MultiKeyDictionary<string, int, string>();
        Assert.False(d.ContainsKey("a", 1));
        Assert.Empty(d);

        d["a"][1] = "one";
        Assert.True(d.ContainsKey("a", 1));
        Assert.False(d.ContainsKey("a", 2));
        Assert.Empty(d["b"]);
        Assert.Equal(2, d.Count);
        // Through the base Dictionary type, the plain indexer throws instead of adding the key.
        Assert.Throws<KeyNotFoundException>(() => ((Dictionary<string, Dictionary<int, string>>)d)["c"]);
    }
}
