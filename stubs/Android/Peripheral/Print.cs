// Stand-in for Android.Print: prints no paper; a print job is recorded for the phone to show.
namespace Android.Print
{
    public class PrintManager : Java.Lang.Object
    {
        public void Print(string printJobName, PrintDocumentAdapter documentAdapter, PrintAttributes attributes) =>
            AndroidStub.Device.Record("print: " + printJobName +
                (documentAdapter?.DocumentName == null ? "" : " (" + documentAdapter.DocumentName + ")"));
    }

    // What a WebView hands to the print framework: its page under a document name.
    public class PrintDocumentAdapter : Java.Lang.Object
    {
        public PrintDocumentAdapter(string documentName = null) { DocumentName = documentName; }
        public string DocumentName { get; }
    }

    public class PrintAttributes : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            public PrintAttributes Build() => new PrintAttributes();
        }
    }
}
