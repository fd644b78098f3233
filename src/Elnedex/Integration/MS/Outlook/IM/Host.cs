/*
 * Runs a COM local server for the UCCollaborationLib office-integration interface, and either
 * answers requests itself or forwards them to another IM application's COM object. Init registers
 * the Host class factory and starts a two-second timer. On each tick, UpdateState builds a
 * six-letter state from three things: whether a Host instance exists, the "Teams" entry's
 * UpAndRunning value and this app's UpAndRunning value. It acts only when that state or ProxyMode
 * changes. Registry values under HKCU Software\IM Providers are shared with other processes, where
 * this host publishes its status and swaps itself in and out as DefaultIMApp. Shut stops the
 * timer, withdraws those values, notifies clients and revokes the factory.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using UCCollaborationLib;
using Microsoft.Win32;

using System.Windows.Forms;

namespace Elnedex.Integration.MS.Outlook.IM
{
    /// <summary>
    /// Host is both the static controller driven by Init, Shut and the timer, and the COM object
    /// that clients create; ClassInterfaceType.None means callers see only IUCOfficeIntegration and
    /// its event source.
    /// </summary>
    [ComVisible( true )]
    [Guid( "A4ECE29A-C560-48F8-804E-9D994523417B" )]
    [ProgId( "ElnedexIMProxy.Host" )]
    [ClassInterface( ClassInterfaceType.None )]
    [ComDefaultInterface( typeof( UCCollaborationLib.IUCOfficeIntegration ) )]
    [ComSourceInterfaces( typeof( UCCollaborationLib._IUCOfficeIntegrationEvents ) )]
    public class Host : Logger, UCCollaborationLib.UCOfficeIntegration
    {
        /// <summary>
        /// Must match the Guid attribute above: RegisterCOM writes LocalServer32 under this CLSID,
        /// and activations under it reach the factory that Init registers.
        /// </summary>
        internal const string GUID = "A4ECE29A-C560-48F8-804E-9D994523417B";
        internal const string PROGID = "ElnedexIMProxy.Host";
        /// <summary>
        /// CLSID that GetIMApp passes to Type.GetTypeFromCLSID to create the forwarding target.
        /// </summary>
        private const string TEAMS_GUID = "00425F68-FFC1-445F-8EDF-EF78B84BA1C7";

        /// <summary>
        /// The first Host constructed; RaiseOnShuttingDown clears it, and whether it is set is what
        /// GetOutlookState reports as "OU" or "OD".
        /// </summary>
        private static Host _Instance = null;

        private static readonly RegistrationServices _RS = new RegistrationServices();
        /// <summary>
        /// Non-zero while the factory from Init is registered; Init and Shut test it so repeated
        /// calls do nothing.
        /// </summary>
        private static int _Cookie = 0;
        private static Timer _Timer = null;

        private const string IMConfigApp = "ElnedexTeamHub";
        private const string IMConfigKey = @"Software\IM Providers";
        private const string IMConfigProcessId = "ProcessId";
        private const string IMConfigUpAndRunning = "UpAndRunning";
        private const string IMConfigDefaultIMApp = "DefaultIMApp";
        private const string IMConfigPreviousDefaultIMApp = "PreviousDefaultIMApp";
        /// <summary>
        /// Subkey names cached by RegGetHosts after the first successful read.
        /// </summary>
        private static string [] _IMHosts = null;

        /// <summary>
        /// States built by GetState: two letters each for the instance (OD/OU), the "Teams" entry
        /// (TD/TU) and this app's entry (SD/SU).
        /// </summary>
        const string StateODTDSD = "ODTDSD";
        const string StateOUTDSD = "OUTDSD";
        const string StateODTUSD = "ODTUSD";
        const string StateOUTUSD = "OUTUSD";
        const string StateODTDSU = "ODTDSU";
        const string StateOUTDSU = "OUTDSU";
        const string StateODTUSU = "ODTUSU";
        const string StateOUTUSU = "OUTUSU";

        private static Logger _Log = new Logger();
        /// <summary>
        /// Last state acted on; it starts empty, so the first tick always reaches the switch.
        /// </summary>
        private static string _State = string.Empty;
        /// <summary>
        /// ProxyMode seen at the last transition; a change in it alone also makes UpdateState act.
        /// </summary>
        private static string _Proxy = null;
        /// <summary>
        /// Forwarding target cached by GetIMApp; non-null means calls are being proxied.
        /// </summary>
        private static IUCOfficeIntegration _App = null;
        /// <summary>
        /// Consecutive IsIMAppRunning polls that found the target process.
        /// </summary>
        private static int _Tries = 0;

        static Host()
        {
            // First-chance notifications fire for every thrown exception, including ones caught
            // further down, so while an instance exists each of them is logged.
            AppDomain.CurrentDomain.FirstChanceException += CurrentDomain_FirstChanceException;
        }

        private static void CurrentDomain_FirstChanceException( object sender , System.Runtime.ExceptionServices.FirstChanceExceptionEventArgs e )
        {
            if( Host.Instance != null )
                Host.Instance.Log( "ERR" , e.Exception.Message , e.Exception.StackTrace );
        }

        /// <summary>
        /// Returned directly by GetInterface: the automation object always, and the client object
        /// when not proxying.
        /// </summary>
        private Automation _Automation = new Automation();
        private Client _Client = new Client();

        public Host()
        {
            // Only the first instance becomes the shared Instance; once RaiseOnShuttingDown clears
            // it, the next one constructed takes its place.
            if( _Instance == null )
                _Instance = this;
            Log( "Host:ctor" );
        }

        /// <summary>
        /// Re-reads the registry on every access. "Standalone" gives empty, meaning serve locally,
        /// and "Proxy" gives "Teams". Empty, "Auto" or any other value gives "Teams" only if that
        /// subkey exists. The result also serves as the registry entry name and the process name
        /// used elsewhere.
        /// </summary>
        private static string ProxyMode
        {
            get
            {
                string mode = RegGetMode();
                if( string.IsNullOrEmpty( mode ) )
                    mode = "Auto";

                if( mode == "Standalone" )
                    return string.Empty;

                if( mode == "Proxy" )
                    return "Teams";

                if( RegIsHostRegistered( "Teams" ) )
                    return "Teams";

                return string.Empty;
            }
        }

        internal static Host Instance
        {
            get { return _Instance; }
        }

        public static void Init()
        {
            if( _Cookie != 0 ) return;

            // LocalServer with MultipleUse lets all client activations share the one factory
            // registered in this process.
            _Cookie = _RS.RegisterTypeForComClients( typeof( Host ) , RegistrationClassContext.LocalServer , RegistrationConnectionType.MultipleUse );
            // A Windows Forms timer ticks on the thread that created it, so UpdateState runs there
            // and that thread must pump messages.
            _Timer = new Timer();
            _Timer.Interval = 2000;
            _Timer.Tick += _Timer_Tick;
            _Timer.Enabled = true;
        }

        private static void _Timer_Tick( object sender , EventArgs e )
        {
            UpdateState();
        }

        public static void Shut()
        {
            if( _Cookie == 0 ) return;

            // The timer is stopped first so that no tick re-registers the app while it is being
            // withdrawn.
            if( _Timer != null )
            {
                _Timer.Enabled = false;
            }

            // Publishes status 0 and clears ProcessId, then restores the previous DefaultIMApp.
            RegSetHostStatus( 0 );
            UnregisterIM();

            if( Host.Instance != null )
            {
                // Clients are notified before the factory is revoked; RaiseOnShuttingDown already
                // clears _Instance, and the next line clears it regardless.
                Host.Instance.RaiseOnShuttingDown();
                _Instance = null;
            }

            _RS.UnregisterTypeForComClients( _Cookie );
            _Cookie = 0;
        }

        protected override string Tag => "HST";

        // Host
        //
        public static int RegGetHostStatus( string appName )
        {
            // Returns the entry's UpAndRunning value, or 0 when the name is empty, the key is
            // absent or the value is 0. A non-zero ProcessId must still name a live process:
            // GetProcessById throws for an unknown id, and the catch turns that into 0. For
            // example, UpAndRunning 2 with an exited ProcessId yields 0.
            if( string.IsNullOrEmpty( appName ) ) return 0;

            string keyPath = IMConfigKey + "\\" + appName;
            using( RegistryKey key = Registry.CurrentUser.OpenSubKey( keyPath , true ) )
            {
                if( key == null )
                {
                    return 0;
                }

                int? upAndRunning = key.GetValue( IMConfigUpAndRunning , 0 ) as int?;
                if( upAndRunning.Value == 0 ) return upAndRunning.Value;

                int? processId = key.GetValue( IMConfigProcessId , 0 ) as int?;
                // A ProcessId of 0 skips the liveness check and returns UpAndRunning as stored.
                if( processId.Value == 0 ) return upAndRunning.Value;

                try
                {
                    using( Process process = Process.GetProcessById( processId.Value ) )
                    {
                        return upAndRunning.Value;
                    }
                }
                catch
                {
                    return 0;
                }
            }
         }

        public static string [] RegGetHosts()
        {
            // The first successful read is cached for the life of the process, so subkeys added
            // later are not seen. A missing key returns an empty array without caching, so the
            // next call reads again.
            if( _IMHosts != null )
                return _IMHosts;
            
            string keyPath = IMConfigKey;
            using( RegistryKey key = Registry.CurrentUser.OpenSubKey( keyPath ) )
            {
                if( key == null )
                {
                    return new string[0];
                }

                _IMHosts = key.GetSubKeyNames();
            }

            return _IMHosts;
        }

        public static string RegDefaultHost()
        {
            string keyPath = IMConfigKey;
            using( RegistryKey key = Registry.CurrentUser.OpenSubKey( keyPath ) )
            {
                if( key == null )
                {
                    return string.Empty;
                }

                return key.GetValue( IMConfigDefaultIMApp , string.Empty ) as string;
            }
        }

        public static bool RegIsHostRegistered( string appName )
        {
            string keypath = IMConfigKey + @"\" + appName;

            using( RegistryKey key = Registry.CurrentUser.OpenSubKey( keypath , false ) )
            {
                if( key == null )
                {
                    return false;
                }

                return key != null;
            }
        }

        public static void RegSetHostStatus( int status )
        {
            // Writes under this app's own subkey, which the private overload creates if needed.
            RegSetHostStatus( IMConfigKey , IMConfigApp , status );
        }

        private static void RegSetHostStatus( string path , string key , int status )
        {
            // The base IM Providers key is only opened, never created, so nothing is written until
            // RegisterIM has created it; this is why UpdateState calls RegisterIM before setting
            // status 2.
            using( RegistryKey basekey = Registry.CurrentUser.OpenSubKey( path , true ) )
            {
                if( basekey == null )
                {
                    return;
                }

                using( RegistryKey subkey = basekey.CreateSubKey( key ) )
                {
                    int processId = Process.GetCurrentProcess().Id;

                    // Status 0 also writes ProcessId 0, so RegGetHostStatus then returns 0 without
                    // any process lookup.
                    if( status == 0 ) processId = 0;
                    subkey.SetValue( IMConfigProcessId , processId , RegistryValueKind.DWord );
                    subkey.SetValue( IMConfigUpAndRunning , status , RegistryValueKind.DWord );
                }
            }
        }

        public static void RegSetProtocol( string proto )
        {
            // Protocol and Mode live in this app's subkey and are written only if that subkey
            // already exists, as created by RegSetHostStatus.
            string keypath = IMConfigKey + "\\" + IMConfigApp;
            using( RegistryKey key = Registry.CurrentUser.OpenSubKey( keypath , true ) )
            {
                if( key == null )
                {
                    return;
                }

                key.SetValue( "Protocol" , proto , RegistryValueKind.String );
            }
        }

        public static string RegGetProtocol()
        {
            string keypath = IMConfigKey + "\\" + IMConfigApp;
            using( RegistryKey key = Registry.CurrentUser.OpenSubKey( keypath , false ) )
            {
                if( key == null )
                {
                    return string.Empty;
                }

                return key.GetValue( "Protocol" , string.Empty ) as string;
            }
        }

        public static void RegSetMode( string mode )
        {
            string keypath = IMConfigKey + "\\" + IMConfigApp;
            using( RegistryKey key = Registry.CurrentUser.OpenSubKey( keypath , true ) )
            {
                if( key == null )
                {
                    return;
                }

                key.SetValue( "Mode" , mode , RegistryValueKind.String );
            }
        }

        public static string RegGetMode()
        {
            string keypath = IMConfigKey + "\\" + IMConfigApp;
            using( RegistryKey key = Registry.CurrentUser.OpenSubKey( keypath , false ) )
            {
                if( key == null )
                {
                    return string.Empty;
                }

                return key.GetValue( "Mode" , string.Empty ) as string;
            }
        }

        public static void RegSetProvider( string app , bool revert )
        {
            RegSetProvider( IMConfigKey , app , revert );
        }

        /// <summary>
        /// Treats DefaultIMApp and PreviousDefaultIMApp as a one-level stack. Setting pushes the
        /// current default and makes app the default, unless app already is the default. Reverting
        /// acts only while app is still the default, and restores the saved name or empty. Example:
        /// with default "Teams", setting IMConfigApp stores previous "Teams"; reverting restores
        /// "Teams" and deletes PreviousDefaultIMApp.
        /// </summary>
        private static void RegSetProvider( string path , string app , bool revert )
        {
            // CreateSubKey makes the IM Providers key if it is missing.
            using( RegistryKey key = Registry.CurrentUser.CreateSubKey( path , RegistryKeyPermissionCheck.ReadWriteSubTree ) )
            {
                if( key == null )
                {
                    return;
                }

                string defaultAppName = key.GetValue( IMConfigDefaultIMApp , null ) as string;
                string previousAppName = key.GetValue( IMConfigPreviousDefaultIMApp , null ) as string;

                if( !revert )
                {
                    if( defaultAppName == app ) return;

                    previousAppName = defaultAppName;
                    defaultAppName = app;
                }
                else
                {
                    if( defaultAppName != app ) return;

                    defaultAppName = !string.IsNullOrEmpty( previousAppName ) ? previousAppName : string.Empty;
                    previousAppName = null;
                }

                key.SetValue( IMConfigDefaultIMApp , defaultAppName );

                // An empty previous name is deleted rather than stored, and the empty catch covers
                // the case where the value was never there.
                if( string.IsNullOrEmpty( previousAppName ) )
                {
                    try
                    {
                        key.DeleteValue( IMConfigPreviousDefaultIMApp );
                    }
                    catch { }
                }
                else
                    key.SetValue( IMConfigPreviousDefaultIMApp , previousAppName );
            }
        }

        // COM
        //
        internal static void Register()
        {
            RegisterCOM();
            RegisterIM();
        }

        internal static void Unregister()
        {
            UnregisterCOM();
            UnregisterIM();
        }

        internal static void RegisterCOM()
        {
            // Per-user registration: LocalServer32 points at the entry assembly's executable, so
            // COM can start this program for the CLSID.
            string keypath = @"SOFTWARE\Classes\CLSID\{" + GUID + @"}\LocalServer32";
            using( RegistryKey key = Registry.CurrentUser.CreateSubKey( keypath , true ) )
            {
                if( key == null )
                {
                    return;
                }

                Assembly ea = Assembly.GetEntryAssembly();
                string path = ea.Location;

                key.SetValue( string.Empty , path , RegistryValueKind.String );
            }
        }

        internal static void UnregisterCOM()
        {
            string keypath = @"SOFTWARE\Classes\CLSID";
            using( RegistryKey key = Registry.CurrentUser.OpenSubKey( keypath , true ) )
            {
                if( key == null )
                {
                    return;
                }

                // Removes the whole CLSID subtree that RegisterCOM wrote.
                key.DeleteSubKeyTree( "{" + GUID + "}" );
            }
        }

        internal static void RegisterIM()
        {
            RegSetProvider( IMConfigApp , false );
        }

        internal static void UnregisterIM()
        {
            RegSetProvider( IMConfigApp , true );
        }

        // State management
        //
        private static string GetState()
        {
            // Concatenates the three parts. For example, no instance, "Teams" at status 2 and own
            // status 0 gives "OD"+"TU"+"SD" = "ODTUSD".
            return GetOutlookState() + GetTeamsState() + GetElnedexState();
        }

        private static string GetOutlookState()
        {
            if( Instance == null ) return "OD";
            return "OU";
        }

        private static string GetElnedexState()
        {
            int state = RegGetHostStatus( IMConfigApp );
            // Only status 2 counts as up; 1 or any other value reads as down.
            if( state == 2 ) return "SU";
            return "SD";
        }

        private static string GetTeamsState()
        {
            int state = RegGetHostStatus( "Teams" );
            if( state == 2 ) return "TU";
            return "TD";
        }

        private static void UpdateState()
        {
            string curr = GetState();
            // Nothing happens unless the state or the proxy mode differs from the last transition.
            if( curr == _State && _Proxy == ProxyMode ) return;

            _Proxy = ProxyMode;

            _Log.Log( "state " + _State + " -> " + curr );
            switch( curr )
            {
                // Nothing is connected and neither app is up: claim the provider slot when serving
                // locally, otherwise withdraw.
                case StateODTDSD:
                    {
                        if( ProxyMode == string.Empty )
                        {
                            RegisterIM();
                            RegSetHostStatus( 2 );
                        }
                        else
                        {
                            RegSetHostStatus( 0 );
                            UnregisterIM();
                        }
                    }
                    break;

                // The target is up and this app is down: register and publish status 2, then try
                // to create the forwarding object; GetIMApp withdraws again if the target's status
                // is no longer 2.
                case StateODTUSD:
                case StateOUTUSD:
                    {
                        RegisterIM();
                        RegSetHostStatus( 2 );

                        GetIMApp();
                    }
                    break;

                // This app is up and the target is down: in proxy mode, clients are told to shut
                // down, the forwarding object is released and this app withdraws; in standalone
                // mode nothing changes.
                case StateOUTDSU:
                case StateODTDSU:
                    {
                        if( ProxyMode != string.Empty )
                        {
                            if( Instance != null )
                                Instance.RaiseOnShuttingDown();

                            ReleaseIMApp();

                            RegSetHostStatus( 0 );
                            UnregisterIM();
                        }
                    }
                    break;
            }

            // States with no case, such as OUTDSD or the ones with both apps up, are still
            // recorded, so they cause no further calls until something changes.
            _State = curr;
        }

        internal static bool IsConnected()
        {
            return Instance != null;
        }

        internal static bool IsProxied()
        {
            return _App != null;
        }

        /// <summary>
        /// Returns true only on every sixteenth consecutive call that finds a process named after
        /// ProxyMode. With the process present, calls 1–15 return false, and call 16 returns true
        /// and resets the count. Any call that finds no such process resets the count to 0.
        /// </summary>
        internal static bool IsIMAppRunning()
        {
            if( string.IsNullOrEmpty( ProxyMode ) ) return false;

            Process[] processes = Process.GetProcessesByName( ProxyMode );
            if( processes.Length == 0 )
            {
                _Tries = 0;
                return false;
            }

            _Tries++;
            if( _Tries > 15 )
            {
                _Tries = 0;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns null when serving locally. If the target's registry status is not 2, it releases
        /// any held object, withdraws this app's own status and provider entry, and returns null.
        /// Otherwise it creates the object once and reuses it. If anything throws, the cached
        /// reference is dropped and null is returned.
        /// </summary>
        internal static IUCOfficeIntegration GetIMApp()
        {
            try
            {
                if( string.IsNullOrEmpty( ProxyMode ) ) return null;

                int status = RegGetHostStatus( ProxyMode );
                if( status != 2 )
                {
                    ReleaseIMApp();

                    RegSetHostStatus( 0 );
                    UnregisterIM();

                    return null;
                }

                if( _App == null )
                {
                    var teamsType = Type.GetTypeFromCLSID( new Guid( TEAMS_GUID ) );

                    _App = Activator.CreateInstance( teamsType ) as IUCOfficeIntegration;
                }

                return _App;
            }
            catch( Exception )
            {
                _App = null;
                return null;
            }
        }

        private static void ReleaseIMApp()
        {
            if( _App != null )
            {
                // Releases the runtime callable wrapper; clearing the field makes the next
                // GetIMApp create a fresh object.
                Marshal.ReleaseComObject( _App );
                _App = null;
            }
        }

        // IUCOfficeIntegration
        //
        public event _IUCOfficeIntegrationEvents_OnShuttingDownEventHandler OnShuttingDown;

        // Public Events
        //
        internal void RaiseOnShuttingDown()
        {
            // Acts once per cleared instance: subscriber exceptions are swallowed, and clearing
            // _Instance makes the next tick report "OD".
            if( _Instance == null ) return;

            try
            {
                if( OnShuttingDown != null )
                    OnShuttingDown();
            }
            catch { }

            _Instance = null;
        }

        string IUCOfficeIntegration.GetAuthenticationInfo( string _version )
        {
            Log( "IUCOfficeIntegration.GetAuthenticationInfo" , _version );

            // Forwards when a target exists; if the forwarded call throws, the target is released
            // so the next call creates a new one.
            try
            {
                IUCOfficeIntegration app = GetIMApp();
                if( app != null )
                {
                    return app.GetAuthenticationInfo( _version );
                }
            }
            catch( Exception )
            {
                ReleaseIMApp();
            }

            if( _version == "15.0.0.0" )
                return @"<authenticationinfo>";

            return null;
        }

        object IUCOfficeIntegration.GetInterface( string _version , OIInterface _interface )
        {
            Log( "IUCOfficeIntegration.GetInterface" , _version , _interface );

            try
            {
                // Automation is always served locally, and the client interface is served locally
                // only when ProxyMode is empty; every other request goes to the target.
                if( _interface == OIInterface.oiInterfaceIAutomation )
                {
                    return _Automation;
                }

                if( _interface == OIInterface.oiInterfaceILyncClient && string.IsNullOrEmpty( ProxyMode ) )
                {
                    return _Client;
                }

                IUCOfficeIntegration app = GetIMApp();
                if( app != null )
                {
                    return app.GetInterface( _version , _interface );
                }
            }
            catch( Exception )
            {
                ReleaseIMApp();
            }
                
            // Reached when there is no target or the forwarded call failed.
            throw new NotImplementedException();
        }

        OIFeature IUCOfficeIntegration.GetSupportedFeatures( string _version )
        {
            Log( "IUCOfficeIntegration.GetSupportedFeatures" , _version );

            try
            {
                IUCOfficeIntegration app = GetIMApp();
                if( app != null )
                {
                    return app.GetSupportedFeatures( _version );
                }
            }
            catch( Exception )
            {
                ReleaseIMApp();
            }

            // Fixed feature value returned when no target answers.
            return ( OIFeature )3279;
        }

        /// <summary>
        /// Shell-executes a URI built from the stored Protocol, or "callth:" when none is set; for
        /// example, number 12345 gives "callth:12345", which launches the handler registered for
        /// that scheme.
        /// </summary>
        internal static void Dial( string number )
        {
            string protocol = RegGetProtocol();
            if( string.IsNullOrEmpty( protocol ) )
                protocol = "callth:";

            string uri = protocol + number;

            ProcessStartInfo si = new ProcessStartInfo()
            {
                UseShellExecute = true, 
                FileName = uri,
            };

            // The returned Process, if any, is disposed at once; the call does not wait for it.
            using( Process p = Process.Start( si ) )
            {
            }
        }
    }
}
