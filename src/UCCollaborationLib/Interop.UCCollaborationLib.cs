/*
 * Declares the COM event contracts a managed caller uses to receive notifications from the
 * unified-communications client objects: the client, the signed-in user, office integration,
 * contacts, the contact manager, client settings, conversations and conversation windows. Most
 * groups come as three parts: a dispatch sink interface whose methods the COM source calls, an
 * _Event interface that offers the same callbacks as .NET events, and one delegate per callback
 * with the sink method's exact parameters. Subscribing to an event on an object cast to the _Event
 * interface makes the runtime join the matching sink, found through the shared Guid, to the
 * source. TypeIdentifier marks these as embedded interop types, so they match same-named copies in
 * other assemblies.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UCCollaborationLib;

namespace UCCollaborationLib
{
	/// <summary>
	/// Sink for the client object's callbacks; InterfaceIsIDispatch means the source calls through
	/// IDispatch::Invoke by DispId, so the DispId values, not the declaration order, decide which
	/// method runs.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("953AE732-F53A-4116-AC1B-0321B3FB3DBA")]
	[TypeIdentifier]
	public interface _ILyncClientEvents
	{
		/// <summary>
		/// This callback alone receives its source as Client rather than LyncClient; its delegate
		/// keeps the same parameter types, and both must change together or the handler will not
		/// bind.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(100)]
		void OnStateChanged([In] [MarshalAs(UnmanagedType.Interface)] Client _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] ClientStateChangedEventData _eventData);

		/// <summary>
		/// Each sink parameter is marshalled in as a COM interface pointer, which arrives as the
		/// runtime wrapper for the event-data object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(101)]
		void OnNotificationReceived([In] [MarshalAs(UnmanagedType.Interface)] LyncClient _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] LyncClientNotificationReceivedEventData _eventData);

		/// <summary>
		/// Declared before DispId 102, which is harmless for a dispatch interface because Invoke
		/// looks members up by number; keep each number fixed when moving members around.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(103)]
		void OnCredentialRequested([In] [MarshalAs(UnmanagedType.Interface)] LyncClient _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] CredentialRequestedEventData _eventData);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(102)]
		void OnSignInDelayed([In] [MarshalAs(UnmanagedType.Interface)] LyncClient _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] SignInDelayedEventData _eventData);

		/// <summary>
		/// The DispIds used here are 100 to 103 and 105 to 107; a handler that is added for a new
		/// callback needs the number the source sends.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(105)]
		void OnCapabilitiesChanged([In] [MarshalAs(UnmanagedType.Interface)] LyncClient _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] PreferredCapabilitiesChangedEventData _eventData);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(106)]
		void OnDelegatorClientAdded([In] [MarshalAs(UnmanagedType.Interface)] LyncClient _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] DelegatorClientCollectionEventData _eventData);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(107)]
		void OnDelegatorClientRemoved([In] [MarshalAs(UnmanagedType.Interface)] LyncClient _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] DelegatorClientCollectionEventData _eventData);
	}

	/// <summary>
	/// Event-style view of _ILyncClientEvents; it carries the sink's Guid, and ComEventInterface
	/// names that sink, so adding a handler to one of these events hooks the sink method with the
	/// same name.
	/// </summary>
	[ComImport]
	[Guid("953AE732-F53A-4116-AC1B-0321B3FB3DBA")]
	[ComEventInterface(typeof(_ILyncClientEvents), typeof(_ILyncClientEvents))]
	[TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "UCCollaborationLib._ILyncClientEvents_Event")]
	public interface _ILyncClientEvents_Event
	{
		/// <summary>
		/// Each event name here must equal a sink method name, and its delegate must match that
		/// method's signature, or the connection cannot route the callback.
		/// </summary>
		event _ILyncClientEvents_OnStateChangedEventHandler OnStateChanged;

		event _ILyncClientEvents_OnNotificationReceivedEventHandler OnNotificationReceived;

		event _ILyncClientEvents_OnCredentialRequestedEventHandler OnCredentialRequested;

		event _ILyncClientEvents_OnSignInDelayedEventHandler OnSignInDelayed;

		event _ILyncClientEvents_OnCapabilitiesChangedEventHandler OnCapabilitiesChanged;

		event _ILyncClientEvents_OnDelegatorClientAddedEventHandler OnDelegatorClientAdded;

		event _ILyncClientEvents_OnDelegatorClientRemovedEventHandler OnDelegatorClientRemoved;
	}

	/// <summary>
	/// The delegates for the client events are listed alphabetically rather than in sink order;
	/// each identifier string gives the full type name that type equivalence matches on.
	/// </summary>
	[TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "UCCollaborationLib._ILyncClientEvents_OnCapabilitiesChangedEventHandler")]
	public delegate void _ILyncClientEvents_OnCapabilitiesChangedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] LyncClient _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] PreferredCapabilitiesChangedEventData _eventData);

	[TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "UCCollaborationLib._ILyncClientEvents_OnCredentialRequestedEventHandler")]
	public delegate void _ILyncClientEvents_OnCredentialRequestedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] LyncClient _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] CredentialRequestedEventData _eventData);

	[TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "UCCollaborationLib._ILyncClientEvents_OnDelegatorClientAddedEventHandler")]
	public delegate void _ILyncClientEvents_OnDelegatorClientAddedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] LyncClient _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] DelegatorClientCollectionEventData _eventData);

	[TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "UCCollaborationLib._ILyncClientEvents_OnDelegatorClientRemovedEventHandler")]
	public delegate void _ILyncClientEvents_OnDelegatorClientRemovedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] LyncClient _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] DelegatorClientCollectionEventData _eventData);

	[TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "UCCollaborationLib._ILyncClientEvents_OnNotificationReceivedEventHandler")]
	public delegate void _ILyncClientEvents_OnNotificationReceivedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] LyncClient _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] LyncClientNotificationReceivedEventData _eventData);

	[TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "UCCollaborationLib._ILyncClientEvents_OnSignInDelayedEventHandler")]
	public delegate void _ILyncClientEvents_OnSignInDelayedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] LyncClient _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] SignInDelayedEventData _eventData);

	/// <summary>
	/// Its first parameter is Client, mirroring OnStateChanged in the sink.
	/// </summary>
	[TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "UCCollaborationLib._ILyncClientEvents_OnStateChangedEventHandler")]
	public delegate void _ILyncClientEvents_OnStateChangedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] Client _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] ClientStateChangedEventData _eventData);

	/// <summary>
	/// Handler shape for an alert-level change on the signed-in user object, carrying the Self
	/// source and AlertLevelChangedEventData.
	/// </summary>
	[TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "UCCollaborationLib._ISelf2Events_OnAlertLevelChangedEventHandler")]
	public delegate void _ISelf2Events_OnAlertLevelChangedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] Self _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] AlertLevelChangedEventData _eventData);

	/// <summary>
	/// Sink for callbacks raised by the signed-in user object, with DispIds 1700 and 1701; the bare
	/// TypeIdentifier takes its identity from the Guid attribute.
	/// </summary>
	[ComImport]
	[Guid("06437ABB-C419-4B11-A474-1A2B02FBD646")]
	[TypeIdentifier]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _ISelfEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1700)]
		void OnPhonesChanged([In] [MarshalAs(UnmanagedType.Interface)] Self _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] PhonesChangedEventData _eventData);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1701)]
		void OnResiliencyModeChanged([In] [MarshalAs(UnmanagedType.Interface)] Self _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] ResiliencyModeChangedEventData _eventData);
	}

	/// <summary>
	/// Same Guid as _ISelfEvents, which is how the runtime pairs these two events with that sink's
	/// methods.
	/// </summary>
	[ComImport]
	[Guid("06437ABB-C419-4B11-A474-1A2B02FBD646")]
	[TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "UCCollaborationLib._ISelfEvents_Event")]
	[ComEventInterface(typeof(_ISelfEvents), typeof(_ISelfEvents))]
	public interface _ISelfEvents_Event
	{
		event _ISelfEvents_OnPhonesChangedEventHandler OnPhonesChanged;

		event _ISelfEvents_OnResiliencyModeChangedEventHandler OnResiliencyModeChanged;
	}

	[TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "UCCollaborationLib._ISelfEvents_OnPhonesChangedEventHandler")]
	public delegate void _ISelfEvents_OnPhonesChangedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] Self _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] PhonesChangedEventData _eventData);

	[TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "UCCollaborationLib._ISelfEvents_OnResiliencyModeChangedEventHandler")]
	public delegate void _ISelfEvents_OnResiliencyModeChangedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] Self _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] ResiliencyModeChangedEventData _eventData);

	/// <summary>
	/// Sink for the office-integration object; its only callback takes no arguments.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeIdentifier]
	[Guid("8C9B6953-33CC-4A04-9DA4-F71AE79DA0C0")]
	public interface _IUCOfficeIntegrationEvents
	{
		/// <summary>
		/// DispId 50 is the only number this sink answers to.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(50)]
		void OnShuttingDown();
	}

	/// <summary>
	/// Event view of the office-integration sink, paired through the shared Guid.
	/// </summary>
	[ComImport]
	[Guid("8C9B6953-33CC-4A04-9DA4-F71AE79DA0C0")]
	[TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "UCCollaborationLib._IUCOfficeIntegrationEvents_Event")]
	[ComEventInterface(typeof(_IUCOfficeIntegrationEvents), typeof(_IUCOfficeIntegrationEvents))]
	public interface _IUCOfficeIntegrationEvents_Event
	{
		event _IUCOfficeIntegrationEvents_OnShuttingDownEventHandler OnShuttingDown;
	}

	/// <summary>
	/// Parameterless, matching OnShuttingDown; a handler gets no reference to the object that is
	/// shutting down.
	/// </summary>
	[TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "UCCollaborationLib._IUCOfficeIntegrationEvents_OnShuttingDownEventHandler")]
	public delegate void _IUCOfficeIntegrationEvents_OnShuttingDownEventHandler();

	/// <summary>
	/// Contact sink; unlike the client and user sinks, its methods carry no DispId or MethodImpl
	/// attributes, so their dispatch numbers are the ones the runtime assigns.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("B1C6ECC3-1EA7-495D-9337-02FE4FB723F0")]
	[TypeIdentifier]
	public interface _IContactEvents
	{
		/// <summary>
		/// Every contact callback passes the Contact that raised it, so one handler can serve many
		/// contacts.
		/// </summary>
		void OnContactInformationChanged([In] [MarshalAs(UnmanagedType.Interface)] Contact _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] ContactInformationChangedEventData _eventData);

		void OnSettingChanged([In] [MarshalAs(UnmanagedType.Interface)] Contact _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] ContactSettingChangedEventData _eventData);

		void OnUriChanged([In] [MarshalAs(UnmanagedType.Interface)] Contact _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] UriChangedEventData _eventData);
	}

	/// <summary>
	/// Event view of _IContactEvents, tied to it through ComEventInterface and the shared Guid.
	/// </summary>
	[ComImport]
	[Guid("B1C6ECC3-1EA7-495D-9337-02FE4FB723F0")]
	[ComEventInterface(typeof(_IContactEvents), typeof(_IContactEvents))]
	[TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "UCCollaborationLib._IContactEvents_Event")]
	public interface _IContactEvents_Event
	{
		event _IContactEvents_OnContactInformationChangedEventHandler OnContactInformationChanged;

		event _IContactEvents_OnSettingChangedEventHandler OnSettingChanged;

		event _IContactEvents_OnUriChangedEventHandler OnUriChanged;
	}

	/// <summary>
	/// Contact delegates carry no TypeIdentifier, so they count as ordinary local types rather than
	/// embedded equivalents; their signatures must still match the sink methods.
	/// </summary>
	public delegate void _IContactEvents_OnContactInformationChangedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] Contact _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] ContactInformationChangedEventData _eventData);

	public delegate void _IContactEvents_OnSettingChangedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] Contact _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] ContactSettingChangedEventData _eventData);

	public delegate void _IContactEvents_OnUriChangedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] Contact _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] UriChangedEventData _eventData);

	/// <summary>
	/// Contact-manager sink for group list changes and search-provider state; group additions and
	/// removals share one event-data type.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("50D86EE2-288F-44F5-8144-69F6E3B24B90")]
	[TypeIdentifier]
	public interface _IContactManagerEvents
	{
		/// <summary>
		/// OnGroupAdded and OnGroupRemoved take the same GroupCollectionChangedEventData, so a
		/// handler tells them apart only by the event it was attached to.
		/// </summary>
		void OnGroupAdded([In] [MarshalAs(UnmanagedType.Interface)] ContactManager _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] GroupCollectionChangedEventData _eventData);

		void OnGroupRemoved([In] [MarshalAs(UnmanagedType.Interface)] ContactManager _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] GroupCollectionChangedEventData _eventData);

		void OnSearchProviderStateChanged([In] [MarshalAs(UnmanagedType.Interface)] ContactManager _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] SearchProviderStatusChangedEventData _eventData);
	}

	/// <summary>
	/// Event view of the contact-manager sink, paired through the shared Guid.
	/// </summary>
	[ComImport]
	[Guid("50D86EE2-288F-44F5-8144-69F6E3B24B90")]
	[ComEventInterface(typeof(_IContactManagerEvents), typeof(_IContactManagerEvents))]
	[TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "UCCollaborationLib._IContactManagerEvents_Event")]
	public interface _IContactManagerEvents_Event
	{
		event _IContactManagerEvents_OnGroupAddedEventHandler OnGroupAdded;

		event _IContactManagerEvents_OnGroupRemovedEventHandler OnGroupRemoved;

		event _IContactManagerEvents_OnSearchProviderStateChangedEventHandler OnSearchProviderStateChanged;
	}

	/// <summary>
	/// Like the contact delegates, these carry no TypeIdentifier.
	/// </summary>
	public delegate void _IContactManagerEvents_OnGroupAddedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] ContactManager _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] GroupCollectionChangedEventData _eventData);

	public delegate void _IContactManagerEvents_OnGroupRemovedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] ContactManager _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] GroupCollectionChangedEventData _eventData);

	public delegate void _IContactManagerEvents_OnSearchProviderStateChangedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] ContactManager _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] SearchProviderStatusChangedEventData _eventData);

	// IID not found in Microsoft's reference; declared as a plain interface.
	public interface _IClientSettingsEvents
	{
		/// <summary>
		/// Parameters here have no In or MarshalAs attributes, because this interface is ordinary
		/// managed code and nothing marshals these calls.
		/// </summary>
		void OnSettingChanged(ClientSettings _eventSource, ClientSettingChangedEventData _eventData);
	}

	/// <summary>
	/// No ComEventInterface ties this to _IClientSettingsEvents, so adding a handler attaches no
	/// COM connection; the event fires only when managed code raises it.
	/// </summary>
	public interface _IClientSettingsEvents_Event
	{
		event _IClientSettingsEvents_OnSettingChangedEventHandler OnSettingChanged;
	}

	/// <summary>
	/// Signature matches the sink's OnSettingChanged: the ClientSettings source and the change
	/// data.
	/// </summary>
	public delegate void _IClientSettingsEvents_OnSettingChangedEventHandler(ClientSettings _eventSource, ClientSettingChangedEventData _eventData);

	// IID not found in Microsoft's reference; declared as a plain interface.
	public interface _IConversationManagerEvents
	{
		/// <summary>
		/// All three conversation-manager callbacks share ConversationManagerEventData, so that
		/// type has to carry what each notification needs.
		/// </summary>
		void OnConversationAdded(ConversationManager _eventSource, ConversationManagerEventData _eventData);

		void OnConversationRemoved(ConversationManager _eventSource, ConversationManagerEventData _eventData);

		void OnSummarizerStatesChanged(ConversationManager _eventSource, ConversationManagerEventData _eventData);
	}

	/// <summary>
	/// A plain managed event interface; whatever implements it decides when and on which thread its
	/// events fire.
	/// </summary>
	public interface _IConversationManagerEvents_Event
	{
		event _IConversationManagerEvents_OnConversationAddedEventHandler OnConversationAdded;

		event _IConversationManagerEvents_OnConversationRemovedEventHandler OnConversationRemoved;

		event _IConversationManagerEvents_OnSummarizerStatesChangedEventHandler OnSummarizerStatesChanged;
	}

	/// <summary>
	/// One delegate per conversation-manager event, each with the sink method's parameter list.
	/// </summary>
	public delegate void _IConversationManagerEvents_OnConversationAddedEventHandler(ConversationManager _eventSource, ConversationManagerEventData _eventData);

	public delegate void _IConversationManagerEvents_OnConversationRemovedEventHandler(ConversationManager _eventSource, ConversationManagerEventData _eventData);

	public delegate void _IConversationManagerEvents_OnSummarizerStatesChangedEventHandler(ConversationManager _eventSource, ConversationManagerEventData _eventData);

	// IID not found in Microsoft's reference; declared as a plain interface.
	public interface _IConversationEvents
	{
		/// <summary>
		/// Every conversation callback takes the same Conversation source and
		/// ConversationEventData, so a handler tells the notifications apart only by which event it
		/// is attached to.
		/// </summary>
		void OnActionAvailabilityChanged(Conversation _eventSource, ConversationEventData _eventData);

		void OnContextDataReceived(Conversation _eventSource, ConversationEventData _eventData);

		void OnContextDataSent(Conversation _eventSource, ConversationEventData _eventData);

		void OnConversationContextAdded(Conversation _eventSource, ConversationEventData _eventData);

		/// <summary>
		/// Like its neighbours here, declared with no marshalling attributes.
		/// </summary>
		void OnConversationContextLinkClicked(Conversation _eventSource, ConversationEventData _eventData);

		void OnConversationContextRemoved(Conversation _eventSource, ConversationEventData _eventData);

		void OnInitialContextReceived(Conversation _eventSource, ConversationEventData _eventData);

		void OnInitialContextSent(Conversation _eventSource, ConversationEventData _eventData);

		void OnParticipantAdded(Conversation _eventSource, ConversationEventData _eventData);

		void OnParticipantRemoved(Conversation _eventSource, ConversationEventData _eventData);

		void OnPropertyChanged(Conversation _eventSource, ConversationEventData _eventData);

		/// <summary>
		/// The Conversation source is passed on every call, so one handler can serve many
		/// conversations.
		/// </summary>
		void OnStateChanged(Conversation _eventSource, ConversationEventData _eventData);
	}

	/// <summary>
	/// Twelve events, one per sink method with the same name; adding a callback means updating the
	/// sink, this interface and a delegate together.
	/// </summary>
	public interface _IConversationEvents_Event
	{
		event _IConversationEvents_OnActionAvailabilityChangedEventHandler OnActionAvailabilityChanged;

		event _IConversationEvents_OnContextDataReceivedEventHandler OnContextDataReceived;

		event _IConversationEvents_OnContextDataSentEventHandler OnContextDataSent;

		event _IConversationEvents_OnConversationContextAddedEventHandler OnConversationContextAdded;

		event _IConversationEvents_OnConversationContextLinkClickedEventHandler OnConversationContextLinkClicked;

		event _IConversationEvents_OnConversationContextRemovedEventHandler OnConversationContextRemoved;

		event _IConversationEvents_OnInitialContextReceivedEventHandler OnInitialContextReceived;

		event _IConversationEvents_OnInitialContextSentEventHandler OnInitialContextSent;

		event _IConversationEvents_OnParticipantAddedEventHandler OnParticipantAdded;

		event _IConversationEvents_OnParticipantRemovedEventHandler OnParticipantRemoved;

		event _IConversationEvents_OnPropertyChangedEventHandler OnPropertyChanged;

		event _IConversationEvents_OnStateChangedEventHandler OnStateChanged;
	}

	/// <summary>
	/// Conversation delegates in the same order as the events above, all sharing one parameter
	/// list.
	/// </summary>
	public delegate void _IConversationEvents_OnActionAvailabilityChangedEventHandler(Conversation _eventSource, ConversationEventData _eventData);

	public delegate void _IConversationEvents_OnContextDataReceivedEventHandler(Conversation _eventSource, ConversationEventData _eventData);

	public delegate void _IConversationEvents_OnContextDataSentEventHandler(Conversation _eventSource, ConversationEventData _eventData);

	public delegate void _IConversationEvents_OnConversationContextAddedEventHandler(Conversation _eventSource, ConversationEventData _eventData);

	public delegate void _IConversationEvents_OnConversationContextLinkClickedEventHandler(Conversation _eventSource, ConversationEventData _eventData);

	public delegate void _IConversationEvents_OnConversationContextRemovedEventHandler(Conversation _eventSource, ConversationEventData _eventData);

	public delegate void _IConversationEvents_OnInitialContextReceivedEventHandler(Conversation _eventSource, ConversationEventData _eventData);

	public delegate void _IConversationEvents_OnInitialContextSentEventHandler(Conversation _eventSource, ConversationEventData _eventData);

	public delegate void _IConversationEvents_OnParticipantAddedEventHandler(Conversation _eventSource, ConversationEventData _eventData);

	public delegate void _IConversationEvents_OnParticipantRemovedEventHandler(Conversation _eventSource, ConversationEventData _eventData);

	public delegate void _IConversationEvents_OnPropertyChangedEventHandler(Conversation _eventSource, ConversationEventData _eventData);

	public delegate void _IConversationEvents_OnStateChangedEventHandler(Conversation _eventSource, ConversationEventData _eventData);

	/// <summary>
	/// Conversation-window sink, again a COM dispatch interface with runtime-assigned dispatch
	/// numbers because its methods carry no DispId.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("9E0F8FCA-D9C9-47CD-87F4-5554217DFFCC")]
	[TypeIdentifier]
	public interface _IConversationWindowEvents
	{
		/// <summary>
		/// Attention and size-change requests each arrive with their own event-data type, holding
		/// what the window wants to have done.
		/// </summary>
		void OnNeedsAttention([In] [MarshalAs(UnmanagedType.Interface)] ConversationWindow _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] ConversationWindowNeedsAttentionEventData _eventData);

		void OnNeedsSizeChange([In] [MarshalAs(UnmanagedType.Interface)] ConversationWindow _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] ConversationWindowNeedsSizeChangeEventData _eventData);
	}

	/// <summary>
	/// Event view of the conversation-window sink, joined to it through the shared Guid and
	/// ComEventInterface.
	/// </summary>
	[ComImport]
	[Guid("9E0F8FCA-D9C9-47CD-87F4-5554217DFFCC")]
	[ComEventInterface(typeof(_IConversationWindowEvents), typeof(_IConversationWindowEvents))]
	[TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "UCCollaborationLib._IConversationWindowEvents_Event")]
	public interface _IConversationWindowEvents_Event
	{
		event _IConversationWindowEvents_OnNeedsAttentionEventHandler OnNeedsAttention;

		event _IConversationWindowEvents_OnNeedsSizeChangeEventHandler OnNeedsSizeChange;
	}

	/// <summary>
	/// Both window delegates receive the ConversationWindow that raised the event, passed as a COM
	/// interface.
	/// </summary>
	public delegate void _IConversationWindowEvents_OnNeedsAttentionEventHandler([In] [MarshalAs(UnmanagedType.Interface)] ConversationWindow _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] ConversationWindowNeedsAttentionEventData _eventData);

	public delegate void _IConversationWindowEvents_OnNeedsSizeChangeEventHandler([In] [MarshalAs(UnmanagedType.Interface)] ConversationWindow _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] ConversationWindowNeedsSizeChangeEventData _eventData);
}
