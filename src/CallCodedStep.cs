/*
 * Runs another test as one step of this test class. The step calls ExecuteTest on WebTest1.tstest.
 * Any exception from that call is caught and written to the log as an error, so the method returns
 * normally instead of rethrowing. The Pages accessor is not used by the step; its first read wraps
 * Manager.Current.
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
    public class CallCodedStep : BaseWebAiiTest
    {
    #region Page Reference accessor
    /// <summary>
    /// Stays null until Pages is first read, and then holds the one instance that every later read
    /// returns.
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


    /// <summary>
    /// The CodedStep attribute gives this method the step description shown in quotes.
    /// </summary>
    [CodedStep(@"Execute test 'WebTest1'")]
    public void CallCodedStep_CodedStep1()
    {
        #region Variable Declarations

        #endregion

        // Because Exception is caught here, a failure in the called test only produces an error
        // log line.
        try
        {
            #region Execution Steps
            // Execute test 'WebTest1.tstest'.
            ExecuteTest(@"WebTest1.tstest");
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
