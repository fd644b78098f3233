/*
 * Starts a conversation on a COM request. It takes the first participant URI as the destination
 * and dials it through Host only when the audio bit is set. It returns a ConversationWindow for
 * that destination in every case.
 */
using System.Runtime.InteropServices;
using UCCollaborationLib;

namespace Elnedex.Integration.MS.Outlook.IM
{
    [ComVisible( true )]
    [ClassInterface( ClassInterfaceType.None )]
    [ComDefaultInterface( typeof( IAutomation ) )]
    public class Automation : Logger, UCCollaborationLib.Automation
    {
        protected override string Tag => "AUT";

        UCCollaborationLib.ConversationWindow IAutomation.StartConversation( AutomationModalities _conversationModes , string [] _participantUris , AutomationModalitySettings [] _contextTypes , object [] _contextDatas )
        {
            Log( "IAutomation.StartConversation" , _conversationModes , string.Join( ";" , _participantUris ) );

            string destination = _participantUris [0];

            if( ( _conversationModes & AutomationModalities.uiaConversationModeAudio ) != 0 )
            {
                // Only the part after the first colon is dialed, so "tel:100" dials "100"; a URI
                // with no colon is dialed whole.
                int scheme = destination.IndexOf( ':' );
                Host.Dial( scheme < 0 ? destination : destination.Substring( scheme + 1 ) );
            }

            return new ConversationWindow( destination );
        }
    }
}
