using RalbeRex.PLCControl;
using Xunit;

namespace RalbeRex.Tests.PLCControl
{
    public class PLCControlTests
    {
        [Fact]
        public void ReplyIsCutIntoWords_ShortReplyPaddedWithZeros_LongReplyTruncated()
        {
            Assert.Equal(new[] { "ABCD", "E000", "0000" }, RalbeRex.PLCControl.PLCControl.ParsePLCString("ABCDE", 3, 4));
            Assert.Equal(new[] { "12", "34" }, RalbeRex.PLCControl.PLCControl.ParsePLCString("123456", 2, 2));
        }
    }
}
