/*
 * JPReturn converts to and from bool. Null and a result built from a message alone read as false,
 * and one converted from true reads as true with an empty error message.
 */
using RalbeRex.Result;
using Xunit;

namespace RalbeRex.Tests.Result
{
    public class JPReturnTests
    {
        [Fact]
        public void ResultReadsAsBool_NullAndMessageOnlyResultsFail()
        {
            JPReturn missing = null;
            JPReturn converted = true;
            Assert.False(missing);
            Assert.False(new JPReturn("disk full"));
            Assert.True(converted);
            Assert.Equal(string.Empty, converted.ErrorMsg);
        }
    }
}
