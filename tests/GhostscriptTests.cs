/*
 * Checks how GhostscriptFunction.GetResult sorts return codes into success, error and quit flags.
 * Also checks what StringHelper.ReadNumericValues returns for a short range text.
 */
using Ghostscript.NET;
using Ghostscript.NET.Helpers;
using Xunit;

namespace Ghostscript.Tests
{
    public class GhostscriptTests
    {
        /// <summary>
        /// For example, 0 and -101 count as success, and -101 also sets ShouldQuit. The codes -100
        /// and -107 are errors, and -1 is neither success nor error. In every case ErrorMessage is
        /// the code as text.
        /// </summary>
        [Theory]
        [InlineData(0, true, false, false)]
        [InlineData(-1, false, false, false)]
        [InlineData(-100, false, true, false)]
        [InlineData(-101, true, false, true)]
        [InlineData(-107, false, true, false)]
        public void GetResult_ClassifiesEachRangeOfReturnCodes(int code, bool isSuccess, bool isError, bool shouldQuit)
        {
            GhostscriptResult result = GhostscriptFunction.GetResult(code);

            Assert.Equal(code, result.ReturnCode);
            Assert.Equal(isSuccess, result.IsSuccess);
            Assert.Equal(isError, result.IsError);
            Assert.Equal(shouldQuit, result.ShouldQuit);
            Assert.Equal(code.ToString(), result.ErrorMessage);
        }

        [Fact]
        public void ReadNumericValues_KeepsTheNumberThatEndsTheText()
        {
            // The last number, "10", ends the text and must still be returned as the second value.
            Assert.Equal(new[] { "1", "10" }, StringHelper.ReadNumericValues("1 through 10", 0, 2));
        }
    }
}
