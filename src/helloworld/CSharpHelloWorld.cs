/*
 * A COM-visible plugin class that the host calls through its ISDKPlugin2 callbacks, answering them
 * with message boxes. OnConnect also casts the host object to ISDKApplication3 and, if that works,
 * shows the host's display and numeric version, passing back the cookie it was handed.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace helloworld
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients can reach this class only through the interfaces
    /// it implements, and the fixed Guid keeps its class ID the same across builds.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5572b1af-256a-4e5a-adde-abb4d2b9cea0")]
    [ComVisible(true)]    
    public class CSharpHelloWorld :  wwsdkcomLib.ISDKPlugin2
    {
        #region ISDKPlugin2 Members

        public void OnConnect(object pApplication, int lPluginCookie)
        {
            MessageBox.Show("我被加载了\n特别注意：OnConnect不建议使用此类模态对话框，此处仅为演示使用。", "csharp helloworld");

            // The "as" cast gives null when the host object lacks ISDKApplication3, so the version
            // query runs only in the else branch.
            wwsdkcomLib.ISDKApplication3 app3 = pApplication as wwsdkcomLib.ISDKApplication3;
            if (app3 == null)
            {
                MessageBox.Show("ISDKApplication3 app3 = pApplication as ISDKApplication3;\napp3==null");
            }
            else 
            {
                 string DisplayVersion;
                 int NumberVersion;
                 app3.GetVersion(lPluginCookie, out DisplayVersion, out NumberVersion);
                 MessageBox.Show("当前wwsdk版本信息：\nDisplay version：" + DisplayVersion  + "\nNumber version：" + NumberVersion.ToString());
            }
        }

        public void OnDisconnect(object pApplication, int lPluginCookie)
        {
            MessageBox.Show("我被卸载了\n特别注意：OnDisconnect不建议使用此类模态对话框，此处仅为演示使用。", "csharp helloworld");
        }

        public void OnNotify(wwsdkcomLib.SDKMessageID MsgID, object pParam)
        {
            // Message IDs other than these two are ignored.
            if (MsgID == wwsdkcomLib.SDKMessageID.NU_IMNotifyType_ImLogOut)
            {
                MessageBox.Show("阿里旺旺登出了", "csharp helloworld");
            }
            else if (MsgID == wwsdkcomLib.SDKMessageID.NU_IMNotifyType_ImLogIn)
            {
                MessageBox.Show("阿里旺旺用户登录了", "csharp helloworld");
            }
        }

        public void OnUninstall()
        {
            MessageBox.Show("dotnetcomsvr requested to uninstall", "csharp helloworld");
        }

        #endregion
    }
}
