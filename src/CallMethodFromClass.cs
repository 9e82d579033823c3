/*
 * Runs browser steps kept in a plain class. The coded step creates a Search object and calls
 * SearchMethod. SearchMethod rethrows anything that fails, so its exceptions reach this catch and
 * are logged as errors rather than propagating. This class's own lazily built Pages object is not
 * used by the step.
 */
using System;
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
    public class CallMethodFromClass : BaseWebAiiTest
    {
    #region Page Reference accessor
    /// <summary>
    /// Null until the first read of Pages; after that it holds the single cached instance.
    /// </summary>
    Pages _pages;
    public Pages Pages
    {
        get
        {
            if (_pages == null)
            {
                _pages = new Pages(Manager.Current);
            }
            return _pages;
        }
    }
    #endregion


    [CodedStep(@"New Coded Step")]
    public void CallMethodFromClass_CodedStep()
    {
        #region Variable Declarations

        #endregion

        try
        {
            #region Execution Steps
            // A new Search is made on each run, and it builds its own Pages over Manager.Current,
            // separate from this class's cached one.
            Search s = new Search();
            s.SearchMethod();
            #endregion
        }
        catch (Exception ex)
        {
            // Write failure to log file with exception information.
            Log.WriteLine(LogType.Error, ex.ToString());
        }
        #region Teardown Steps
        #endregion
    }


    }
}
