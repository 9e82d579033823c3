/*
 * Holds only the lazily created Pages accessor and defines no steps. The first read builds a Pages
 * object over Manager.Current. Later reads return that same object.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Controls;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Controls.HtmlControls.HtmlAsserts;
using ArtOfTest.WebAii.Design;
using ArtOfTest.WebAii.Design.Execution;
using ArtOfTest.WebAii.DragAndDrop;
using ArtOfTest.WebAii.Win32;
using ArtOfTest.WebAii.Win32.Dialogs;
using ArtOfTest.Common;

namespace LoggingIssue
{
    public class CallRecordedStep : BaseWebAiiTest
    {
    #region Page Reference accessor
    Pages _pages;
    public Pages Pages
    {
        get
        {
            if (_pages == null)
            {
                // Manager.Current is read once, at first access, so the cached Pages keeps that
                // manager.
                _pages = new Pages(Manager.Current);
            }
            return _pages;
        }
    }
    #endregion
    }
}
