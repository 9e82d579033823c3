/*
 * Maps web pages to typed page objects used by the test steps. Pages keeps the Manager it is
 * given. Each page property builds a new HtmlPage subclass on every read, from a fixed URL and the
 * Find of the manager's active browser at that moment. Each element property calls Get with
 * find-expression strings, so the element is located when the property is read. The nested
 * ExpressionDefinitions classes repeat the same strings as HtmlFindExpression fields.
 */
using System;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Controls;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Controls.HtmlControls.HtmlAsserts;
using ArtOfTest.WebAii.TestTemplates;


namespace LoggingIssue
{
    public class Pages
    {
        /// <summary>
        /// ActiveBrowser is looked up on this manager at each page read, not at construction.
        /// </summary>
        Manager _manager;
        
        public Pages(Manager manager)
        {
            _manager = manager;
        }
        
        public GooglePage Google
        {
            get
            {
                // Nothing is cached, so every access creates a new page object bound to the
                // browser active at that moment.
                return new GooglePage("http://www.google.co.in/", _manager.ActiveBrowser.Find);
            }
        }
        
        public TelerikGoogleSearchPage TelerikGoogleSearch
        {
            get
            {
                return new TelerikGoogleSearchPage("http://www.google.co.in/#hl=en&sugexp=crnk_fspiked&gs_nf=1&cp=6&gs_id=m&xhr=t&q=telerik&pf=p&output=search&sclient=psy-ab&oq=teleri&gs_l=&pbx=1&bav=on.2,or.r_gc.r_pw.r_qf.,cf.osb&fp=56130e2349b12f59&biw=822&bih=608", _manager.ActiveBrowser.Find);
            }
        }
        
        public class GooglePage : HtmlPage
        {
            
            public GooglePage(string url, ArtOfTest.WebAii.Core.Find find) : 
                    base(url, find)
            {
            }
            
            public ExpressionDefinitions Expressions
            {
                get
                {
                    // Returns a new instance on each read, so its fields are never shared between
                    // callers.
                    return new ExpressionDefinitions();
                }
            }
            
            public HtmlInputText GbqfqText
            {
                get
                {
                    // The element must satisfy both the id and the tag-name conditions to match.
                    return Get<ArtOfTest.WebAii.Controls.HtmlControls.HtmlInputText>("id=gbqfq", "tagname=input");
                }
            }
            
            public class ExpressionDefinitions
            {
                
                /// <summary>
                /// Holds the same strings as the GbqfqText property above, so a change to one must
                /// be copied to the other.
                /// </summary>
                public HtmlFindExpression GbqfqText = new HtmlFindExpression(new string[] {
                            "id=gbqfq",
                            "tagname=input"});
            }
        }
        
        public class TelerikGoogleSearchPage : HtmlPage
        {
            
            public TelerikGoogleSearchPage(string url, ArtOfTest.WebAii.Core.Find find) : 
                    base(url, find)
            {
            }
            
            public ExpressionDefinitions Expressions
            {
                get
                {
                    return new ExpressionDefinitions();
                }
            }
            
            public HtmlSpan Span
            {
                get
                {
                    // These three strings also appear in ExpressionDefinitions.Span below, so keep
                    // both lists identical.
                    return Get<ArtOfTest.WebAii.Controls.HtmlControls.HtmlSpan>("id=gbqfb", "|", "tagIndex=span:0");
                }
            }
            
            public class ExpressionDefinitions
            {
                
                public HtmlFindExpression Span = new HtmlFindExpression(new string[] {
                            "id=gbqfb",
                            "|",
                            "tagIndex=span:0"});
            }
        }
    }
}
