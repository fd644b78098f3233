/*
 * Presents a COM-visible conversation manager whose explicit IConversationManager members each log
 * their own name through the inherited Log as their first step. The three manager events can only
 * be raised from inside the class, through private helpers. Each helper checks for a subscriber
 * and passes this as the sender with null as the second argument. SummarizerStates reports one
 * fixed constant, whatever conversations exist.
 */
using System;
using System.Runtime.InteropServices;
using UCCollaborationLib;

namespace Elnedex.Integration.MS.Outlook.IM
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces(typeof(_IConversationManagerEvents))]
	[ComDefaultInterface(typeof(IConversationManager))]

	public class Conversations : Logger, ConversationManager
	{
		protected override string Tag
		{
			get
			{
				return "IML";
			}
		}

		#region _IConversationManagerEvents_Event

		public event _IConversationManagerEvents_OnConversationAddedEventHandler? OnConversationAdded;
		public event _IConversationManagerEvents_OnConversationRemovedEventHandler? OnConversationRemoved;
		public event _IConversationManagerEvents_OnSummarizerStatesChangedEventHandler? OnSummarizerStatesChanged;

		/// <summary>
		/// Invoking an event that has no subscribers would throw NullReferenceException, hence the
		/// check. The event arguments are passed as null.
		/// </summary>
		private void RaiseOnConversationAdded()
		{
			if (this.OnConversationAdded != null)
			{
				this.OnConversationAdded(this, null);
			}
		}

		private void RaiseOnConversationRemoved()
		{
			if (this.OnConversationRemoved != null)
			{
				this.OnConversationRemoved(this, null);
			}
		}

		private void RaiseOnSummarizerStatesChanged()
		{
			if (this.OnSummarizerStatesChanged != null)
			{
				this.OnSummarizerStatesChanged(this, null);
			}
		}

		#endregion _IConversationManagerEvents_Event

		#region IConversationManager
		UCCollaborationLib.Conversation IConversationManager.AddConversation()
		{
			Log("IConversationManager.AddConversation");
			throw new NotImplementedException();
		}
		ConversationCollection IConversationManager.Conversations
		{
			get
			{
				Log("IConversationManager.Conversations");
				throw new NotImplementedException();
			}
		}
		UCCollaborationLib.Conversation IConversationManager.JoinConference(string _conferenceUrl)
		{
			Log("IConversationManager.JoinConference");
			throw new NotImplementedException();
		}
		PreviousConversationsManagerDictionary IConversationManager.PreviousConversationsManagers
		{
			get
			{
				Log("IConversationManager.PreviousConversationsManagers");
				throw new NotImplementedException();
			}
		}
		ConversationSummarizerStates IConversationManager.SummarizerStates
		{
			get
			{
				Log("IConversationManager.SummarizerStates");
				// Returns the all-states flag whatever conversations exist.
				return ConversationSummarizerStates.ucConversationSummarizerAllStates;
			}
		}
		VoiceMailsManager IConversationManager.VoiceMailsManager
		{
			get
			{
				Log("IConversationManager.VoiceMailsManager");
				throw new NotImplementedException();
			}
		}
		#endregion IConversationManager
	}
}
