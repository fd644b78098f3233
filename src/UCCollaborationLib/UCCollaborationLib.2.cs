using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace UCCollaborationLib
{
[ComImport]
[Guid("12480BD4-072F-4763-B9FB-41B2CA54F9CD")]
[TypeIdentifier]
public interface IContactSettingChangedEventData
{
  [DispId(1610743808)] ContactSetting Setting
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] get;
  }

  [DispId(1610743809)] object Value
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
    [return: MarshalAs(UnmanagedType.Struct)]
    get;
  }
}

[ComImport]
[Guid("FD9000B3-479F-4B16-9D63-70A49E078946")]
[TypeIdentifier]
public interface IContactSettingDictionary
{
  [DispId(1610743808)] ContactSetting[] Keys
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
    [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)]
    get;
  }

  [DispId(1610743809)] object[] Values
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
    [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)]
    get;
  }

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743810)]
  bool TryGetValue([In] [MarshalAs(UnmanagedType.I4)] ContactSetting _key,
    [MarshalAs(UnmanagedType.Struct)] out object _value);

  [DispId(0)] object this[[In] [MarshalAs(UnmanagedType.I4)] ContactSetting _key]
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
    [return: MarshalAs(UnmanagedType.Struct)]
    get;
  }

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743812)]
  [return: MarshalAs(UnmanagedType.I4)]
  ContactSetting GetKeyAt([In] int _index);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743813)]
  [return: MarshalAs(UnmanagedType.Struct)]
  object GetValueAt([In] int _index);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743814)]
  bool ContainsKey([In] [MarshalAs(UnmanagedType.I4)] ContactSetting _key);

  [DispId(1610743815)] int Count
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
    get;
  }
}

[ComImport]
[Guid("95B8D3E8-F3D5-4DC0-BCFE-AB80C835DEA0")]
[TypeIdentifier]
public interface IContactSubscription
{
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743808)]
  void Subscribe([In] [MarshalAs(UnmanagedType.I4)] ContactSubscriptionRefreshRate _subscriptionFreshness,
    [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)]
    ContactInformationType[] _contactInformationTypes);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743809)]
  void Unsubscribe();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743810)]
  void AddContact([In] [MarshalAs(UnmanagedType.Interface)] Contact _contact);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743811)]
  void RemoveContact([In] [MarshalAs(UnmanagedType.Interface)] Contact _contact);

  [DispId(1610743812)] ContactSubscriptionRefreshRate LastSubscribedRefreshRate
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
    get;
  }

  [DispId(1610743813)] ContactInformationType[] LastSubscribedContactInformation
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
    [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)]
    get;
  }

  [DispId(1610743814)] Contact[] Contacts
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
    [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
    get;
  }

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743815)]
  void AddContactByUri([In] [MarshalAs(UnmanagedType.BStr)] string _contactUri);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743816)]
  void AddContacts([In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
    Contact[] _contacts);
}

