using Game.Brivotra;
using Xunit;

// The engine stand-in, the facade and the Lua state are process-wide, as in the game: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    public class KeyWordTests
    {
        [Fact]
        public void ReplaceMasksTheLongestBannedWordAtEachPosition()
        {
            KeyWordTools tools = KeyWordTools.Instance;
            tools.Insert("ab");
            tools.Insert("abc");
            Assert.Equal("x*** d**", tools.Replace("xabc dab"));
            Assert.True(tools.Query("abz"));
            Assert.False(tools.Query("a"));
            Assert.Equal(3, tools.QueryLength("abcd"));
        }
    }
}
