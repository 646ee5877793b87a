/*
 * Checks that OSLanguage.LanguageTable maps int language IDs to culture names and yields null
 * rather than throwing for absent keys.
 */
using ErrorReporter;
using Xunit;

namespace Tests
{
    public class OSLanguageTests
    {
        [Theory]
        [InlineData(1033, "en-US")]
        [InlineData(2057, "en-GB")]
        [InlineData(1070, "hsb")]
        public void LanguageIdGivesItsCultureName(int id, string name)
        {
            Assert.Equal(name, OSLanguage.LanguageTable[id]);
        }

        [Fact]
        public void OnlyAnInt32KeyInTheTableMatches()
        {
            Assert.Null(OSLanguage.LanguageTable[1064]);
            // Boxed as a long or written as a string, 1033 is a different key and misses.
            Assert.Null(OSLanguage.LanguageTable[1033L]);
            Assert.Null(OSLanguage.LanguageTable["1033"]);
        }
    }
}
