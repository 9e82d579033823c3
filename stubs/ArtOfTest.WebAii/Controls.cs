// Stand-in for the ArtOfTest.WebAii framework's page wrappers and controls, which no registry
// serves: each control wraps an element of the browser's current page.
using System;
using System.Linq;
using ArtOfTest.WebAii.Controls;
using ArtOfTest.WebAii.Core;
using HtmlAgilityPack;

namespace ArtOfTest.WebAii.Controls
{
    public class HtmlControl
    {
        public HtmlNode Element { get; internal set; }

        internal Browser Browser { get; set; }

        /// <summary>
        /// A click inside a form submits it: the browser opens the form's action, relative to the
        /// current URL, with the form's inputs as the query. The flag has no effect here.
        /// </summary>
        public void Click(bool option)
        {
            HtmlNode form = Element.AncestorsAndSelf("form").FirstOrDefault();
            if (form == null)
            {
                return;
            }
            string query = string.Join("&", form.Descendants("input")
                .Where(i => i.Attributes.Contains("name"))
                .Select(i => Uri.EscapeDataString(i.GetAttributeValue("name", "")) + "=" + Uri.EscapeDataString(i.GetAttributeValue("value", ""))));
            Browser.NavigateTo(new Uri(new Uri(Browser.Url), form.GetAttributeValue("action", "") + "?" + query).AbsoluteUri);
        }
    }
}

namespace ArtOfTest.WebAii.Controls.HtmlControls
{
    public class HtmlInputText : HtmlControl
    {
    }

    public class HtmlSpan : HtmlControl
    {
    }
}

namespace ArtOfTest.WebAii.TestTemplates
{
    public class HtmlPage
    {
        readonly Find _find;

        public HtmlPage(string url, Find find)
        {
            _find = find;
        }

        /// <summary>
        /// The control of type T over the element that the clauses find, or null.
        /// </summary>
        public T Get<T>(params string[] clauses) where T : HtmlControl, new()
        {
            HtmlNode element = _find.ByExpression(new HtmlFindExpression(clauses));
            return element == null ? null : new T { Element = element, Browser = _find.Browser };
        }
    }
}
