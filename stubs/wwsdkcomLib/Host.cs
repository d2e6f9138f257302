// Stand-in for the IM client, a host program: the plug-in's types, and a host that drives a plug-in.
using System;
using System.Linq;
using System.Reflection;

namespace wwsdkcomLib
{
    public enum SDKMessageID { NU_IMNotifyType_ImLogIn, NU_IMNotifyType_ImLogOut }

    public interface ISDKPlugin2
    {
        void OnConnect(object application, int cookie);
        void OnDisconnect(object application, int cookie);
        void OnNotify(SDKMessageID id, object param);
        void OnUninstall();
    }

    public interface ISDKApplication3
    {
        void GetVersion(int cookie, out string display, out int number);
    }

    class Host : ISDKApplication3
    {
        const int Cookie = 1;

        public void GetVersion(int cookie, out string display, out int number)
        {
            if (cookie != Cookie)
            {
                throw new ArgumentException("unknown cookie");
            }
            display = "stand-in 1.0";
            number = 100;
        }

        static void Main(string[] args)
        {
            ISDKPlugin2 plugin = (ISDKPlugin2)Activator.CreateInstance(Assembly.LoadFrom(args[0]).GetTypes().First(typeof(ISDKPlugin2).IsAssignableFrom));
            Host host = new Host();
            plugin.OnConnect(host, Cookie);
            foreach (string arg in args.Skip(1))
            {
                if (arg == "uninstall")
                {
                    plugin.OnUninstall();
                }
                else
                {
                    plugin.OnNotify((SDKMessageID)Enum.Parse(typeof(SDKMessageID), arg), null);
                }
            }
            plugin.OnDisconnect(host, Cookie);
        }
    }
}
