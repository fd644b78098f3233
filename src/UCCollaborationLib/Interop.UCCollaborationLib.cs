using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UCCollaborationLib;

namespace UCCollaborationLib
{
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("953AE732-F53A-4116-AC1B-0321B3FB3DBA")]
	[TypeIdentifier]
	public interface _ILyncClientEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(100)]
		void OnStateChanged([In] [MarshalAs(UnmanagedType.Interface)] Client _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] ClientStateChangedEventData _eventData);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(101)]
		void OnNotificationReceived([In] [MarshalAs(UnmanagedType.Interface)] LyncClient _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] LyncClientNotificationReceivedEventData _eventData);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(103)]
		void OnCredentialRequested([In] [MarshalAs(UnmanagedType.Interface)] LyncClient _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] CredentialRequestedEventData _eventData);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(102)]
		void OnSignInDelayed([In] [MarshalAs(UnmanagedType.Interface)] LyncClient _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] SignInDelayedEventData _eventData);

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

	[ComImport]
	[ComEventInterface(typeof(_ILyncClientEvents), typeof(_ILyncClientEvents))]
	[TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "UCCollaborationLib._ILyncClientEvents_Event")]
	public interface _ILyncClientEvents_Event
	{
		event _ILyncClientEvents_OnStateChangedEventHandler OnStateChanged;

		event _ILyncClientEvents_OnNotificationReceivedEventHandler OnNotificationReceived;

		event _ILyncClientEvents_OnCredentialRequestedEventHandler OnCredentialRequested;

		event _ILyncClientEvents_OnSignInDelayedEventHandler OnSignInDelayed;

		event _ILyncClientEvents_OnCapabilitiesChangedEventHandler OnCapabilitiesChanged;

		event _ILyncClientEvents_OnDelegatorClientAddedEventHandler OnDelegatorClientAdded;

		event _ILyncClientEvents_OnDelegatorClientRemovedEventHandler OnDelegatorClientRemoved;
	}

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

	[TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "UCCollaborationLib._ILyncClientEvents_OnStateChangedEventHandler")]
	public delegate void _ILyncClientEvents_OnStateChangedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] Client _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] ClientStateChangedEventData _eventData);

	[TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "UCCollaborationLib._ISelf2Events_OnAlertLevelChangedEventHandler")]
	public delegate void _ISelf2Events_OnAlertLevelChangedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] Self _eventSource, [In] [MarshalAs(UnmanagedType.Interface)] AlertLevelChangedEventData _eventData);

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

	[ComImport]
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

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeIdentifier]
	[Guid("8C9B6953-33CC-4A04-9DA4-F71AE79DA0C0")]
	public interface _IUCOfficeIntegrationEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(50)]
		void OnShuttingDown();
	}

	[ComImport]
	[TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "UCCollaborationLib._IUCOfficeIntegrationEvents_Event")]
	[ComEventInterface(typeof(_IUCOfficeIntegrationEvents), typeof(_IUCOfficeIntegrationEvents))]
	public interface _IUCOfficeIntegrationEvents_Event
	{
		event _IUCOfficeIntegrationEvents_OnShuttingDownEventHandler OnShuttingDown;
	}

	[TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "UCCollaborationLib._IUCOfficeIntegrationEvents_OnShuttingDownEventHandler")]
	public delegate void _IUCOfficeIntegrationEvents_OnShuttingDownEventHandler();
}
