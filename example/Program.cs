using System;
using System.IO;
using System.Linq;
using System.Reflection;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Design;

namespace Example
{
    /// <summary>
    /// The runner's part: makes a manager current, creates each named test class and calls each of
    /// its coded steps, then prints the log and the browser's last URL.
    /// Usage: Example.exe [SITES_FOLDER] [TEST ...]
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            string logPath = Path.GetTempFileName();
            Manager manager = new Manager(args.Length > 0 ? args[0] : Path.Combine("stubs", "sites"), logPath);
            string[] tests = args.Length > 1
                ? args.Skip(1).ToArray()
                : new[] { "CodedTest", "CallMethodFromClass", "CallCodedStep", "CallRecordedStep" };
            foreach (string name in tests)
            {
                object test = Activator.CreateInstance(typeof(LoggingIssue.Pages).Assembly.GetType("LoggingIssue." + name, true));
                foreach (MethodInfo step in test.GetType().GetMethods().Where(m => m.IsDefined(typeof(CodedStepAttribute))))
                {
                    step.Invoke(test, null);
                }
            }
            Console.Write(File.ReadAllText(logPath));
            Console.WriteLine("Last URL: " + manager.ActiveBrowser.Url);
        }
    }
}
