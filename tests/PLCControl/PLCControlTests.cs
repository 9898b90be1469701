/*
 * ParsePLCString cuts ABCDE into three four-character words, padding the short tail and the
 * missing word with zeros.
 */
using RalbeRex.PLCControl;
using Xunit;

namespace RalbeRex.Tests.PLCControl
{
    public class PLCControlTests
    {
        [Fact]
        public void ReplyIsCutIntoWords_ShortReplyPaddedWithZeros()
        {
            Assert.Equal(new[] { "ABCD", "E000", "0000" }, RalbeRex.PLCControl.PLCControl.ParsePLCString("ABCDE", 3, 4));
        }
    }
}
