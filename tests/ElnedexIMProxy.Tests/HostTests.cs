/*
 * Exercises Host against the current user's registry. The areas covered are registering the COM
 * server and IM provider, host status bookkeeping, the state machine that chooses between
 * standalone and forwarding to a registered Teams class, the calls Outlook makes through
 * IUCOfficeIntegration, and dialing through Automation. xUnit builds a new HostTests for every
 * test and disposes it afterwards, so Fresh.Reset runs before and after each one and no registry
 * keys or Host static fields carry over. Several tests start real processes (mono, true, a copy of
 * sleep, shell scripts) and poll with deadlines, so they expect a Unix-like system with those
 * tools.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using UCCollaborationLib;
using Elnedex.Integration.MS.Outlook.IM;
using Xunit;

namespace Elnedex.Integration.MS.Outlook.IM.Tests
{
    public class HostTests : IDisposable
    {
        /// <summary>
        /// Provider name the product is expected to write as DefaultIMApp and to use as the subkey
        /// holding its own status, protocol and mode.
        /// </summary>
        private const string App = "ElnedexTeamHub";

        public HostTests()
        {
            Fresh.Reset();
        }

        public void Dispose()
        {
            Fresh.Reset();
        }

        /// <summary>
        /// Returns the id of a process that has already exited, by running true and waiting for it,
        /// so a stored ProcessId can point at nothing alive.
        /// </summary>
        private static int DeadProcessId()
        {
            using( Process p = Process.Start( new ProcessStartInfo( "true" ) { UseShellExecute = false } ) )
            {
                p.WaitForExit();
                return p.Id;
            }
        }

        #region Start and registration

        /// <summary>
        /// Reads the product executable's path from the test assembly's ProductExe metadata and
        /// runs it under mono with one switch. Single throws if that entry is missing or repeated.
        /// The path is quoted so spaces survive, and any non-zero exit code fails the test.
        /// </summary>
        private static void RunProgram( string arg )
        {
            string exe = typeof( HostTests ).Assembly.GetCustomAttributes( typeof( System.Reflection.AssemblyMetadataAttribute ) , false )
                .Cast<System.Reflection.AssemblyMetadataAttribute>().Single( a => a.Key == "ProductExe" ).Value;
            using( Process p = Process.Start( new ProcessStartInfo( "mono" , "\"" + exe + "\" " + arg ) { UseShellExecute = false } ) )
            {
                p.WaitForExit();
                Assert.Equal( 0 , p.ExitCode );
            }
        }

        [Fact]
        public void Main_regserver_then_unregserver_registers_the_server_and_reverts_the_provider()
        {
            // A prior provider must exist so /regserver has something to save as
            // PreviousDefaultIMApp.
            using( RegistryKey key = Fresh.Key() )
                key.SetValue( "DefaultIMApp" , "Lync" );

            RunProgram( "/regserver" );

            using( RegistryKey server = Registry.CurrentUser.OpenSubKey( @"Software\Classes\CLSID\{" + Host.GUID + @"}\LocalServer32" ) )
                Assert.EndsWith( "ElnedexIMProxy.exe" , server.GetValue( string.Empty ) as string );
            Assert.Equal( App , Fresh.Value( "DefaultIMApp" ) );
            Assert.Equal( "Lync" , Fresh.Value( "PreviousDefaultIMApp" ) );

            // Different casing from /regserver, so the switch is expected to match regardless of
            // case.
            RunProgram( "/UnRegServer" );

            // Unregistering removes the whole CLSID tree, restores the saved provider and deletes
            // the saved value.
            Assert.Null( Registry.CurrentUser.OpenSubKey( @"Software\Classes\CLSID\{" + Host.GUID + "}" ) );
            Assert.Equal( "Lync" , Fresh.Value( "DefaultIMApp" ) );
            Assert.Null( Fresh.Value( "PreviousDefaultIMApp" ) );
        }

        [Fact]
        public void RegSetProvider_keeps_the_first_previous_app_and_reverts_only_its_own_app()
        {
            using( RegistryKey key = Fresh.Key() )
                key.SetValue( "DefaultIMApp" , "Lync" );

            Host.RegSetProvider( App , false );
            // A second registration must not overwrite the saved previous provider with App
            // itself.
            Host.RegSetProvider( App , false );
            Assert.Equal( "Lync" , Fresh.Value( "PreviousDefaultIMApp" ) );

            // With the second argument true, Teams does not replace App as default; the test pins
            // that outcome.
            Host.RegSetProvider( "Teams" , true );
            Assert.Equal( App , Fresh.Value( "DefaultIMApp" ) );

            Host.UnregisterIM();
            Assert.Equal( "Lync" , Fresh.Value( "DefaultIMApp" ) );
            // Once another app has become default, UnregisterIM leaves it in place instead of
            // restoring Lync.
            Host.RegisterIM();
            Host.RegSetProvider( "Other" , false );
            Host.UnregisterIM();
            Assert.Equal( "Other" , Fresh.Value( "DefaultIMApp" ) );
        }

        [Fact]
        public void RegGetHostStatus_counts_a_host_only_while_its_process_lives()
        {
            Assert.Equal( 0 , Host.RegGetHostStatus( "Teams" ) );
            // A missing key or a null app name both give 0.
            Assert.Equal( 0 , Host.RegGetHostStatus( null ) );

            Fresh.SetHost( "Teams" , 2 , Process.GetCurrentProcess().Id );
            Assert.Equal( 2 , Host.RegGetHostStatus( "Teams" ) );

            // A ProcessId of 0 is taken as unknown, so the stored 2 is returned without a liveness
            // check.
            Fresh.SetHost( "Teams" , 2 , 0 );
            Assert.Equal( 2 , Host.RegGetHostStatus( "Teams" ) );

            // A recorded process that has exited makes the host count as not running, whatever
            // UpAndRunning says.
            Fresh.SetHost( "Teams" , 2 , DeadProcessId() );
            Assert.Equal( 0 , Host.RegGetHostStatus( "Teams" ) );
        }

        [Fact]
        public void RegSetHostStatus_writes_this_process_and_needs_the_providers_key()
        {
            // Without the providers key nothing is written and the key is not created.
            Host.RegSetHostStatus( 2 );
            Assert.Null( Registry.CurrentUser.OpenSubKey( Fresh.Providers ) );

            Fresh.Key().Dispose();
            Host.RegSetHostStatus( 2 );
            // Fresh.Value opens through CreateSubKey, so this read never fails on a missing
            // subkey.
            Assert.Equal( 2 , Fresh.Value( "UpAndRunning" , App ) );
            Assert.Equal( Process.GetCurrentProcess().Id , Fresh.Value( "ProcessId" , App ) );

            // Setting status 0 also clears the stored ProcessId to 0.
            Host.RegSetHostStatus( 0 );
            Assert.Equal( 0 , Fresh.Value( "ProcessId" , App ) );
            Assert.Equal( 0 , Host.RegGetHostStatus( App ) );
        }

        [Fact]
        public void Hosts_default_host_and_registration_are_read_from_the_providers_key()
        {
            Assert.Empty( Host.RegGetHosts() );
            Assert.Equal( string.Empty , Host.RegDefaultHost() );
            Assert.False( Host.RegIsHostRegistered( "Teams" ) );

            Fresh.SetHost( "Teams" , 0 , 0 );
            Host.RegisterIM();

            // Compared in lower case so the casing of the returned name does not matter.
            Assert.Equal( new [] { "teams" } , Host.RegGetHosts().Select( h => h.ToLowerInvariant() ) );
            Assert.Equal( App , Host.RegDefaultHost() );
            Assert.True( Host.RegIsHostRegistered( "Teams" ) );

            Fresh.SetHost( "Other" , 0 , 0 );
            // A host added after the first read does not appear, so the list is kept from that
            // first call until Reset clears _IMHosts.
            Assert.Equal( new [] { "teams" } , Host.RegGetHosts().Select( h => h.ToLowerInvariant() ) );
        }

        [Fact]
        public void Protocol_and_Mode_are_kept_under_the_apps_key_once_it_exists()
        {
            // Before App's own subkey exists, both setters are dropped and both getters return an
            // empty string.
            Host.RegSetProtocol( "tel:" );
            Host.RegSetMode( "Proxy" );
            Assert.Equal( string.Empty , Host.RegGetProtocol() );
            Assert.Equal( string.Empty , Host.RegGetMode() );

            Fresh.Key( App ).Dispose();
            Host.RegSetProtocol( "tel:" );
            Host.RegSetMode( "Proxy" );
            Assert.Equal( "tel:" , Host.RegGetProtocol() );
            Assert.Equal( "Proxy" , Host.RegGetMode() );
        }

        #endregion

        #region State machine

        [Fact]
        public void UpdateState_standalone_registers_itself_as_up_and_running()
        {
            Fresh.Key().Dispose();

            // UpdateState is private, so Fresh invokes it through reflection.
            Fresh.UpdateState();

            Assert.Equal( App , Host.RegDefaultHost() );
            Assert.Equal( 2 , Host.RegGetHostStatus( App ) );
            Assert.False( Host.IsProxied() );
        }

        [Fact]
        public void UpdateState_in_proxy_mode_without_Teams_stays_unregistered()
        {
            // Proxy mode is stored under App's subkey, so that key must exist first.
            Fresh.Key( App ).Dispose();
            Host.RegSetMode( "Proxy" );

            Fresh.UpdateState();

            Assert.Equal( string.Empty , Host.RegDefaultHost() );
            Assert.Equal( 0 , Host.RegGetHostStatus( App ) );
        }

        [Fact]
        public void UpdateState_with_Teams_up_connects_and_forwards_Outlooks_calls_to_Teams()
        {
            Fresh.RegisterTeams();
            // The current process id passes the liveness check, so Teams counts as up.
            Fresh.SetHost( "Teams" , 2 , Process.GetCurrentProcess().Id );

            Fresh.UpdateState();

            Assert.Equal( App , Host.RegDefaultHost() );
            Assert.Equal( 2 , Host.RegGetHostStatus( App ) );
            Assert.True( Host.IsProxied() );

            IUCOfficeIntegration host = new Host();
            // Authentication info, features and the Lync client come from the Teams stub, while
            // IAutomation still returns this product's Automation.
            Assert.Equal( "<teams-authenticationinfo version=\"15.0.0.0\"/>" , host.GetAuthenticationInfo( "15.0.0.0" ) );
            Assert.Equal( ( OIFeature )1 , host.GetSupportedFeatures( "15.0.0.0" ) );
            Assert.IsType<Stubs.Teams>( host.GetInterface( "15.0.0.0" , OIInterface.oiInterfaceILyncClient ) );
            Assert.IsType<Automation>( host.GetInterface( "15.0.0.0" , OIInterface.oiInterfaceIAutomation ) );
        }

        [Fact]
        public void UpdateState_when_Teams_goes_raises_OnShuttingDown_releases_Teams_and_unregisters()
        {
            Fresh.RegisterTeams();
            using( RegistryKey key = Fresh.Key() )
                key.SetValue( "DefaultIMApp" , "Lync" );
            Fresh.SetHost( "Teams" , 2 , Process.GetCurrentProcess().Id );
            Fresh.UpdateState();
            // The handler is attached to an instance created before Teams goes away, to show
            // existing instances are told.
            Host host = new Host();
            int shuttingDown = 0;
            host.OnShuttingDown += () => shuttingDown++;

            Fresh.SetHost( "Teams" , 0 , 0 );
            // After Teams reports 0, one more UpdateState has to tear down the proxy and restore
            // Lync from PreviousDefaultIMApp.
            Fresh.UpdateState();

            Assert.Equal( 1 , shuttingDown );
            Assert.False( Host.IsProxied() );
            Assert.False( Host.IsConnected() );
            Assert.Equal( 0 , Host.RegGetHostStatus( App ) );
            Assert.Equal( "Lync" , Host.RegDefaultHost() );
        }

        [Fact]
        public void GetIMApp_without_the_Teams_class_gives_nothing_and_GetInterface_then_fails()
        {
            // Teams looks up and alive in the registry, but no Teams COM class is registered.
            Fresh.SetHost( "Teams" , 2 , Process.GetCurrentProcess().Id );

            Assert.Null( Host.GetIMApp() );

            IUCOfficeIntegration host = new Host();
            // Without the Teams object, authentication falls back to the standalone answer, while
            // the client request throws.
            Assert.Equal( "<authenticationinfo>" , host.GetAuthenticationInfo( "15.0.0.0" ) );
            Assert.Throws<NotImplementedException>( () => host.GetInterface( "15.0.0.0" , OIInterface.oiInterfaceILyncClient ) );
        }

        #endregion

        #region COM class, Outlook's calls and status

        /// <summary>
        /// Init is called twice; the test shows a repeated call does not throw and still ends in
        /// the same state.
        /// </summary>
        [Fact]
        public void Init_registers_the_class_and_its_timer_runs_the_state_machine_then_Shut_undoes_it()
        {
            Fresh.Key().Dispose();
            Host.Init();
            Host.Init();

            // Application.Run pumps messages on this thread so timers can fire. The watch timer
            // checks every 100 ms and leaves the loop once App reports 2 or ten seconds have
            // passed.
            DateTime deadline = DateTime.Now.AddSeconds( 10 );
            using( Timer watch = new Timer { Interval = 100 } )
            {
                watch.Tick += ( sender , e ) => { if( Host.RegGetHostStatus( App ) == 2 || DateTime.Now > deadline ) Application.ExitThread(); };
                watch.Enabled = true;
                Application.Run();
            }
            Assert.Equal( 2 , Host.RegGetHostStatus( App ) );
            IUCOfficeIntegration host = ( IUCOfficeIntegration )RegistrationServices.CoCreateInstance( new Guid( Host.GUID ) );
            int shuttingDown = 0;
            ( ( UCOfficeIntegration )host ).OnShuttingDown += () => shuttingDown++;
            Assert.True( Host.IsConnected() );

            // Shut must raise OnShuttingDown, disconnect, clear status and default, and revoke the
            // class so creating it fails with COMException.
            Host.Shut();

            Assert.Equal( 1 , shuttingDown );
            Assert.False( Host.IsConnected() );
            Assert.Equal( 0 , Host.RegGetHostStatus( App ) );
            Assert.Equal( string.Empty , Host.RegDefaultHost() );
            Assert.Throws<COMException>( () => RegistrationServices.CoCreateInstance( new Guid( Host.GUID ) ) );
        }

        [Fact]
        public void Standalone_Outlook_gets_authentication_features_client_and_automation()
        {
            IUCOfficeIntegration host = new Host();

            Assert.Equal( "<authenticationinfo>" , host.GetAuthenticationInfo( "15.0.0.0" ) );
            Assert.Null( host.GetAuthenticationInfo( "16.0.0.0" ) );
            Assert.Equal( ( OIFeature )3279 , host.GetSupportedFeatures( "15.0.0.0" ) );
            Assert.IsType<Client>( host.GetInterface( "15.0.0.0" , OIInterface.oiInterfaceILyncClient ) );
            // The same Automation object is returned whatever version Outlook passes.
            Assert.Same( host.GetInterface( "15.0.0.0" , OIInterface.oiInterfaceIAutomation ) , host.GetInterface( "16.0.0.0" , OIInterface.oiInterfaceIAutomation ) );
            Assert.Throws<NotImplementedException>( () => host.GetInterface( "15.0.0.0" , ( OIInterface )3 ) );
        }

        [Fact]
        public void Status_calls_report_connection_proxy_and_Teams_process()
        {
            Assert.False( Host.IsConnected() );
            // Constructing any Host instance is what marks the product as connected.
            new Host();
            Assert.True( Host.IsConnected() );
            Assert.False( Host.IsProxied() );
            Assert.False( Host.IsIMAppRunning() );

            Fresh.Key( App ).Dispose();
            Host.RegSetMode( "Proxy" );
            Assert.False( Host.IsIMAppRunning() );

            // A copy of sleep named Teams makes a process with that name exist for 30 seconds.
            string teams = Path.Combine( Fresh.Folder() , "Teams" );
            File.Copy( "/bin/sleep" , teams );
            Fresh.MakeExecutable( teams );
            using( Process process = Process.Start( new ProcessStartInfo( teams , "30" ) { UseShellExecute = false } ) )
            {
                try
                {
                    // The first 15 calls report false even though the process runs, the 16th
                    // reports true and the 17th false again, so the process lookup shows up only
                    // on that one call.
                    Assert.All( Enumerable.Range( 0 , 15 ) , i => Assert.False( Host.IsIMAppRunning() ) );
                    Assert.True( Host.IsIMAppRunning() );
                    Assert.False( Host.IsIMAppRunning() );
                }
                finally
                {
                    // Killed in finally so the sleep process does not outlive a failing assertion.
                    process.Kill();
                }
            }
        }

        #endregion

        #region Dial and Automation

        /// <summary>
        /// Writes an executable shell script named after the dial target that records $0 in a .ran
        /// marker file, and returns the marker path so a test can see the script ran.
        /// </summary>
        private static string Helper( string dir , string name )
        {
            string marker = Path.Combine( dir , name + ".ran" );
            string script = Path.Combine( dir , name );
            File.WriteAllText( script , "#!/bin/sh\necho \"$0\" > '" + marker + "'\n" );
            Fresh.MakeExecutable( script );
            return marker;
        }

        private static bool Ran( string marker )
        {
            // Dialing starts a process that runs on its own, so this polls every 50 ms for up to
            // ten seconds.
            DateTime deadline = DateTime.Now.AddSeconds( 10 );
            while( !File.Exists( marker ) && DateTime.Now < deadline )
                System.Threading.Thread.Sleep( 50 );
            return File.Exists( marker );
        }

        [Fact]
        public void Audio_start_dials_the_number_through_the_Protocol_setting_and_IM_start_dials_nothing()
        {
            string dir = Fresh.Folder();
            string marker = Helper( dir , "+15550100" );
            Fresh.Key( App ).Dispose();
            // The Protocol value is prefixed to the number. Dialing tel:+15550100 must run
            // dir/+15550100, so the tel: part is expected to be dropped.
            Host.RegSetProtocol( dir + "/" );
            IAutomation automation = new Automation();

            IConversationWindow im = automation.StartConversation( AutomationModalities.uiaConversationModeInstantMessage , new [] { "tel:+15550100" } , new AutomationModalitySettings [0] , new object [0] );
            Assert.NotNull( im.Conversation );
            // Gives a wrongly started dial time to leave its marker before checking that none
            // exists.
            System.Threading.Thread.Sleep( 500 );
            Assert.False( File.Exists( marker ) );

            // Any audio or video flag makes the conversation dial the number.
            IConversationWindow call = automation.StartConversation( AutomationModalities.uiaConversationModeAudio | AutomationModalities.uiaConversationModeVideo , new [] { "tel:+15550100" } , new AutomationModalitySettings [0] , new object [0] );
            Assert.NotNull( call.Conversation );
            Assert.True( Ran( marker ) );
        }

        [Fact]
        public void Dial_defaults_to_the_callth_protocol()
        {
            string dir = Fresh.Folder();
            string marker = Helper( dir , "callth:+15550101" );
            string path = Environment.GetEnvironmentVariable( "PATH" );
            // The script named callth:+15550101 is found through PATH, which shows the protocol
            // used when none is set.
            Environment.SetEnvironmentVariable( "PATH" , dir + ":" + path );
            try
            {
                Host.Dial( "+15550101" );
                Assert.True( Ran( marker ) );
            }
            finally
            {
                // PATH is process-wide, so it is restored even if the assertion fails.
                Environment.SetEnvironmentVariable( "PATH" , path );
            }
        }

        #endregion
    }
}
