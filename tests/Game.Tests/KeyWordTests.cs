using Game.Brivotra;
using Xunit;

// One test at a time: each runs in a world of its own (World.cs), but they share ports and the console.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    public class KeyWordTests
    {
        [Fact]
        public void ReplaceMasksTheLongestBannedWordAtEachPosition()
        {
            if (World.Isolated(GetType())) return;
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
