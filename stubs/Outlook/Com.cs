/*
 * COM stand-in. This machine has no Windows COM, so this file stands in for it: a class table keyed by
 * CLSID. It declares, in the product's namespace, the three COM entry points that Host.cs calls
 * (RegistrationServices, Type.GetTypeFromCLSID and Marshal.ReleaseComObject); Host.cs resolves these
 * names in its own namespace before its using directives, so the product's code runs unchanged.
 * CoCreateInstance is what a COM client (the Outlook stand-in) calls to reach a registered class.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Elnedex.Integration.MS.Outlook.IM
{
    public class RegistrationServices
    {
        private static readonly Dictionary<Guid , System.Type> _Classes = new Dictionary<Guid , System.Type>();
        private static readonly Dictionary<int , Guid> _Cookies = new Dictionary<int , Guid>();
        private static int _LastCookie = 0;

        public int RegisterTypeForComClients( System.Type type , RegistrationClassContext classContext , RegistrationConnectionType flags )
        {
            lock( _Classes )
            {
                _Classes[type.GUID] = type;
                _Cookies[++_LastCookie] = type.GUID;
                return _LastCookie;
            }
        }

        public void UnregisterTypeForComClients( int cookie )
        {
            lock( _Classes )
            {
                _Classes.Remove( _Cookies [cookie] );
                _Cookies.Remove( cookie );
            }
        }

        internal static System.Type Find( Guid clsid )
        {
            lock( _Classes )
            {
                System.Type type;
                return _Classes.TryGetValue( clsid , out type ) ? type : null;
            }
        }

        public static object CoCreateInstance( Guid clsid )
        {
            System.Type type = Find( clsid );
            if( type == null )
                throw new COMException( "Class not registered" , unchecked( ( int )0x80040154 ) );

            return Activator.CreateInstance( type );
        }
    }

    public static class Type
    {
        public static System.Type GetTypeFromCLSID( Guid clsid )
        {
            return RegistrationServices.Find( clsid );
        }
    }

    public static class Marshal
    {
        public static int ReleaseComObject( object o )
        {
            return 0;
        }
    }
}
