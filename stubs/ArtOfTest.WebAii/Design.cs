// Stand-in for the ArtOfTest.WebAii framework's test base class, which no registry serves: the
// members that coded steps call, working through Manager.Current.
using System;
using ArtOfTest.WebAii.Core;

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

        public void ExecuteTest(string path)
        {
            throw new NotImplementedException();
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
            Description = description;
        }

        public string Description { get; private set; }
    }
}
