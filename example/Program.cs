/*
 * Renders the HelloWorld control to the console, then ends the line.
 */
using System;
using System.Web.UI;

namespace example
{
    class Program
    {
        static void Main()
        {
            new myControls.HelloWorld().RenderControl(new HtmlTextWriter(Console.Out));
            Console.WriteLine();
        }
    }
}
