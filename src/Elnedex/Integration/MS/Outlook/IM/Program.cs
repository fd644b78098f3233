/*
 * With /regserver or /unregserver as the first argument, in any case, the program registers or
 * unregisters through Host and exits. Otherwise it calls Host.Init, runs a message loop with no
 * form until the application exits, then calls Host.Shut.
 */
using System;
using System.Windows.Forms;

namespace Elnedex.Integration.MS.Outlook.IM
{
    public static class Program
    {
        [STAThread]
        public static void Main( string [] args )
        {
            if( args.Length > 0 && string.Equals( args [0] , "/regserver" , StringComparison.OrdinalIgnoreCase ) )
            {
                Host.Register();
                return;
            }

            if( args.Length > 0 && string.Equals( args [0] , "/unregserver" , StringComparison.OrdinalIgnoreCase ) )
            {
                Host.Unregister();
                return;
            }

            Host.Init();
            Application.Run();
            Host.Shut();
        }
    }
}