[ComImport]
[Guid("533891F1-A460-43E6-8BDA-6D0D2C13ADDE")]
[TypeIdentifier]
public interface IConversation
{
  [DispId(1610743808)] ConversationState State
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
    get;
  }

  [DispId(1610743809)] Participant SelfParticipant
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
    [return: MarshalAs(UnmanagedType.Interface)]
    get;
  }

  [DispId(1610743810)] ModalityDictionary Modalities
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
    [return: MarshalAs(UnmanagedType.Interface)]
    get;
  }

  [DispId(1610743811)] ParticipantCollection Participants
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
    [return: MarshalAs(UnmanagedType.Interface)]
    get;
  }

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743812)]
  [return: MarshalAs(UnmanagedType.Interface)]
  Participant AddParticipant([In] [MarshalAs(UnmanagedType.IDispatch)]
    object _contactOrCollaborationEndpoint);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743813)]
  void RemoveParticipant([In] [MarshalAs(UnmanagedType.Interface)] Participant _participant);

  [DispId(1610743814)] ConversationContextList Contexts
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
    [return: MarshalAs(UnmanagedType.Interface)]
    get;
  }

  [DispId(1610743815)] ConversationHistory History
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
    [return: MarshalAs(UnmanagedType.Interface)]
    get;
  }

  [DispId(1610743816)] ConversationPropertyDictionary Properties
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
    [return: MarshalAs(UnmanagedType.Interface)]
    get;
  }

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743817)]
  [return: MarshalAs(UnmanagedType.Interface)]
  AsynchronousOperation SetProperty([In] [MarshalAs(UnmanagedType.I4)] ConversationProperty _propertyType,
    [In] [MarshalAs(UnmanagedType.Struct)] object _propertyValue,
    [In] [Optional] [MarshalAs(UnmanagedType.IUnknown)] object _conversationCallback,
    [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object _state);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743818)]
  [return: MarshalAs(UnmanagedType.Interface)]
  AsynchronousOperation SendInitialContext(
    [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)]
    ContextType[] _contextTypes,
    [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)]
    object[] _contextDatas,
    [In] [Optional] [MarshalAs(UnmanagedType.IUnknown)] object _conversationCallback,
    [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object _state);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743819)]
  [return: MarshalAs(UnmanagedType.Interface)]
  AsynchronousOperation SendContextData([In] [MarshalAs(UnmanagedType.BStr)] string _applicationId,
    [In] [MarshalAs(UnmanagedType.BStr)] string _dataType, [In] [MarshalAs(UnmanagedType.BStr)] string _data,
    [In] [Optional] [MarshalAs(UnmanagedType.IUnknown)] object _conversationCallback,
    [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object _state);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743820)]
  [return: MarshalAs(UnmanagedType.BStr)]
  string GetApplicationData([In] [MarshalAs(UnmanagedType.BStr)] string _appGuid);

  [DispId(1610743821)] ConversationManager ConversationManager
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743821)]
    [return: MarshalAs(UnmanagedType.Interface)]
    get;
  }

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743822)]
  [return: MarshalAs(UnmanagedType.Interface)]
  AsynchronousOperation Merge([In] [MarshalAs(UnmanagedType.Interface)] Conversation _conversation,
    [In] [MarshalAs(UnmanagedType.I4)] ModalityTypes _modalityTypes,
    [In] [Optional] [MarshalAs(UnmanagedType.IUnknown)] object _conversationCallback,
    [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object _state);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743823)]
  [return: MarshalAs(UnmanagedType.Interface)]
  AsynchronousOperation AdmitParticipants([In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
    Participant[] _participants,
    [In] [Optional] [MarshalAs(UnmanagedType.IUnknown)] object _conversationCallback,
    [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object _state);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743824)]
  [return: MarshalAs(UnmanagedType.Interface)]
  AsynchronousOperation DenyParticipants([In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
    Participant[] _participants, [In] [Optional] [MarshalAs(UnmanagedType.IUnknown)] object _conversationCallback,
    [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object _state);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743825)]
  [return: MarshalAs(UnmanagedType.Interface)]
  AsynchronousOperation Park([In] [Optional] [MarshalAs(UnmanagedType.IUnknown)] object _conversationCallback,
    [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object _state);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743826)]
  void End();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743827)]
  bool CanInvoke([In] [MarshalAs(UnmanagedType.I4)] ConversationAction _action);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743828)]
  bool CanSetProperty([In] [MarshalAs(UnmanagedType.I4)] ConversationProperty _convProperty);

  [DispId(1610743829)] ConversationDirection Direction
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743829)]
    get;
  }

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743830)]
  [return: MarshalAs(UnmanagedType.Interface)]
  AsynchronousOperation MuteParticipants(
    [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
    Participant[] _participants, [In] [Optional] [MarshalAs(UnmanagedType.IUnknown)] object _conversationCallback,
    [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object _state);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743831)]
  [return: MarshalAs(UnmanagedType.Interface)]
  AsynchronousOperation UnmuteParticipants(
    [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
    Participant[] _participants, [In] [Optional] [MarshalAs(UnmanagedType.IUnknown)] object _conversationCallback,
    [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object _state);
}

[ComImport]
[Guid("C31FB52D-9E9E-45AD-A102-5218E1685B78")]
[TypeIdentifier]
public interface IConversationManager
{
  [DispId(1610743808)] ConversationSummarizerStates SummarizerStates
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
    get;
  }

  [DispId(1610743809)] ConversationCollection Conversations
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
    [return: MarshalAs(UnmanagedType.Interface)]
    get;
  }

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743810)]
  [return: MarshalAs(UnmanagedType.Interface)]
  Conversation AddConversation();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743811)]
  [return: MarshalAs(UnmanagedType.Interface)]
  Conversation JoinConference([In] [MarshalAs(UnmanagedType.BStr)] string _conferenceUrl);

  [DispId(1610743812)] VoiceMailsManager VoiceMailsManager
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
    [return: MarshalAs(UnmanagedType.Interface)]
    get;
  }

  [DispId(1610743813)] PreviousConversationsManagerDictionary PreviousConversationsManagers
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
    [return: MarshalAs(UnmanagedType.Interface)]
    get;
  }
}

}
