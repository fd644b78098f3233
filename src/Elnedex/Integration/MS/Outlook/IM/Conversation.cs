/*
 * Serves as a COM-visible conversation object built for one destination string. ConversationWindow
 * creates it and returns it from its Conversation property. ClassInterfaceType.None limits COM
 * callers to the IConversation default interface and the _IConversationEvents source interface.
 * Every IConversation member is implemented explicitly, so it can be reached only through that
 * interface. Apart from the destination, the class holds no state.
 */
using System;
using System.Runtime.InteropServices;
using UCCollaborationLib;

namespace Elnedex.Integration.MS.Outlook.IM
{
	/// <summary>
	/// ComSourceInterfaces exposes the public events below to COM clients as connection-point
	/// events. The event names must match the members of _IConversationEvents for a COM sink to
	/// bind to them.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IConversation))]
	[ComSourceInterfaces(typeof(_IConversationEvents))]
	public class Conversation : UCCollaborationLib.Conversation
	{
		/// <summary>
		/// Stores the destination exactly as given, with no check, so a null or empty string is
		/// kept as well.
		/// </summary>
		public Conversation(string destination)
		{
			_Destination = destination;
		}

		#region _IConversationEvents_Event

		/// <summary>
		/// Each handler starts unset, which is why the types are nullable. Raising any of these
		/// events needs a null check or the ?. operator.
		/// </summary>
		public event _IConversationEvents_OnActionAvailabilityChangedEventHandler? OnActionAvailabilityChanged;
		public event _IConversationEvents_OnContextDataReceivedEventHandler? OnContextDataReceived;
		public event _IConversationEvents_OnContextDataSentEventHandler? OnContextDataSent;
		public event _IConversationEvents_OnConversationContextAddedEventHandler? OnConversationContextAdded;
		public event _IConversationEvents_OnConversationContextLinkClickedEventHandler? OnConversationContextLinkClicked;
		public event _IConversationEvents_OnConversationContextRemovedEventHandler? OnConversationContextRemoved;
		public event _IConversationEvents_OnInitialContextReceivedEventHandler? OnInitialContextReceived;
		public event _IConversationEvents_OnInitialContextSentEventHandler? OnInitialContextSent;
		public event _IConversationEvents_OnParticipantAddedEventHandler? OnParticipantAdded;
		public event _IConversationEvents_OnParticipantRemovedEventHandler? OnParticipantRemoved;
		public event _IConversationEvents_OnPropertyChangedEventHandler? OnPropertyChanged;
		public event _IConversationEvents_OnStateChangedEventHandler? OnStateChanged;

		#endregion _IConversationEvents_Event

		#region Implementation

		private string _Destination;

		#endregion Implementation

		#region IConversation

		Participant IConversation.AddParticipant(dynamic _contactOrCollaborationEndpoint)
		{
			throw new NotImplementedException();
		}
		AsynchronousOperation IConversation.AdmitParticipants(Participant[] _participants, dynamic? _conversationCallback, dynamic? _state)
		{
			throw new NotImplementedException();
		}
		bool IConversation.CanInvoke(ConversationAction _action)
		{
			throw new NotImplementedException();
		}
		bool IConversation.CanSetProperty(ConversationProperty _convProperty)
		{
			throw new NotImplementedException();
		}
		ConversationContextList IConversation.Contexts
		{
			get
			{
				throw new NotImplementedException();
			}
		}
		ConversationManager IConversation.ConversationManager
		{
			get
			{
				throw new NotImplementedException();
			}
		}
		AsynchronousOperation IConversation.DenyParticipants(Participant[] _participants, dynamic? _conversationCallback, dynamic? _state)
		{
			throw new NotImplementedException();
		}
		ConversationDirection IConversation.Direction
		{
			get
			{
				throw new NotImplementedException();
			}
		}
		void IConversation.End()
		{
			throw new NotImplementedException();
		}
		string IConversation.GetApplicationData(string _appGuid)
		{
			throw new NotImplementedException();
		}
		ConversationHistory IConversation.History
		{
			get
			{
				throw new NotImplementedException();
			}
		}
		/// <summary>
		/// The parameter uses the library's Conversation type with its full name, because this
		/// class has the same name.
		/// </summary>
		AsynchronousOperation IConversation.Merge(UCCollaborationLib.Conversation _conversation, ModalityTypes _modalityTypes, dynamic? _conversationCallback, dynamic? _state)
		{
			throw new NotImplementedException();
		}
		ModalityDictionary IConversation.Modalities
		{
			get
			{
				throw new NotImplementedException();
			}
		}
		AsynchronousOperation IConversation.MuteParticipants(Participant[] _participants, dynamic? _conversationCallback, dynamic? _state)
		{
			throw new NotImplementedException();
		}
		AsynchronousOperation IConversation.Park(dynamic? _conversationCallback, dynamic? _state)
		{
			throw new NotImplementedException();
		}
		ParticipantCollection IConversation.Participants
		{
			get
			{
				throw new NotImplementedException();
			}
		}
		ConversationPropertyDictionary IConversation.Properties
		{
			get
			{
				throw new NotImplementedException();
			}
		}
		void IConversation.RemoveParticipant(Participant _participant)
		{
			throw new NotImplementedException();
		}
		Participant IConversation.SelfParticipant
		{
			get
			{
				throw new NotImplementedException();
			}
		}
		AsynchronousOperation IConversation.SendContextData(string _applicationId, string _dataType, string _data, dynamic? _conversationCallback, dynamic? _state)
		{
			throw new NotImplementedException();
		}
		AsynchronousOperation IConversation.SendInitialContext(ContextType[] _contextTypes, dynamic[] _contextDatas, dynamic? _conversationCallback, dynamic? _state)
		{
			throw new NotImplementedException();
		}
		AsynchronousOperation IConversation.SetProperty(ConversationProperty _propertyType, dynamic _propertyValue, dynamic? _conversationCallback, dynamic? _state)
		{
			throw new NotImplementedException();
		}
		ConversationState IConversation.State
		{
			get
			{
				throw new NotImplementedException();
			}
		}
		AsynchronousOperation IConversation.UnmuteParticipants(Participant[] _participants, dynamic? _conversationCallback, dynamic? _state)
		{
			throw new NotImplementedException();
		}
		#endregion IConversation
	}
}
