// Tests of the console window (S4SCLIWindow), the window services of the command-line mode:
// its confirm reads the answer from the console, its alerts and infos print there.
using SolneNia.Shared;
using Xunit;

namespace SolneNia.Tests.UI
{
    /// <summary>
    /// xUnit does not run tests of one collection in parallel. That matters because every test here
    /// swaps the process-wide Console.In and Console.Out.
    /// </summary>
    [Collection("Console")]
    public class ConsoleWindowTests
    {
        /// <summary>
        /// Feeds the input to Console.In, captures Console.Out, runs the call and returns its
        /// result with the captured text. The finally block restores both streams even when the
        /// call throws.
        /// </summary>
        static (T result, string output) WithConsole<T>(string input, Func<T> run)
        {
            var (oldIn, oldOut) = (Console.In, Console.Out);
            var output = new StringWriter();
            try
            {
                Console.SetIn(new StringReader(input));
                Console.SetOut(output);
                return (run(), output.ToString());
            }
            finally
            {
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }
        }

        [Fact]
        public void ConfirmIsYesOnlyForAnAnswerStartingWithY()
        {
            var window = S4SCLIWindow.Instance;
            var (yes, output) = WithConsole("Yes\n", () => window.Confirm("Delete?", "Package"));
            Assert.True(yes);
            // Confirm prints the caption and a colon, then the message on its own line, then
            // "(Y/N):" with no newline after it.
            Assert.Equal($"Package:{Environment.NewLine}Delete?{Environment.NewLine}(Y/N):", output);
            Assert.True(WithConsole("y\n", () => window.Confirm("Delete?")).result);
            Assert.False(WithConsole("no\n", () => window.Confirm("Delete?")).result);
            // An empty line is not an answer starting with Y, so it counts as no.
            Assert.False(WithConsole("\n", () => window.Confirm("Delete?")).result);
        }

        [Fact]
        public void ConfirmIsNoWhenNoInputIsLeft()
        {
            // With empty input the reader is already at its end, and Confirm returns false.
            Assert.False(WithConsole("", () => S4SCLIWindow.Instance.Confirm("Delete?")).result);
        }

        [Fact]
        public void AlertAndInfoPrintTheMessageUnderItsCaption()
        {
            var window = S4SCLIWindow.Instance;
            var (accepted, output) = WithConsole("", () => window.Alert("Saved", "Package"));
            Assert.True(accepted);
            // Alert prints caption, colon and message on one line and returns true.
            Assert.Equal($"Package:Saved{Environment.NewLine}", output);
            var (_, info) = WithConsole("", () => { window.ShowInfo(null, "Hash"); return 0; });
            // With a null message, ShowInfo prints the caption in brackets followed by an empty
            // line.
            Assert.Equal($"[Hash]{Environment.NewLine}{Environment.NewLine}", info);
        }
    }
}
