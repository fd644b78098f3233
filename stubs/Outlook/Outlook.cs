/*
 * Outlook stand-in. Outlook is not on this machine; this program does Outlook's part against the
 * product: it writes what the product's installer writes, starts the product through its own start
 * (Program.Main), and once the product registers itself as the default IM provider it creates the
 * registered class through the COM stand-in and makes the calls Outlook makes, printing each call and
 * answer. With "teams" it also plays Teams being up (registry and class), then Teams going away.
 * Usage: ElnedexOutlookStandIn.exe [teams] [contact URIs...]
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using UCCollaborationLib;
using Elnedex.Integration.MS.Outlook.IM;

namespace Stubs
{
    /// <summary>
    /// Main writes the provider's GUID key (and, with "teams", registers the Teams class and marks
    /// it up), then starts a 500 ms timer before calling Program.Main, which returns only when the
    /// product shuts down. Tick polls until the registry names this app as default with status 2,
    /// then calls Connect once. Without "teams" it ends the message loop straight away. With
    /// "teams" it marks Teams down and keeps polling until OnShuttingDown has arrived and the app
    /// has given up default and status, or 20 seconds pass. Either way Main then prints the final
    /// registry.
    /// </summary>
    public static class Outlook
    {
        private const string Providers = @"Software\IM Providers";
        private const string App = "ElnedexTeamHub";

        private static bool _Teams;
        private static List<string> _Contacts = new List<string>();
        private static IUCOfficeIntegration _Host;
        private static bool _ShuttingDown;
        private static DateTime _HandBackDeadline;
        private static Timer _Timer;

        [STAThread]
        public static int Main( string [] args )
        {
            _Teams = args.Length > 0 && args [0] == "teams";
            _Contacts.AddRange( args.Skip( _Teams ? 1 : 0 ) );
            if( _Contacts.Count == 0 )
                _Contacts.AddRange( new [] { "sip:alice@example.com" , "self@uc.local" } );

            using( RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey( Providers + @"\" + App ) )
                key.SetValue( "GUID" , "{" + Host.GUID + "}" );

            if( _Teams )
            {
                new RegistrationServices().RegisterTypeForComClients( typeof( Teams ) , System.Runtime.InteropServices.RegistrationClassContext.LocalServer , System.Runtime.InteropServices.RegistrationConnectionType.MultipleUse );
                SetTeams( 2 );
            }
            Print( "registry before", Describe() );

            _Timer = new Timer { Interval = 500 };
            _Timer.Tick += Tick;
            _Timer.Enabled = true;

            Program.Main( new string [0] );

            Print( "registry after Host.Shut", Describe() );
            Print( "OnShuttingDown arrived", _ShuttingDown );
            return 0;
        }

        private static void SetTeams( int upAndRunning )
        {
            using( RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey( Providers + @"\Teams" ) )
            {
                key.SetValue( "UpAndRunning" , upAndRunning , RegistryValueKind.DWord );
                key.SetValue( "ProcessId" , System.Diagnostics.Process.GetCurrentProcess().Id , RegistryValueKind.DWord );
            }
        }

        private static string Describe()
        {
            using( RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey( Providers + @"\" + App ) )
            using( RegistryKey providers = Microsoft.Win32.Registry.CurrentUser.OpenSubKey( Providers ) )
                return "DefaultIMApp=" + providers.GetValue( "DefaultIMApp" ) + " PreviousDefaultIMApp=" + providers.GetValue( "PreviousDefaultIMApp" )
                    + " UpAndRunning=" + key.GetValue( "UpAndRunning" ) + " ProcessId=" + key.GetValue( "ProcessId" );
        }

        private static void Tick( object sender , EventArgs e )
        {
            if( _Host == null )
            {
                if( Host.RegDefaultHost() != App || Host.RegGetHostStatus( App ) != 2 )
                    return;

                _Timer.Enabled = false;
                Print( "registry when ready" , Describe() );
                Connect();
                if( !_Teams )
                {
                    Application.ExitThread();
                    return;
                }

                Print( "Teams goes" , "UpAndRunning=0" );
                SetTeams( 0 );
                _HandBackDeadline = DateTime.Now.AddSeconds( 20 );
                _Timer.Enabled = true;
                return;
            }

            if( ( _ShuttingDown && Host.RegGetHostStatus( App ) == 0 && Host.RegDefaultHost() != App ) || DateTime.Now > _HandBackDeadline )
            {
                _Timer.Enabled = false;
                Print( "hand-back" , Describe() + " OnShuttingDown=" + _ShuttingDown );
                Application.ExitThread();
            }
        }

        private static void Connect()
        {
            using( RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey( Providers + @"\" + App ) )
                _Host = ( IUCOfficeIntegration )RegistrationServices.CoCreateInstance( new Guid( ( string )key.GetValue( "GUID" ) ) );
            ( ( UCOfficeIntegration )_Host ).OnShuttingDown += () => { _ShuttingDown = true; Print( "event" , "OnShuttingDown" ); };

            Print( "GetAuthenticationInfo(15.0.0.0)" , _Host.GetAuthenticationInfo( "15.0.0.0" ) );
            Print( "GetAuthenticationInfo(16.0.0.0)" , _Host.GetAuthenticationInfo( "16.0.0.0" ) );
            Print( "GetSupportedFeatures(15.0.0.0)" , ( int )_Host.GetSupportedFeatures( "15.0.0.0" ) );

            object client = Try( "GetInterface(oiInterfaceILyncClient)" , () => _Host.GetInterface( "15.0.0.0" , OIInterface.oiInterfaceILyncClient ) );
            if( client is ILyncClient )
                UseClient( ( ILyncClient )client );

            IAutomation automation = ( IAutomation )Try( "GetInterface(oiInterfaceIAutomation)" , () => _Host.GetInterface( "15.0.0.0" , OIInterface.oiInterfaceIAutomation ) );
            IConversationWindow im = automation.StartConversation( AutomationModalities.uiaConversationModeInstantMessage , new [] { _Contacts [0] } , new AutomationModalitySettings [0] , new object [0] );
            Print( "StartConversation(IM, " + _Contacts [0] + ")" , im + " Conversation=" + im.Conversation );
            IConversationWindow call = automation.StartConversation( AutomationModalities.uiaConversationModeAudio , new [] { "tel:+15550100" } , new AutomationModalitySettings [0] , new object [0] );
            Print( "StartConversation(Audio, tel:+15550100)" , call + " Conversation=" + call.Conversation );
        }

        private static void UseClient( ILyncClient client )
        {
            Print( "ILyncClient.State" , client.State );
            Print( "ILyncClient.Uri" , client.Uri );
            Print( "ILyncClient.Capabilities" , client.Capabilities );
            Print( "ILyncClient.Self" , client.Self );
            Print( "IClient2.Settings[ucClientSettingsEnableP2PVideo]" , ( ( IClient2 )client ).Settings [ClientSettingsType.ucClientSettingsEnableP2PVideo] );

            IContactManager manager = client.ContactManager;
            ContactSubscription subscription = manager.CreateSubscription();
            foreach( string uri in _Contacts )
            {
                UCCollaborationLib.Contact contact = manager.GetContactByUri( uri );
                contact.OnContactInformationChanged += ( source , data ) => Print( "event OnContactInformationChanged " + source.Uri , string.Join( "," , data.ChangedContactInformation ) );
                contact.OnSettingChanged += ( source , data ) => Print( "event OnSettingChanged " + source.Uri , data.Setting + "=" + data.Value );

                Print( "Contact.Uri" , contact.Uri );
                Print( "  availability" , contact.GetContactInformation( ContactInformationType.ucPresenceAvailability ) );
                object addresses = contact.GetContactInformation( ContactInformationType.ucPresenceInstantMessageAddresses );
                Print( "  IM addresses" , addresses == null ? "(none)" : string.Join( "," , ( string [] )addresses ) );
                Print( "  capabilities" , contact.GetContactInformation( ContactInformationType.ucPresenceCapabilities ) );
                ContactInformationDictionary batch = contact.BatchGetContactInformation( new [] { ContactInformationType.ucPresenceAvailability , ContactInformationType.ucPresenceActivity , ContactInformationType.ucPresenceContactType } );
                Print( "  BatchGetContactInformation" , string.Join( ", " , batch.Keys.Select( k => k + "=" + batch [k] ) ) );
                Print( "  CanStart(IM)" , contact.CanStart( ModalityTypes.ucModalityInstantMessage ) );

                subscription.AddContact( contact );
                contact.ChangeSetting( ContactSetting.ucContactTagged , true , null , null );
                object tagged;
                contact.Settings.TryGetValue( ContactSetting.ucContactTagged , out tagged );
                Print( "  Settings[ucContactTagged]" , tagged );
            }
            subscription.Subscribe( ( ContactSubscriptionRefreshRate )0 , new [] { ContactInformationType.ucPresenceAvailability } );
            Print( "ContactSubscription.Subscribe" , "done" );
        }

        private static object Try( string call , Func<object> f )
        {
            try
            {
                object answer = f();
                Print( call , answer );
                return answer;
            }
            catch( Exception ex )
            {
                Print( call , ex.GetType().Name + ": " + ex.Message );
                return null;
            }
        }

        private static void Print( string call , object answer )
        {
            Console.WriteLine( "[outlook] " + call + " -> " + ( answer ?? "null" ) );
        }
    }
}
