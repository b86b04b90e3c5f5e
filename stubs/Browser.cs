// Stand-in for the browser plug-in runtime's link to the page. Eval stands in for the page's
// script engine: it writes the script that it is given to standard output, one line per call,
// and runs nothing.
namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        public object Eval(string code)
        {
            Console.WriteLine(code);
            return null;
        }
    }
}
