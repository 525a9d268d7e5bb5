/*
 * Checks the Tools text helpers and the Lyric parser against literal inputs and expected results.
 */
using System.IO;
using System.Linq;
using System.Text;
using ToolBox;
using Xunit;

public class ToolBoxTests
{
    [Fact]
    public void GetMiddleTextTakesTheFirstLeftAndTheNextRightOrGivesEmpty()
    {
        // The "]" before the first "[" is skipped, and the first "]" after it ends the piece,
        // giving "c". A missing marker on either side gives "".
        Assert.Equal("c", Tools.GetMiddleText("b]a[c]d]", "[", "]"));
        Assert.Equal("", Tools.GetMiddleText("abc]", "[", "]"));
        Assert.Equal("", Tools.GetMiddleText("a[bc", "[", "]"));
    }

    [Fact]
    public void GetMiddleTextMultipleCutsEveryPieceInOrder()
    {
        // Each piece ends at the next right marker. The third item has no "}," after it, so only
        // two pieces come back.
        Assert.Equal(new[] { "id\":\"1\"", "id\":\"2\"" }, Tools.GetMiddleTextMultiple("[{\"id\":\"1\"},{\"id\":\"2\"},{\"id\":\"3\"}]", "{\"", "},"));
        Assert.Equal(new[] { "RTIST':'x','", "RTIST':'y','" }, Tools.GetMiddleTextMultiple("{'AARTIST':'x','tpay':'0'},{'AARTIST':'y','tpay':'1'}", "{'AA", "tpay"));
        Assert.Empty(Tools.GetMiddleTextMultiple("no items", "{\"", "},"));
    }

    [Fact]
    public void TriParseFallsBackWhenTheTextIsNoInt()
    {
        Assert.Equal(-12, Tools.TriParse("-12", 0));
        Assert.Equal(-1, Tools.TriParse("", -1));
        // "1,2" is not an int, so the fallback is returned.
        Assert.Equal(-1, Tools.TriParse("1,2", -1));
    }

    [Fact]
    public void LyricOrdersEveryTimeTagAndSavesItsText()
    {
        string text = "[ti:t]\n[00:04.50]second\n[00:01.00][01:02.25]first and last\n";
        Lyric lyric = new Lyric(text);
        // A line with two tags gives two words, at 1.0 and 62.25. All words are sorted by time,
        // and Save writes the text back unchanged, [ti:t] line included.
        Assert.Equal(new[] { 1.0, 4.5, 62.25 }, lyric.Words.Select(w => w.Time));
        Assert.Equal(new[] { "first and last", "second", "first and last" }, lyric.Words.Select(w => w.ToString()));
        string path = Path.GetTempFileName();
        lyric.Save(path, Encoding.UTF8);
        Assert.Equal(text, File.ReadAllText(path));
    }
}
