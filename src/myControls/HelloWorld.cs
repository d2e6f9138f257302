using System.Web;
using System.Web.UI;

namespace myControls
{
    /// <summary>
    /// A very simple, unstyled ASP.NET server control.
    /// </summary>
    public class HelloWorld : Control
    {
        public HelloWorld()
        {
        }

        /// <summary>
        /// Deriving from Control, not WebControl, means no wrapping tag or style attributes are
        /// emitted.
        /// </summary>
        protected override void Render(HtmlTextWriter objTextWriter)
        {
            // Text is written raw, not HTML-encoded, so any markup in it would render.
            objTextWriter.Write("Hello World!");
        }
    }
}
