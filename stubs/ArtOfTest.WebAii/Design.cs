// Stand-in for the ArtOfTest.WebAii framework's test base class, which no registry serves: the
// members that coded steps call, working through Manager.Current, and the runner of stored tests.
using System;
using System.IO;
using System.Xml.Linq;
using ArtOfTest.WebAii.Controls;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Design.Execution;
using ArtOfTest.WebAii.TestTemplates;

namespace ArtOfTest.WebAii.Design
{
    public abstract class BaseWebAiiTest
    {
        public Browser ActiveBrowser
        {
            get { return Manager.Current.ActiveBrowser; }
        }

        public Actions Actions
        {
            get { return Manager.Current.ActiveBrowser.Actions; }
        }

        public Log Log
        {
            get { return Manager.Current.Log; }
        }

        /// <summary>
        /// Runs the stored test at path, relative to the folder of the test's assembly.
        /// </summary>
        public void ExecuteTest(string path)
        {
            // CodeBase, not Location: a shadow-copying runner loads the assembly from elsewhere.
            string folder = Path.GetDirectoryName(new Uri(GetType().Assembly.CodeBase).LocalPath);
            StoredTest.Run(Path.Combine(folder, path), Manager.Current);
        }
    }

    /// <summary>
    /// Marks a method that the runner calls as one step of the test.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class CodedStepAttribute : Attribute
    {
        public CodedStepAttribute(string description)
        {
        }
    }
}

namespace ArtOfTest.WebAii.Design.Execution
{
    /// <summary>
    /// A stored test (.tstest) is XML: a Test holding Step elements, each with a Description, an
    /// Action (NavigateTo, SetText or Click) and its arguments Url, Find (the clauses,
    /// comma-separated) and Text.
    /// </summary>
    internal static class StoredTest
    {
        internal static void Run(string path, Manager manager)
        {
            foreach (XElement step in XDocument.Load(path).Root.Elements("Step"))
            {
                manager.Log.WriteLine((string)step.Attribute("Description"));
                Browser browser = manager.ActiveBrowser;
                HtmlPage page = new HtmlPage(browser.Url, browser.Find);
                string[] find = ((string)step.Attribute("Find") ?? "").Split(',');
                switch ((string)step.Attribute("Action"))
                {
                    case "NavigateTo":
                        browser.NavigateTo((string)step.Attribute("Url"));
                        break;
                    case "SetText":
                        browser.Actions.SetText(page.Get<HtmlInputText>(find), (string)step.Attribute("Text"));
                        break;
                    case "Click":
                        page.Get<HtmlControl>(find).Click(false);
                        break;
                    default:
                        throw new NotSupportedException("Unknown action: " + (string)step.Attribute("Action"));
                }
            }
        }
    }
}
