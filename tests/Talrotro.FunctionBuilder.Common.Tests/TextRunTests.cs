/*
 * Checks that GetRunsForText turns "\r\n" into a TextRun.NewLine run between the text runs, and
 * that empty text gives no runs.
 */
namespace Talrotro.FunctionBuilder.Common.Tests
{
    using Talrotro.FunctionBuilder.Common.Text;
    using Xunit;

    public class TextRunTests
    {
        [Fact]
        public void GetRunsForText_SplitsLinesWithNewLineRuns()
        {
            var expected = new[] { new TextRun { Text = "Price" }, TextRun.NewLine, new TextRun { Text = "Volume" } };

            Assert.True(TextRun.Equals(TextRun.GetRunsForText("Price\r\nVolume"), expected));
            Assert.Empty(TextRun.GetRunsForText(string.Empty));
        }
    }
}
