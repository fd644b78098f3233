/*
 * Carries the old and new client state to OnStateChanged handlers. Client.RaiseOnStateChanged
 * builds one instance for each real state change; the values are fixed at construction and exposed
 * read-only through IClientStateChangedEventData.
 */
using System;
using System.Data.Common;

using System.Runtime.InteropServices;


namespace Elnedex.Integration.MS.Outlook.IM
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(UCCollaborationLib.IClientStateChangedEventData))]
    public class ClientStateEvent : Logger, UCCollaborationLib.ClientStateChangedEventData
    {

        //
        // State
        //
        private UCCollaborationLib.ClientState _NewState;
        private UCCollaborationLib.ClientState _OldState;

        //
        // Init
        //
        public ClientStateEvent(UCCollaborationLib.ClientState oldState, UCCollaborationLib.ClientState newState)
        {
            // The constructor takes the old state first and then the new one, matching the call in
            // Client.RaiseOnStateChanged; swapping the arguments there would reverse the
            // transition handlers see.
            _OldState = oldState;
            _NewState = newState;
        }

        protected override String Tag
        {
            get { return "STC"; }
        }

        #region IClientStateChangedEventData

        UCCollaborationLib.ClientState UCCollaborationLib.IClientStateChangedEventData.NewState
        {
            get { return _NewState; }
        }

        UCCollaborationLib.ClientState UCCollaborationLib.IClientStateChangedEventData.OldState
        {
            get { return _OldState; }
        }

        int UCCollaborationLib.IClientStateChangedEventData.StatusCode
        {
            // Every transition reports status code 0.
            get { return 0;  }
        }

        #endregion

    }
}
