/*
 * Checks the URL encoder and a GenericAsyncResult created already complete.
 */
namespace Talrotro.FunctionBuilder.Common.Tests
{
    using Talrotro.FunctionBuilder.Common.Async;
    using Talrotro.FunctionBuilder.Common.Url;
    using Xunit;

    public class UrlAndAsyncTests
    {
        [Fact]
        public void UrlEncode_SwapsSpacesAndSlashes()
        {
            // A space becomes "%20" and a slash becomes "|", while an existing "%2F" is left as
            // typed.
            Assert.Equal("a%20b|c%2F", TalrotroBlinksUrlEncoder.UrlEncode("a b/c%2F"));
        }

        [Fact]
        public void CreateImmediateResult_IsCompletedAndSignalled()
        {
            // CreateImmediateResult returns a result completed synchronously with its wait handle
            // already set, so WaitOne(0) succeeds at once.
            var result = GenericAsyncResult<int>.CreateImmediateResult("state", 42, "px");

            Assert.True(result.IsCompleted && result.CompletedSynchronously);
            Assert.True(result.AsyncWaitHandle.WaitOne(0));
            Assert.Equal("state", result.AsyncState);
            Assert.Equal(42, result.Result);
            Assert.Equal("px", result.SearchText);
            Assert.False(result.IsDefaultResults);
        }
    }
}
