/*
 * Checks that Tools.ParseArguments fills the shared Tools.Args dictionary from a command line
 * mixing options, a single-dash flag and a positional argument.
 */
using cydavia.OpenPortal;
using Xunit;

namespace cydavia.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void ParseArgumentsReadsOptionsFlagsAndPositionalArguments()
        {
            Tools.ParseArguments(new[] { "--uri", "http://127.0.0.1:8080/", "-login", "x", "file.txt", "--sid" });
            Assert.Equal("http://127.0.0.1:8080/", Tools.Args["uri"]);
            Assert.True(Tools.Args.ContainsKey("login"));
            Assert.Equal("", Tools.Args["login"]);
            Assert.False(Tools.Args.ContainsKey("x"));
            // A positional argument is keyed by its array index: file.txt is element 4.
            Assert.Equal("file.txt", Tools.Args["4"]);
            Assert.False(Tools.Args.ContainsKey("sid"));
        }
    }
}
