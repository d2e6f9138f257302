/*
 * Plays the host for a helloworld.CSharpHelloWorld plug-in, passing itself as ISDKApplication3 and
 * keeping the cookie given to its GetVersion. Boxes runs each plug-in callback while a timer reads
 * every open form's private msgbox_text by reflection and closes it, so the call can return; tests
 * check the gathered texts. The last test checks HelloWorld's exact rendered output.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web.UI;
using System.Windows.Forms;
using wwsdkcomLib;
using Xunit;

public class Tests : ISDKApplication3
{
    /// <summary>
    /// xUnit builds a new Tests instance for every test, so each test gets its own plug-in and a
    /// zero cookie.
    /// </summary>
    readonly ISDKPlugin2 plugin = new helloworld.CSharpHelloWorld();
    int cookie;

    void ISDKApplication3.GetVersion(int cookie, out string display, out int number)
    {
        this.cookie = cookie;
        display = "9.1 beta";
        number = 901;
    }

    // Runs show, closing its message boxes; returns their texts, each ending in |.
    static string Boxes(Action show)
    {
        string texts = "";
        // A Windows Forms timer ticks through the message loop, which a modal message box keeps
        // pumping, so ticks fire while show is still blocked.
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            // ToList copies first, since closing a form changes Application.OpenForms during the
            // loop.
            foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
            {
                texts += box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box) + "|";
                box.Close();
            }
        };
        timer.Start();
        show();
        timer.Stop();
        return texts;
    }

    [Fact]
    public void LoadShowsTheVersionForItsCookie()
    {
        string boxes = Boxes(() => plugin.OnConnect(this, 42));
        Assert.Equal(42, cookie);
        Assert.Contains("9.1 beta\nNumber version：901", boxes);
        Assert.EndsWith("app3==null|", Boxes(() => plugin.OnConnect(new object(), 42)));
    }

    [Fact]
    public void LogInAndLogOutEachShowTheirBox()
    {
        Assert.Contains("登录", Boxes(() => plugin.OnNotify(SDKMessageID.NU_IMNotifyType_ImLogIn, null)));
        Assert.Contains("登出", Boxes(() => plugin.OnNotify(SDKMessageID.NU_IMNotifyType_ImLogOut, null)));
        Assert.Empty(Boxes(() => plugin.OnNotify((SDKMessageID)7, null)));
    }

    [Fact]
    public void UnloadAndUninstallShowTheirBoxes()
    {
        Assert.Contains("卸载", Boxes(() => plugin.OnDisconnect(this, 42)));
        Assert.Contains("uninstall", Boxes(plugin.OnUninstall));
    }

    [Fact]
    public void RendersHelloWorldWithNoTag()
    {
        StringWriter text = new StringWriter();
        new myControls.HelloWorld().RenderControl(new HtmlTextWriter(text));
        Assert.Equal("Hello World!", text.ToString());
    }
}
