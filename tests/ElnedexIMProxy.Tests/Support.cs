/*
 * Lets HostTests set up and inspect each scenario by reading and writing the current user's IM
 * provider keys. It also reaches Host's private static fields and its private UpdateState through
 * reflection. Disabling parallel runs for the assembly keeps tests from racing on this shared
 * registry and static state.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Reflection;
using Microsoft.Win32;
using Elnedex.Integration.MS.Outlook.IM;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace Elnedex.Integration.MS.Outlook.IM.Tests
{
    // Puts the registry keys the product uses and Host's static state back to a fresh start.
    internal static class Fresh
    {
        public const string Providers = @"Software\IM Providers";

        public static void Reset()
        {
            // A non-zero _Cookie means Init left the COM class registered, so Shut runs first to
            // undo it.
            if( ( int )Field( "_Cookie" ).GetValue( null ) != 0 )
                Host.Shut();
            // Passing false means no exception when the key is already gone.
            Registry.CurrentUser.DeleteSubKeyTree( Providers , false );
            Registry.CurrentUser.DeleteSubKeyTree( @"Software\Classes\CLSID\{" + Host.GUID + "}" , false );
            foreach( string name in new [] { "_Instance" , "_Proxy" , "_App" , "_IMHosts" } )
                Field( name ).SetValue( null , null );
            // _State is reset to an empty string, not null.
            Field( "_State" ).SetValue( null , string.Empty );
            Field( "_Tries" ).SetValue( null , 0 );
            // Revokes the Teams stub so later tests cannot create it.
            if( _TeamsCookie != 0 )
                new RegistrationServices().UnregisterTypeForComClients( _TeamsCookie );
            _TeamsCookie = 0;
        }

        private static int _TeamsCookie;

        // Plays Teams' class being registered until the next Reset.
        public static void RegisterTeams()
        {
            _TeamsCookie = new RegistrationServices().RegisterTypeForComClients( typeof( Stubs.Teams ) , RegistrationClassContext.LocalServer , RegistrationConnectionType.MultipleUse );
        }

        public static string Folder()
        {
            // Each call makes a new folder with a unique name under the temp path.
            return Directory.CreateDirectory( Path.Combine( Path.GetTempPath() , Guid.NewGuid().ToString( "N" ) ) ).FullName;
        }

        public static void MakeExecutable( string path )
        {
            Process.Start( "chmod" , "+x '" + path + "'" ).WaitForExit();
        }

        public static FieldInfo Field( string name )
        {
            return typeof( Host ).GetField( name , BindingFlags.NonPublic | BindingFlags.Static );
        }

        public static void UpdateState()
        {
            typeof( Host ).GetMethod( "UpdateState" , BindingFlags.NonPublic | BindingFlags.Static ).Invoke( null , null );
        }

        /// <summary>
        /// CreateSubKey creates missing keys, so anything read through Key or Value exists
        /// afterwards.
        /// </summary>
        public static RegistryKey Key( string app = null )
        {
            return Registry.CurrentUser.CreateSubKey( app == null ? Providers : Providers + @"\" + app );
        }

        public static void SetHost( string app , int upAndRunning , int processId )
        {
            using( RegistryKey key = Key( app ) )
            {
                // Both values are written as DWORDs.
                key.SetValue( "UpAndRunning" , upAndRunning , RegistryValueKind.DWord );
                key.SetValue( "ProcessId" , processId , RegistryValueKind.DWord );
            }
        }

        /// <summary>
        /// Returns null when the value is absent.
        /// </summary>
        public static object Value( string name , string app = null )
        {
            using( RegistryKey key = Key( app ) )
                return key.GetValue( name );
        }
    }
}
