/*
 * These tests drive a Client through the UC interfaces Outlook uses (ILyncClient, IClient,
 * IClient2) and reach contacts through its ContactManager. They pin fixed presence answers, event
 * raising and throttling, the dictionary and collection wrappers, and the log file. One test
 * writes a private field by reflection to pass the one-minute throttle without waiting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UCCollaborationLib;
using Xunit;

namespace Elnedex.Integration.MS.Outlook.IM.Tests
{
    public class ClientTests
    {
        /// <summary>
        /// xUnit builds a new ClientTests for each fact, so every test starts from a fresh Client
        /// in the signed-in state, and the state change in one test does not carry into another.
        /// </summary>
        private readonly Client _Client = new Client();

        /// <summary>
        /// Goes through ILyncClient.ContactManager so the contact comes from the manager the client
        /// hands out. That manager gives back the same object for the same uri string, so repeated
        /// calls here share one contact.
        /// </summary>
        private UCCollaborationLib.Contact Contact( string uri )
        {
            return ( ( ILyncClient )_Client ).ContactManager.GetContactByUri( uri );
        }

        #region Client

        [Fact]
        public void Client_answers_as_a_signed_in_UC_client_and_hands_out_one_set_of_objects()
        {
            // These assignments compile only because Client implements all three interfaces. The
            // asserts below then check that each interface view gives the same manager, self and
            // settings objects, not copies.
            ILyncClient lync = _Client;
            IClient client = _Client;
            IClient2 client2 = _Client;

            Assert.Equal( ClientState.ucClientStateSignedIn , lync.State );
            Assert.Equal( ClientState.ucClientStateSignedIn , client.State );
            Assert.Equal( ClientType.ucClientTypeUC , lync.Type );
            Assert.Equal( "sip:self@uc.local" , lync.Uri );
            Assert.Equal( "sip:self@uc.local" , client.Uri );
            Assert.Equal( LyncClientCapabilityTypes.ucCapabilityAudioVideoCall | LyncClientCapabilityTypes.ucCapabilityInstantMessage , lync.Capabilities );
            Assert.False( lync.InSuppressedMode );
            Assert.Same( lync.ContactManager , client.ContactManager );
            Assert.Same( lync.ContactManager , client2.PrivateContactManager );
            Assert.Same( lync.ConversationManager , client.ConversationManager );
            Assert.Same( lync.Self , client.Self );
            Assert.Same( _Client.Settings , client2.Settings );
            // SignInConfiguration is not answered, so a caller reading it gets
            // NotImplementedException.
            Assert.Throws<NotImplementedException>( () => lync.SignInConfiguration );
        }

        [Fact]
        public void RaiseOnStateChanged_reports_old_and_new_state_once_per_change()
        {
            var seen = new List<Tuple<object , ClientState , ClientState>>();
            _Client.OnStateChanged += ( source , data ) => seen.Add( Tuple.Create( ( object )source , data.OldState , data.NewState ) );

            _Client.RaiseOnStateChanged( ClientState.ucClientStateSigningOut );
            // The second call asks for the state the client is already in, so it must raise
            // nothing. SignedIn to SigningOut gives one tuple, and SigningOut to SigningOut gives
            // none, which leaves exactly one entry in seen.
            _Client.RaiseOnStateChanged( ClientState.ucClientStateSigningOut );

            Assert.Equal( new [] { Tuple.Create( ( object )_Client , ClientState.ucClientStateSignedIn , ClientState.ucClientStateSigningOut ) } , seen );
            Assert.Equal( ClientState.ucClientStateSigningOut , ( ( IClient )_Client ).State );
        }

        #endregion

        #region Contacts and contact presence

        [Fact]
        public void GetContactByUri_keeps_one_contact_per_uri_tied_to_its_manager()
        {
            IContactManager manager = ( ( ILyncClient )_Client ).ContactManager;

            UCCollaborationLib.Contact alice = manager.GetContactByUri( "alice@example.com" );

            Assert.Same( alice , manager.GetContactByUri( "alice@example.com" ) );
            Assert.NotSame( alice , manager.GetContactByUri( "sip:alice@example.com" ) );
            Assert.Same( manager , alice.ContactManager );
            Assert.Equal( "sip:alice@example.com" , alice.Uri );
            Assert.Equal( "sip:alice@example.com" , manager.GetContactByUri( "sip:alice@example.com" ).Uri );
            // Each CreateSubscription call makes a new subscription, while Groups hands back one
            // cached collection.
            Assert.NotSame( manager.CreateSubscription() , manager.CreateSubscription() );
            Assert.Same( manager.Groups , manager.Groups );
        }

        [Fact]
        public void GetContactInformation_answers_from_the_fixed_presence_table()
        {
            UCCollaborationLib.Contact self = Contact( "self@uc.local" );
            UCCollaborationLib.Contact other = Contact( "sip:self@uc.local" );

            Assert.Equal( ContactAvailability.ucAvailabilityNone , self.GetContactInformation( ContactInformationType.ucPresenceAvailability ) );
            Assert.Equal( new [] { "sip:self@uc.local" } , self.GetContactInformation( ContactInformationType.ucPresenceInstantMessageAddresses ) );
            Assert.Null( other.GetContactInformation( ContactInformationType.ucPresenceInstantMessageAddresses ) );
            Assert.Equal( ContactType.ucContactPresentityPerson , self.GetContactInformation( ContactInformationType.ucPresenceContactType ) );
            Assert.Equal( "None" , self.GetContactInformation( ContactInformationType.ucPresenceActivityId ) );
            Assert.Equal( "None" , self.GetContactInformation( ContactInformationType.ucPresenceActivity ) );
            Assert.Equal( 1 , self.GetContactInformation( ContactInformationType.ucPresenceDefaultNoteType ) );
            Assert.Equal( ContactCapabilities.ucAudioVideo | ContactCapabilities.ucIM , self.GetContactInformation( ContactInformationType.ucPresenceCapabilities ) );
            Assert.Null( self.GetContactInformation( ContactInformationType.ucPresencePhoto ) );
            object endpoints = self.GetContactInformation( ContactInformationType.ucPresenceContactEndpoints );
            Assert.Equal( 0 , ( ( IContactEndpointCollection )endpoints ).Count );
            // Endpoints come back as a new empty collection on every call, so holding one answer
            // and comparing it with the next gives different objects.
            Assert.NotSame( endpoints , self.GetContactInformation( ContactInformationType.ucPresenceContactEndpoints ) );
        }

        [Fact]
        public void BatchGetContactInformation_answers_each_type_and_raises_the_change_at_most_once_a_minute()
        {
            UCCollaborationLib.Contact alice = Contact( "alice@example.com" );
            var changes = new List<ContactInformationType []>();
            alice.OnContactInformationChanged += ( source , data ) => changes.Add( data.ChangedContactInformation );

            // Availability is asked twice but the batch holds 2 entries, one per distinct type.
            // Photo is present as a key even though its value is null.
            ContactInformationDictionary batch = alice.BatchGetContactInformation( new [] { ContactInformationType.ucPresenceAvailability , ContactInformationType.ucPresencePhoto , ContactInformationType.ucPresenceAvailability } );
            // This second batch call falls within a minute of the first, so it raises no change.
            // That is why changes holds a single entry, listing 8 types, after both calls.
            alice.BatchGetContactInformation( new [] { ContactInformationType.ucPresenceAvailability } );

            Assert.Equal( 2 , batch.Count );
            Assert.Equal( ContactAvailability.ucAvailabilityNone , batch [ContactInformationType.ucPresenceAvailability] );
            Assert.True( batch.ContainsKey( ContactInformationType.ucPresencePhoto ) );
            Assert.Single( changes );
            Assert.Equal( 8 , changes [0].Length );
            Assert.Contains( ContactInformationType.ucPresenceContactEndpoints , changes [0] );

            // Moves the private LastUpdate 61 seconds back so the next call is past the one-minute
            // window. Even an empty request then raises the change again.
            typeof( Contact ).GetField( "LastUpdate" , BindingFlags.NonPublic | BindingFlags.Instance ).SetValue( alice , DateTime.Now.AddSeconds( -61 ) );
            alice.BatchGetContactInformation( new ContactInformationType [0] );
            Assert.Equal( 2 , changes.Count );
            // A null request array is pinned to throw NullReferenceException rather than give an
            // empty batch.
            Assert.Throws<NullReferenceException>( () => alice.BatchGetContactInformation( null ) );
        }

        [Fact]
        public void CanStart_takes_only_instant_message_or_audio_video_alone()
        {
            UCCollaborationLib.Contact alice = Contact( "alice@example.com" );

            Assert.True( alice.CanStart( ModalityTypes.ucModalityInstantMessage ) );
            Assert.True( alice.CanStart( ModalityTypes.ucModalityAudioVideo ) );
            // Each modality on its own can start, but the two together cannot. Compare endpoint
            // CanStart, which takes the combined flags.
            Assert.False( alice.CanStart( ModalityTypes.ucModalityInstantMessage | ModalityTypes.ucModalityAudioVideo ) );
        }

        [Fact]
        public void ChangeSetting_stores_the_value_then_raises_OnSettingChanged()
        {
            UCCollaborationLib.Contact alice = Contact( "alice@example.com" );
            object tagged;
            // A new contact already holds ucContactTagged = false, so TryGetValue succeeds before
            // any change.
            Assert.True( alice.Settings.TryGetValue( ContactSetting.ucContactTagged , out tagged ) );
            Assert.Equal( false , tagged );
            object seenInHandler = null;
            IContactSettingChangedEventData seen = null;
            // The handler reads Settings from the source contact, so seenInHandler being true
            // shows the value is stored before OnSettingChanged is raised.
            alice.OnSettingChanged += ( source , data ) => { seen = data; seenInHandler = source.Settings [ContactSetting.ucContactTagged]; };

            // ChangeSetting gives null as its result while still storing the value and raising the
            // event.
            Assert.Null( alice.ChangeSetting( ContactSetting.ucContactTagged , true , null , null ) );

            Assert.Equal( ContactSetting.ucContactTagged , seen.Setting );
            Assert.Equal( true , seen.Value );
            Assert.Equal( true , seenInHandler );
            Assert.Equal( true , alice.Settings [ContactSetting.ucContactTagged] );
        }

        #endregion

        #region Dictionaries and collections

        [Fact]
        public void ContactInfo_reads_keys_and_values_in_one_order_and_misses_without_throwing()
        {
            var info = new ContactInfo();
            info.Info [ContactInformationType.ucPresenceActivity] = "None";
            info.Info [ContactInformationType.ucPresencePhoto] = null;
            IContactInformationDictionary dictionary = info;

            // Keys and Values come out in insertion order (Activity, then Photo), and GetKeyAt and
            // GetValueAt index that same order.
            Assert.Equal( new [] { ContactInformationType.ucPresenceActivity , ContactInformationType.ucPresencePhoto } , dictionary.Keys );
            Assert.Equal( new object [] { "None" , null } , dictionary.Values );
            Assert.Equal( ContactInformationType.ucPresencePhoto , dictionary.GetKeyAt( 1 ) );
            Assert.Equal( "None" , dictionary.GetValueAt( 0 ) );
            object value;
            Assert.True( dictionary.TryGetValue( ContactInformationType.ucPresencePhoto , out value ) );
            // A miss through TryGetValue gives false and a null value. The indexer instead throws
            // KeyNotFoundException, and GetKeyAt past the end throws IndexOutOfRangeException.
            Assert.False( dictionary.TryGetValue( ContactInformationType.ucPresenceAvailability , out value ) );
            Assert.Null( value );
            Assert.Throws<KeyNotFoundException>( () => dictionary [ContactInformationType.ucPresenceAvailability] );
            Assert.Throws<IndexOutOfRangeException>( () => dictionary.GetKeyAt( 2 ) );
        }

        [Fact]
        public void ContactSettings_reads_back_what_was_stored()
        {
            var settings = new ContactSettings();
            settings.Info [ContactSetting.ucContactTagged] = true;
            IContactSettingDictionary dictionary = settings;

            Assert.Equal( 1 , dictionary.Count );
            Assert.True( dictionary.ContainsKey( ContactSetting.ucContactTagged ) );
            Assert.Equal( new [] { ContactSetting.ucContactTagged } , dictionary.Keys );
            Assert.Equal( new object [] { true } , dictionary.Values );
            Assert.Equal( ContactSetting.ucContactTagged , dictionary.GetKeyAt( 0 ) );
            Assert.Equal( true , dictionary.GetValueAt( 0 ) );
            Assert.Equal( true , dictionary [ContactSetting.ucContactTagged] );
            // Info is the live backing dictionary: clearing it empties what the wrapper reports,
            // so the wrapper reads through rather than from a copy.
            settings.Info.Clear();
            object value;
            Assert.False( dictionary.TryGetValue( ContactSetting.ucContactTagged , out value ) );
            Assert.Throws<KeyNotFoundException>( () => dictionary [ContactSetting.ucContactTagged] );
        }

        [Fact]
        public void ContactEndpoints_keeps_endpoints_in_order_like_a_list()
        {
            // The collection is built with a null owner, and adding, replacing and removing still
            // work without it.
            IContactEndpointCollection endpoints = new ContactEndpoints( null );
            var work = new ContactEndpoint { Uri = "tel:+15550100" , Type = ContactEndpointType.ucContactEndpointTypeWorkPhone , DisplayName = "Work" };
            var mobile = new ContactEndpoint { Uri = "tel:+15550101" , Type = ContactEndpointType.ucContactEndpointTypeMobilePhone };

            endpoints.Add( work );
            // Adding the same endpoint twice is allowed. Index 1 is then replaced, leaving work at
            // 0 and mobile at 1.
            endpoints.Add( work );
            endpoints [1] = mobile;

            Assert.Equal( 2 , endpoints.Count );
            Assert.Equal( 1 , endpoints.IndexOf( mobile ) );
            Assert.Equal( new UCCollaborationLib.ContactEndpoint [] { work , mobile } , endpoints.Cast<UCCollaborationLib.ContactEndpoint>() );
            Assert.Equal( "tel:+15550100" , endpoints [0].Uri );
            // An endpoint answers true even for both modalities together, unlike Contact.CanStart.
            Assert.True( endpoints [0].CanStart( ModalityTypes.ucModalityInstantMessage | ModalityTypes.ucModalityAudioVideo ) );
            endpoints.RemoveAt( 0 );
            Assert.Equal( -1 , endpoints.IndexOf( work ) );
            // After RemoveAt(0) only mobile remains at index 0, so index 1 is out of range and
            // throws ArgumentOutOfRangeException, as a List does.
            Assert.Throws<ArgumentOutOfRangeException>( () => endpoints.RemoveAt( 1 ) );
            endpoints.Clear();
            Assert.Equal( 0 , endpoints.Count );
        }

        #endregion

        #region Subscription, groups, conversations, settings and the log

        [Fact]
        public void Subscription_groups_conversations_and_client_settings_answer_Outlook()
        {
            IContactManager manager = ( ( ILyncClient )_Client ).ContactManager;
            ContactSubscription subscription = manager.CreateSubscription();
            UCCollaborationLib.Contact alice = manager.GetContactByUri( "alice@example.com" );
            subscription.AddContact( alice );
            // Subscribe, Unsubscribe and RemoveContact are checked only for not throwing.
            // AddContactByUri is the one subscription call that is not implemented.
            subscription.Subscribe( ( ContactSubscriptionRefreshRate )0 , new [] { ContactInformationType.ucPresenceAvailability } );
            subscription.Unsubscribe();
            subscription.RemoveContact( alice );
            Assert.Throws<NotImplementedException>( () => subscription.AddContactByUri( "bob@example.com" ) );

            GroupCollection groups = manager.Groups;
            Assert.Equal( 0 , groups.Count );
            Assert.Equal( 0 , groups.GetGroupsByType( GroupType.ucCustomGroup ).Count );
            // A Group is built straight on the manager's group collection, which the cast to
            // Groups requires. Its ContactManager comes out as that same manager.
            IGroup group = new Group( ( Groups )groups , "1" , "Friends" );
            Assert.Equal( "1" , group.Id );
            Assert.Equal( "Friends" , group.Name );
            Assert.Equal( GroupType.ucCustomGroup , group.Type );
            Assert.Equal( 0 , group.Count );
            Assert.Same( manager , group.ContactManager );

            Assert.Equal( ConversationSummarizerStates.ucConversationSummarizerAllStates , ( ( ILyncClient )_Client ).ConversationManager.SummarizerStates );
            IClientSettings settings = ( ( IClient2 )_Client ).Settings;
            Assert.True( settings.CanSetValue( ClientSettingsType.ucClientSettingsTelephonyMode ) );
            settings [ClientSettingsType.ucClientSettingsTelephonyMode] = 5;
            // Reading the telephony mode back gives true, not the 5 written. The test pins the
            // getter's fixed answer.
            Assert.Equal( true , settings [ClientSettingsType.ucClientSettingsTelephonyMode] );
        }

        [Fact]
        public void Log_writes_one_line_per_call_to_the_log_in_the_temp_folder()
        {
            // The log path is fixed: the temp folder joined with elnedex-outlook-im.log.
            Assert.Equal( Path.Combine( Path.GetTempPath() , "elnedex-outlook-im.log" ) , Logger.LogPath );
            // This first read makes sure the log file exists before its lines are counted.
            // Otherwise ReadAllLines could throw FileNotFoundException on a fresh machine.
            ClientState state = ( ( ILyncClient )_Client ).State;
            int before = File.ReadAllLines( Logger.LogPath ).Length;

            // One more State read must add exactly one line. It starts with "TH:CLI - [" and ends
            // with the call name, its answer and a closing "|".
            state = ( ( ILyncClient )_Client ).State;

            string [] lines = File.ReadAllLines( Logger.LogPath );
            Assert.Equal( before + 1 , lines.Length );
            Assert.StartsWith( "TH:CLI - [" , lines.Last() );
            Assert.EndsWith( "] - ILyncClient.State : ucClientStateSignedIn|" , lines.Last() );
        }

        #endregion
    }
}
