/*
 * Acts as the COM-visible client object: it implements ILyncClient, IClient and IClient2
 * explicitly and answers each request either from a fixed value or from one of the four objects it
 * owns, logging the request name first. The Contacts, Conversations, Self and ClientSettings
 * objects are created once with the client, and every interface hands out those same instances.
 * For example, the contact manager from ILyncClient, the one from IClient and
 * IClient2.PrivateContactManager are one object. The client state starts as signed-in, and only
 * RaiseOnStateChanged changes it; that method also fires OnStateChanged to COM sinks connected
 * through the ComSourceInterfaces attribute.
 */
using System;
using System.Data.Common;

using System.Runtime.InteropServices;


namespace Elnedex.Integration.MS.Outlook.IM
{
    //
    // Simulates the lync client
    //
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(UCCollaborationLib.ILyncClient))]
    [ComSourceInterfaces(typeof(UCCollaborationLib._ILyncClientEvents))]
    public class Client : Logger, UCCollaborationLib.LyncClient, UCCollaborationLib.Client2
    {
        //
        // State
        //
        private Contacts _Contacts = new Contacts();
        /// <summary>
        /// The owned objects are built by field initialisers, so every getter returns a non-null
        /// instance and the same instance on each call. Replacing one of these fields changes what
        /// all three interfaces expose at once.
        /// </summary>
        private Conversations _Conversations = new Conversations();
        private Self _MySelf = new Self();
        private ClientSettings _Settings = new ClientSettings();
        /// <summary>
        /// Starts as signed in, so callers see a usable client without any sign-in call;
        /// RaiseOnStateChanged is the only code here that writes this field.
        /// </summary>
        private UCCollaborationLib.ClientState _State = UCCollaborationLib.ClientState.ucClientStateSignedIn;

        #region ILyncClient

        UCCollaborationLib.LyncClientCapabilityTypes UCCollaborationLib.ILyncClient.Capabilities
        {
            get
            {
                Log("ILyncClient.Capabilities");

                // The two flags are combined with bitwise OR: instant messaging plus audio/video
                // call. No other capability bit is set, so no further capability is advertised.
                return UCCollaborationLib.LyncClientCapabilityTypes.ucCapabilityAudioVideoCall | UCCollaborationLib.LyncClientCapabilityTypes.ucCapabilityInstantMessage;
            }
        }

        UCCollaborationLib.ConferenceScheduler UCCollaborationLib.ILyncClient.ConferenceScheduler
        {
            get
            {
                Log("ILyncClient.ConferenceScheduler");

                throw new NotImplementedException();
            }
        }

        UCCollaborationLib.ContactManager UCCollaborationLib.ILyncClient.ContactManager
        {
            get
            {
                Log("ILyncClient.ContactManager");

                // Returns the shared Contacts instance; IClient.ContactManager and
                // IClient2.PrivateContactManager return this same object.
                return this.Contacts;
            }
        }

        UCCollaborationLib.ConversationManager UCCollaborationLib.ILyncClient.ConversationManager
        {
            get
            {
                Log("ILyncClient.ConversationManager");

                // The shared Conversations instance; IClient.ConversationManager returns the same
                // object.
                return this.Conversations;
            }
        }

        UCCollaborationLib.ApplicationRegistration UCCollaborationLib.ILyncClient.CreateApplicationRegistration(string _appGuid, string _appName)
        {
            Log("ILyncClient.CreateApplicationRegistration");

            throw new NotImplementedException();
        }

        UCCollaborationLib.DelegatorClient[] UCCollaborationLib.ILyncClient.DelegatorClients
        {
            get
            {
                Log("ILyncClient.DelegatorClients");

                throw new NotImplementedException();
            }
        }

        UCCollaborationLib.DeviceManager UCCollaborationLib.ILyncClient.DeviceManager
        {
            get
            {
                Log("ILyncClient.DeviceManager");

                throw new NotImplementedException();
            }
        }

        UCCollaborationLib.AsynchronousOperation UCCollaborationLib.ILyncClient.Initialize(string _clientName, string _version, string _clientShortName, string _clientNameAbbreviation, string _clientLongName, UCCollaborationLib.SupportedFeatures _supportedFeatures, object _CommunicatorClientCallback, object _state)
        {
            Log("ILyncClient.Initialize");

            throw new NotImplementedException();
        }

        bool UCCollaborationLib.ILyncClient.InSuppressedMode
        {
            get 
            {
                Log("ILyncClient.InSuppressedMode");

                // Constant false; nothing in the class changes it.
                return false; 
            }
        }        

        UCCollaborationLib.Self UCCollaborationLib.ILyncClient.Self
        {
            get
            {
                Log("ILyncClient.Self");

                // The single Self created with the client; IClient.Self returns the same object.
                return MySelf;
            }
        }

        UCCollaborationLib.AsynchronousOperation UCCollaborationLib.ILyncClient.Shutdown(object _CommunicatorClientCallback, object _state)
        {
            Log("ILyncClient.Shutdown");

            throw new NotImplementedException();
        }

        UCCollaborationLib.AsynchronousOperation UCCollaborationLib.ILyncClient.SignIn(string _userUri, string _domainAndUsername, string _password, object _CommunicatorClientCallback, object _state)
        {
            Log("ILyncClient.SignIn");

            throw new NotImplementedException();
        }

        UCCollaborationLib.SignInConfiguration UCCollaborationLib.ILyncClient.SignInConfiguration
        {
            get
            {
                Log("ILyncClient.SignInConfiguration");

                throw new NotImplementedException();
            }
        }

        UCCollaborationLib.AsynchronousOperation UCCollaborationLib.ILyncClient.SignOut(object _CommunicatorClientCallback, object _state)
        {
            Log("ILyncClient.SignOut");

            throw new NotImplementedException();
        }

        UCCollaborationLib.ClientState UCCollaborationLib.ILyncClient.State
        {
            get
            {
                // The current state is logged along with the request name, so the log shows what
                // each caller was told.
                Log("ILyncClient.State", _State );

                return _State;
            }
        }

        UCCollaborationLib.ClientType UCCollaborationLib.ILyncClient.Type
        {
            get
            {
                Log("ILyncClient.Type");

                return UCCollaborationLib.ClientType.ucClientTypeUC;
            }
        }

        string UCCollaborationLib.ILyncClient.Uri
        {
            get
            {
                Log("ILyncClient.Uri");

                // The same fixed address as IClient.Uri.
                return "sip:self@uc.local";
            }
        }

        UCCollaborationLib.Utilities UCCollaborationLib.ILyncClient.Utilities
        {
            get
            {
                Log("ILyncClient.Utilities");

                throw new NotImplementedException();
            }
        }


        #endregion


        #region IClient

        UCCollaborationLib.ConferenceScheduler UCCollaborationLib.IClient.ConferenceScheduler
        {
            get
            {
                // The IClient members log the same "ILyncClient.*" names as their ILyncClient
                // counterparts, so the log alone does not show which interface was called.
                Log("ILyncClient.ConferenceScheduler");

                throw new NotImplementedException();
            }
        }

        UCCollaborationLib.ContactManager UCCollaborationLib.IClient.ContactManager
        {
            get
            {
                Log("ILyncClient.ContactManager");

                // Same shared Contacts object as the ILyncClient path.
                return this.Contacts;
            }
        }

        UCCollaborationLib.ConversationManager UCCollaborationLib.IClient.ConversationManager
        {
            get
            {
                Log("ILyncClient.ConversationManager");

                return this.Conversations;
            }
        }

        UCCollaborationLib.Self UCCollaborationLib.IClient.Self
        {
            get
            {
                Log("ILyncClient.Self");

                return MySelf;
            }
        }

        UCCollaborationLib.ClientState UCCollaborationLib.IClient.State
        {
            get
            {
                // Reads the same _State field as ILyncClient.State, so both interfaces always
                // agree on the state.
                Log("ILyncClient.State", _State);

                return _State;
            }
        }

        UCCollaborationLib.ClientType UCCollaborationLib.IClient.Type
        {
            get
            {
                Log("ILyncClient.Type");

                return UCCollaborationLib.ClientType.ucClientTypeUC;
            }
        }

        string UCCollaborationLib.IClient.Uri
        {
            get
            {
                Log("ILyncClient.Uri");

                // Without its "sip:" prefix, this address equals the stored value that
                // Contact.GetContactInfo checks before it answers with an instant-message address.
                return "sip:self@uc.local";
            }
        }


        #endregion

        #region Client2

        UCCollaborationLib.ContactManager UCCollaborationLib.IClient2.PrivateContactManager
        {
            get
            {
                Log("IClient2.PrivateContactManager");

                // Hands out the same Contacts instance as ContactManager, so no separate private
                // contact list exists.
                return this.Contacts;
            }
        }

        UCCollaborationLib.RoomManager UCCollaborationLib.IClient2.RoomManager
        {
            get
            {
                Log("IClient2.RoomManager");

                throw new NotImplementedException();
            }
        }

        UCCollaborationLib.ClientSettings UCCollaborationLib.IClient2.Settings
        {
            get
            {
                Log("IClient2.Settings");

                // The shared ClientSettings object, whose indexer reads true for every setting
                // type.
                return Settings;
            }
        }

        #endregion

        protected override String Tag
        {
            // A short code distinct from the tags returned by the other classes here.
            get { return "CLI"; }
        }

        /// <summary>
        /// Public accessors for the owned objects; the explicit interface members route through
        /// them.
        /// </summary>
        public Contacts Contacts
        {
            get
            {
                return _Contacts;
            }
        }

        public Conversations Conversations
        {
            get
            {
                return _Conversations;
            }
        }

        public Self MySelf
        {
            get
            {
                return _MySelf;
            }
        }

        public ClientSettings Settings
        {
            get
            {
                return _Settings;
            }
        }

        #region ILyncClientEvents

        /// <summary>
        /// Events backing the _ILyncClientEvents source interface; COM sinks that connect to the
        /// client are bound to these by name.
        /// </summary>
        public event UCCollaborationLib._ILyncClientEvents_OnCapabilitiesChangedEventHandler OnCapabilitiesChanged;
        public event UCCollaborationLib._ILyncClientEvents_OnCredentialRequestedEventHandler OnCredentialRequested;
        public event UCCollaborationLib._ILyncClientEvents_OnDelegatorClientAddedEventHandler OnDelegatorClientAdded;
        public event UCCollaborationLib._ILyncClientEvents_OnDelegatorClientRemovedEventHandler OnDelegatorClientRemoved;
        public event UCCollaborationLib._ILyncClientEvents_OnNotificationReceivedEventHandler OnNotificationReceived;
        public event UCCollaborationLib._ILyncClientEvents_OnSignInDelayedEventHandler OnSignInDelayed;
        public event UCCollaborationLib._ILyncClientEvents_OnStateChangedEventHandler OnStateChanged;

        private void RaiseOnCapabilitiesChanged()
        {
            if (OnCapabilitiesChanged != null) OnCapabilitiesChanged(this, null);
        }
        private void RaiseOnCredentialRequested()
        {
            if (OnCredentialRequested != null) OnCredentialRequested(this, null);
        }
        private void RaiseOnDelegatorClientAdded()
        {
            if (OnDelegatorClientAdded != null) OnDelegatorClientAdded(this, null);
        }
        private void RaiseOnDelegatorClientRemoved()
        {
            if (OnDelegatorClientRemoved != null) OnDelegatorClientRemoved(this, null);
        }
        private void RaiseOnNotificationReceived()
        {
            if (OnNotificationReceived != null) OnNotificationReceived(this, null);
        }
        private void RaiseOnSignInDelayed()
        {
            if (OnSignInDelayed != null) OnSignInDelayed(this, null);
        }
        /// <summary>
        /// Internal entry point for changing the client state. It logs the requested state, returns
        /// early when nothing changes, and otherwise stores the new state and then notifies.
        /// Example: the state is SignedIn and the call passes another state X; _State becomes X and
        /// handlers receive ClientStateEvent(old SignedIn, new X). A second call with X returns
        /// early and raises no event.
        /// </summary>
        internal void RaiseOnStateChanged(UCCollaborationLib.ClientState state)
        {
            Log("RaiseOnStateChanged", state);

            // The old value is captured before it is overwritten so the event can report both
            // states.
            var oldState = _State;

            // When the requested state equals the current one, nothing happens, so repeated calls
            // never raise duplicate events.
            if (oldState == state) return;

            // The new state is stored before the event fires, so a handler that reads State inside
            // its callback already gets the new value.
            _State = state;

            // Handlers run synchronously on the calling thread; with no subscriber, the state
            // still changes, just without notice.
            if (OnStateChanged != null) OnStateChanged(this, new ClientStateEvent(oldState, state));
        }

        #endregion

    }
}
