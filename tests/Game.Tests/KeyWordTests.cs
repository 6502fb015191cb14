using Game.Brivotra;
using Xunit;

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
