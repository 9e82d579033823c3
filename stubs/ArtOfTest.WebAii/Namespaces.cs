// Stand-in for parts of the ArtOfTest.WebAii framework that the test files import but do not use.
namespace ArtOfTest.WebAii.Controls.HtmlControls.HtmlAsserts
{
    // The test files import this namespace.
    internal class ImportedNamespace
    {
    }
}

namespace ArtOfTest.WebAii.DragAndDrop
{
    // The test files import this namespace.
    internal class ImportedNamespace
    {
    }
}

namespace ArtOfTest.WebAii.Win32
{
    // The test files import this namespace.
    internal class ImportedNamespace
    {
    }
}

namespace ArtOfTest.WebAii.Win32.Dialogs
{
    // The test files import this namespace.
    internal class ImportedNamespace
    {
    }
}
