/*
 * Runs the coded test classes against pages written into a fresh temporary sites folder, then
 * checks the lines in the log file and the browser's last URL. The constructor builds each test's
 * folder and pages before creating the Manager, which becomes Manager.Current, so the steps log to
 * this folder's test.log and browse its pages. Some tests overwrite a page before running steps to
 * make a step fail. Dispose deletes the folder.
 */
using System;
using System.IO;
using ArtOfTest.WebAii.Core;
using Xunit;

// Manager.Current is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LoggingIssue.Tests
{
    public class CodedStepTests : IDisposable
    {
        /// <summary>
        /// An input with a name submits as the query of the click. Entering "telerik demo" and
        /// clicking the span gives /search?q=telerik%20demo, because Uri.EscapeDataString writes
        /// the space as %20.
        /// </summary>
        const string SearchForm = "<form action=\"/search\"><input id=\"gbqfq\" name=\"q\"><button id=\"gbqfb\"><span>Go</span></button></form>";

        /// <summary>
        /// A new GUID per test instance keeps runs from reading each other's pages or log.
        /// </summary>
        readonly string _sites = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        readonly Manager _manager;

        public CodedStepTests()
        {
            Directory.CreateDirectory(_sites);
            WritePage("www.google.com", SearchForm);
            WritePage("accounts.google.com", SearchForm);
            // Created after the pages exist and last, so Manager.Current points at this folder for
            // the steps the test runs.
            _manager = new Manager(_sites, Path.Combine(_sites, "test.log"));
        }

        public void Dispose()
        {
            Directory.Delete(_sites, true);
        }

        void WritePage(string host, string body)
        {
            // The file name must be the URL's host plus .html, the name Browser.NavigateTo loads.
            File.WriteAllText(Path.Combine(_sites, host + ".html"), "<html><body>" + body + "</body></html>");
        }

        string LogText()
        {
            return File.ReadAllText(Path.Combine(_sites, "test.log"));
        }

        [Fact]
        public void CodedTestLogsEachStepAndSubmitsTheLastSearch()
        {
            new CodedTest().CodedTest_CodedStep();

            Assert.Equal(new[]
            {
                "Information: Navigate to : 'http://www.google.com/'",
                "Information: Enter text 'telerik demo' in 'GbqfqText'",
                "Information: Click 'Span'",
                "Information: Wait for 2 seconds",
                "Information: Navigate to : 'https://accounts.google.com/'",
                "Information: Wait for 2 seconds",
                "Information: Enter text 'english language' in 'GbqfqText'",
                "Information: Click 'Span'",
                "Information: Test completed successfully",
            }, File.ReadAllLines(Path.Combine(_sites, "test.log")));
            Assert.Equal("https://accounts.google.com/search?q=english%20language", _manager.ActiveBrowser.Url);
        }

        [Fact]
        public void CodedTestLogsAFailingStepAsAnErrorAndStillCompletes()
        {
            // The page no longer has the search input, so entering text is expected to log an
            // Error line. No form is submitted, and the URL stays at the page.
            WritePage("accounts.google.com", "<p>Sign in</p>");

            new CodedTest().CodedTest_CodedStep();

            string log = LogText();
            Assert.Contains("Information: Enter text 'english language' in 'GbqfqText'" + Environment.NewLine + "Error: System.NullReferenceException", log);
            // Log lines end with Environment.NewLine, so a trailing carriage return after
            // splitting on '\n' does not affect StartsWith.
            Assert.Single(log.Split('\n'), line => line.StartsWith("Information: Click 'Span'"));
            Assert.EndsWith("Information: Test completed successfully" + Environment.NewLine, log);
            Assert.Equal("https://accounts.google.com/", _manager.ActiveBrowser.Url);
        }

        [Fact]
        public void SearchMethodCompletesOnGoodPages()
        {
            new CallMethodFromClass().CallMethodFromClass_CodedStep();

            Assert.EndsWith("Information: SearchMethod completed successfully" + Environment.NewLine, LogText());
        }

        [Fact]
        public void SearchMethodFailureIsLoggedByTheStepWithoutCompletion()
        {
            WritePage("accounts.google.com", "<p>Sign in</p>");

            new CallMethodFromClass().CallMethodFromClass_CodedStep();

            string log = LogText();
            Assert.Contains("Error: System.NullReferenceException", log);
            Assert.DoesNotContain("SearchMethod completed successfully", log);
        }

        [Fact]
        public void CallCodedStepRunsWebTest1AndLogsAMissingStoredTest()
        {
            new CallCodedStep().CallCodedStep_CodedStep1();

            Assert.Equal(new[]
            {
                "Information: Navigate to : 'http://www.google.com/'",
                "Information: Enter text 'telerik demo' in 'GbqfqText'",
                "Information: Click 'Span'",
            }, File.ReadAllLines(Path.Combine(_sites, "test.log")));
            Assert.Equal("http://www.google.com/search?q=telerik%20demo", _manager.ActiveBrowser.Url);

            // Found the same way ExecuteTest finds stored tests: the folder of the assembly's
            // CodeBase.
            string stored = Path.Combine(Path.GetDirectoryName(new Uri(typeof(CallCodedStep).Assembly.CodeBase).LocalPath), "WebTest1.tstest");
            File.Move(stored, stored + ".moved");
            try
            {
                // Without the stored test file, this second run is expected to log a
                // FileNotFoundException as an Error.
                new CallCodedStep().CallCodedStep_CodedStep1();
            }
            finally
            {
                // The file is restored even if the step throws, so later tests still find it.
                File.Move(stored + ".moved", stored);
            }
            // The second run appends to the same log, so index 3 is its first line after the first
            // run's three.
            Assert.StartsWith("Error: System.IO.FileNotFoundException", File.ReadAllLines(Path.Combine(_sites, "test.log"))[3]);
        }

        [Fact]
        public void GbqfqTextNeedsTheIdOnAnInput()
        {
            // The div has the id but is not an input, and the input has another id, so nothing
            // matches.
            WritePage("www.google.com", "<div id=\"gbqfq\"></div><input id=\"other\">");
            _manager.ActiveBrowser.NavigateTo("http://www.google.com/");

            Assert.Null(new CallRecordedStep().Pages.Google.GbqfqText);
        }

        [Fact]
        public void PagesAndTheirExpressionsFindTheSameElements()
        {
            // The span before the form checks that Span finds the form's span ("Go"), not the
            // page's first span.
            WritePage("www.google.com", "<span>Before</span>" + SearchForm);
            _manager.ActiveBrowser.NavigateTo("http://www.google.com/");
            Pages pages = new CallRecordedStep().Pages;
            Find find = _manager.ActiveBrowser.Find;

            Assert.Equal("Go", pages.TelerikGoogleSearch.Span.Element.InnerText);
            // Both lookups walk the same loaded document, so they must return the very same node.
            Assert.Same(find.ByExpression(pages.TelerikGoogleSearch.Expressions.Span), pages.TelerikGoogleSearch.Span.Element);
            Assert.Equal("input", pages.Google.GbqfqText.Element.Name);
            Assert.Same(find.ByExpression(pages.Google.Expressions.GbqfqText), pages.Google.GbqfqText.Element);
        }
    }
}
