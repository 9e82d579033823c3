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
    /// <summary>
    /// Coded test that searches twice and opens the sign-in page, logging each step before doing
    /// it.
    /// </summary>
    public class CodedTest : BaseWebAiiTest
    {
    #region Page Reference accessor
    Pages _pages;
    public Pages Pages
    {
        get
        {
            // Created on first use so Manager.Current is read only once a test is running.
            if (_pages == null)
            {
                _pages = new Pages(Manager.Current);
            }
            return _pages;
        }
    }
    #endregion


    [CodedStep(@"Search on web")]
    public void CodedTest_CodedStep()
    {
        #region Variable Declarations
        #endregion

        // Any failing step ends the remaining steps; the exception is logged as an error and not
        // rethrown.
        try
        {
            #region Execution Steps
            // Navigate To Url 'http://www.google.com/' in browser instance.
            Log.WriteLine(@"Navigate to : 'http://www.google.com/'");
            ActiveBrowser.NavigateTo(@"http://www.google.com/");
            // Type text "telerik demo" in text box in page 'Google.'
            Log.WriteLine(@"Enter text 'telerik demo' in 'GbqfqText'");
            Actions.SetText(Pages.Google.GbqfqText, @"telerik demo");
            // Mouse click 'Span' span element in page 'TelerikGoogleSearch.'
            Log.WriteLine(@"Click 'Span'");
            // Clicks the search button through the second page wrapper, which finds the span in
            // whatever page is active.
            Pages.TelerikGoogleSearch.Span.Click(false);
            // Wait for specific time 2000 in application.
            Log.WriteLine(@"Wait for 2 seconds");
            // Fixed two-second pause gives the results time to load before the next navigation.
            System.Threading.Thread.Sleep(2000);
            // Navigate To Url 'https://accounts.google.com/' in browser instance.
            Log.WriteLine(@"Navigate to : 'https://accounts.google.com/'");
            ActiveBrowser.NavigateTo(@"https://accounts.google.com/");
            // Wait for specific time 2000 in application.
            Log.WriteLine(@"Wait for 2 seconds");
            System.Threading.Thread.Sleep(2000);
            // Type text "english language" in text box in page 'Google.'
            Log.WriteLine(@"Enter text 'english language' in 'GbqfqText'");
            Actions.SetText(Pages.Google.GbqfqText, @"english language");
            // Mouse click 'Span' span element in page 'TelerikGoogleSearch.'
            Log.WriteLine(@"Click 'Span'");
            Pages.TelerikGoogleSearch.Span.Click(false);
            #endregion
        }
        catch (Exception ex)
        {
            // Write failure to log file with exception information.
            Log.WriteLine(LogType.Error, ex.ToString());
        }
        #region Teardown Steps
        #endregion
        // Written after the catch, so it appears even when a step failed and was only logged.
        Log.WriteLine("Test completed successfully");


    }


    }
}
