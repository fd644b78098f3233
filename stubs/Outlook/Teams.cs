/*
 * Teams stand-in. Teams is not on this machine; this class takes its place as the IM application that
 * the product proxies to: it carries Teams' CLSID, implements IUCOfficeIntegration with answers of its
 * own, and is registered in the COM stand-in's class table by whoever plays Teams (the Outlook
 * stand-in with "teams", or a test).
 */
using System;
using System.Runtime.InteropServices;
using UCCollaborationLib;

namespace Stubs
{
    [ComVisible( true )]
    [Guid( Teams.CLSID )]
    public class Teams : IUCOfficeIntegration
    {
        public const string CLSID = "00425F68-FFC1-445F-8EDF-EF78B84BA1C7";

        public string GetAuthenticationInfo( string _version )
        {
            return "<teams-authenticationinfo version=\"" + _version + "\"/>";
        }

        public object GetInterface( string _version , OIInterface _interface )
        {
            return this;
        }

        public OIFeature GetSupportedFeatures( string _version )
        {
            return ( OIFeature )1;
        }

        public override string ToString()
        {
            return "Teams stand-in";
        }
    }
}
