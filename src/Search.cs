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
    /// Shared search routine that works through Manager.Current, since it does not derive from the
    /// test base class.
    /// </summary>
    class Search
    {
    #region Page Reference accessor
    Pages _pages;
    public Pages Pages
    {
        get
        {
            if (_pages == null)
            {
                // Lazy creation means the manager must already be running when Pages is first
                // read.
                _pages = new Pages(Manager.Current);
            }
            return _pages;
        }
    }
    #endregion
    #region Variable Declarations
    #endregion


public void SearchMethod()
    {
        #region Variable Declarations
        #endregion

        try
        {
            #region Execution Steps
            // Navigate To Url 'http://www.google.com/' in browser instance.
            Manager.Current.Log.WriteLine(@"Navigate to : 'http://www.google.com/'");
            Manager.Current.ActiveBrowser.NavigateTo(@"http://www.google.com/");
            // Type text "telerik demo" in text box in page 'Google.'
            Manager.Current.Log.WriteLine(@"Enter text 'telerik demo' in 'GbqfqText'");
            // Actions come from the active browser here, because this class has no Actions member
            // of its own.
            Manager.Current.ActiveBrowser.Actions.SetText(Pages.Google.GbqfqText, @"telerik demo");
            // Mouse click 'Span' span element in page 'TelerikGoogleSearch.'
            Manager.Current.Log.WriteLine(@"Click 'Span'");
            Pages.TelerikGoogleSearch.Span.Click(false);
            // Wait for specific time 2000 in application.
            Manager.Current.Log.WriteLine(@"Wait for 2 seconds");
            // Fixed pause lets results load before leaving the page.
            System.Threading.Thread.Sleep(2000);
            // Navigate To Url 'https://accounts.google.com/' in browser instance.
            Manager.Current.Log.WriteLine(@"Navigate to : 'https://accounts.google.com/'");
            Manager.Current.ActiveBrowser.NavigateTo(@"https://accounts.google.com/");
            // Wait for specific time 2000 in application.
            Manager.Current.Log.WriteLine(@"Wait for 2 seconds");
            System.Threading.Thread.Sleep(2000);
            // Type text "english language" in text box in page 'Google.'
            Manager.Current.Log.WriteLine(@"Enter text 'english language' in 'GbqfqText'");
            Manager.Current.ActiveBrowser.Actions.SetText(Pages.Google.GbqfqText, @"english language");
            // Mouse click 'Span' span element in page 'TelerikGoogleSearch.'
            Manager.Current.Log.WriteLine(@"Click 'Span'");
            Pages.TelerikGoogleSearch.Span.Click(false);
            #endregion
        }
        catch (Exception ex)
        {
            
            // Throw exception
            throw ex;
        }
        // Write 'SearchMethod completed successfully' to log file.
        Manager.Current.Log.WriteLine("SearchMethod completed successfully");


    }

    }
}
