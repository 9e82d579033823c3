// Stand-in for the core of the ArtOfTest.WebAii web-test framework, which no registry serves: a
// browser that opens each URL from the page file for its host in a sites folder, and a log file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ArtOfTest.Common;
using ArtOfTest.WebAii.Controls.HtmlControls;
using HtmlAgilityPack;

namespace ArtOfTest.WebAii.Core
{
    /// <summary>
    /// Made by the runner over a sites folder and a log file path; the newest manager is Current.
    /// </summary>
    public class Manager
    {
        public Manager(string sitesFolder, string logPath)
        {
            ActiveBrowser = new Browser(sitesFolder);
            Log = new Log(logPath);
            Current = this;
        }

        public static Manager Current { get; private set; }

        public Browser ActiveBrowser { get; private set; }

        public Log Log { get; private set; }
    }

    public class Browser
    {
        readonly string _sitesFolder;

        internal Browser(string sitesFolder)
        {
            _sitesFolder = sitesFolder;
            Find = new Find(this);
            Actions = new Actions();
        }

        public string Url { get; private set; }

        public Find Find { get; private set; }

        public Actions Actions { get; private set; }

        internal HtmlDocument Document { get; private set; }

        /// <summary>
        /// Loads the page file named after the URL's host; a host with no page throws.
        /// </summary>
        public void NavigateTo(string url)
        {
            HtmlDocument document = new HtmlDocument();
            document.Load(Path.Combine(_sitesFolder, new Uri(url).Host + ".html"));
            Document = document;
            Url = url;
        }
    }

    public class Find
    {
        internal Find(Browser browser)
        {
            Browser = browser;
        }

        internal Browser Browser { get; private set; }

        /// <summary>
        /// The element of the current page that the expression finds, or null.
        /// </summary>
        public HtmlNode ByExpression(HtmlFindExpression expression)
        {
            HtmlNode element = Browser.Document == null ? null : Browser.Document.DocumentNode;
            foreach (List<string[]> part in expression.Parts)
            {
                HtmlNode scope = element;
                element = scope == null ? null : scope.Descendants().FirstOrDefault(e => part.All(c => Matches(scope, e, c[0], c[1])));
            }
            return element;
        }

        static bool Matches(HtmlNode scope, HtmlNode element, string key, string value)
        {
            switch (key.ToLowerInvariant())
            {
                case "id":
                    return element.Id == value;
                case "tagname":
                    return string.Equals(element.Name, value, StringComparison.OrdinalIgnoreCase);
                case "tagindex":
                    string[] tagAndIndex = value.Split(':');
                    string tag = tagAndIndex[0].ToLowerInvariant();
                    return element.Name == tag && scope.Descendants(tag).ToList().IndexOf(element) == int.Parse(tagAndIndex[1]);
                default:
                    throw new NotSupportedException("Unknown find clause: " + key);
            }
        }
    }

    /// <summary>
    /// Clauses such as "id=gbqfq"; a "|" entry starts a part that is looked for inside the element
    /// that the part before it found.
    /// </summary>
    public class HtmlFindExpression
    {
        public HtmlFindExpression(params string[] clauses)
        {
            Parts = new List<List<string[]>> { new List<string[]>() };
            foreach (string clause in clauses)
            {
                if (clause == "|")
                {
                    Parts.Add(new List<string[]>());
                }
                else
                {
                    Parts[Parts.Count - 1].Add(clause.Split(new[] { '=' }, 2));
                }
            }
        }

        internal List<List<string[]>> Parts { get; private set; }
    }

    public class Actions
    {
        public void SetText(HtmlInputText textBox, string text)
        {
            textBox.Element.SetAttributeValue("value", text);
        }
    }

    public class Log
    {
        readonly string _path;

        internal Log(string path)
        {
            _path = path;
        }

        public void WriteLine(string message)
        {
            WriteLine(LogType.Information, message);
        }

        public void WriteLine(LogType type, string message)
        {
            File.AppendAllText(_path, type + ": " + message + Environment.NewLine);
        }
    }
}

namespace ArtOfTest.Common
{
    public enum LogType
    {
        Information,
        Error
    }
}
