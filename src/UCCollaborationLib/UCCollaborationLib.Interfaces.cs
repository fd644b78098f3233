/*
 * Declares the COM interfaces through which the client object model is exchanged. ComImport
 * interfaces carry a Guid and TypeIdentifier, so calls go through a vtable laid out in declaration
 * order, and they are equivalent to identically identified types elsewhere. Most have a twin with
 * the same Guid that adds an events interface. Interfaces without ComImport are ordinary .NET
 * contracts. The empty interfaces at the end only give signatures a type.
 */
using System;
using System.Collections;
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
  /// <summary>
  /// DispIds in each interface start at the same base and rise by one per member in declaration
  /// order, and that order also fixes the vtable slots. Inserting, removing or reordering a member
  /// shifts every later slot and breaks calls from COM.
  /// </summary>
  [DispId(1610743808)] ContactSetting Setting
  {
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] get;
  }

  [DispId(1610743809)] object Value
  {
    // Struct marshaling sends the value as a VARIANT, so the boxed object must be of a type that
    // converts to one. ContactSettingChanged returns whatever object it was constructed with.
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
  /// <summary>
  /// Keys come back as a SafeArray of VT_I4 integers and Values as a SafeArray of VT_VARIANT.
  /// </summary>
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

  /// <summary>
  /// The found flag is the return value, and the value comes back through the out parameter as a
  /// VARIANT; the enum key is sent as a four-byte integer.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743810)]
  bool TryGetValue([In] [MarshalAs(UnmanagedType.I4)] ContactSetting _key,
    [MarshalAs(UnmanagedType.Struct)] out object _value);

  /// <summary>
  /// DispId 0 makes this indexer the dispatch default member, so late-bound callers can index the
  /// dictionary without naming the property.
  /// </summary>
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
  /// <summary>
  /// The enum array goes out as a SafeArray of VT_I4, so every ContactInformationType is sent as
  /// its integer value.
  /// </summary>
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

  /// <summary>
  /// VT_DISPATCH SafeArrays marshal each element as an IDispatch pointer, so every contact in the
  /// array must be reachable that way.
  /// </summary>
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
  /// <summary>
  /// Read-only properties return interface pointers marshaled as UnmanagedType.Interface, so
  /// callers receive the typed interface rather than a bare IDispatch.
  /// </summary>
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

  /// <summary>
  /// The argument is marshaled as IDispatch, so either a contact or an endpoint object can pass
  /// through the same parameter.
  /// </summary>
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

  /// <summary>
  /// The asynchronous members share one pattern: they return an AsynchronousOperation, send the
  /// callback as IUnknown and the state as a VARIANT, and mark both trailing parameters Optional so
  /// COM callers may leave them out.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743817)]
  [return: MarshalAs(UnmanagedType.Interface)]
  AsynchronousOperation SetProperty([In] [MarshalAs(UnmanagedType.I4)] ConversationProperty _propertyType,
    [In] [MarshalAs(UnmanagedType.Struct)] object _propertyValue,
    [In] [Optional] [MarshalAs(UnmanagedType.IUnknown)] object _conversationCallback,
    [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object _state);

  /// <summary>
  /// Context types and context data travel as two separate SafeArrays, one VT_I4 and one
  /// VT_VARIANT.
  /// </summary>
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

  /// <summary>
  /// GetApplicationData takes and returns BSTR strings synchronously, unlike SendContextData, which
  /// reports through an AsynchronousOperation.
  /// </summary>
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

  /// <summary>
  /// End takes no callback and returns nothing, unlike the other conversation actions.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610743826)]
  void End();

  /// <summary>
  /// CanInvoke and CanSetProperty send their enum as a four-byte integer. ConversationAction and
  /// ConversationProperty have no named members, so any value is passed as a bare number.
  /// </summary>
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
  /// <summary>
  /// SummarizerStates returns a ConversationSummarizerStates, whose only named value is zero.
  /// </summary>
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

  /// <summary>
  /// AddConversation and JoinConference return the Conversation directly as an interface pointer
  /// rather than through an AsynchronousOperation.
  /// </summary>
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

[ComImport]
[Guid("6A222195-F65E-467F-8F77-EB180BD85288")]
[TypeIdentifier]
public interface IUCOfficeIntegration
{
  /// <summary>
  /// These members have no MarshalAs or DispId on their results. Their string parameters are marked
  /// BSTR, and only declaration order ties them to the vtable.
  /// </summary>
  string GetAuthenticationInfo([In] [MarshalAs(UnmanagedType.BStr)] string _version);

  /// <summary>
  /// GetInterface returns the object as a late-bound IDispatch, so the caller must cast it to the
  /// interface it asked for with OIInterface.
  /// </summary>
  [return: MarshalAs(UnmanagedType.IDispatch)]
  object GetInterface([In] [MarshalAs(UnmanagedType.BStr)] string _version, [In] OIInterface _interface);

  OIFeature GetSupportedFeatures([In] [MarshalAs(UnmanagedType.BStr)] string _version);
}

/// <summary>
/// This interface shares its Guid with IUCOfficeIntegration, so a request for either names the same
/// COM interface; it adds only the event interface.
/// </summary>
[ComImport]
[Guid("6A222195-F65E-467F-8F77-EB180BD85288")]
[TypeIdentifier]
public interface UCOfficeIntegration : IUCOfficeIntegration, _IUCOfficeIntegrationEvents_Event
{
}

[ComImport]
[Guid("EE9F3E74-AC61-469E-80D6-E22BF4EEFF5C")]
[TypeIdentifier]
public interface IClient
{
  ConferenceScheduler ConferenceScheduler { get; }
  ContactManager ContactManager { get; }
  ConversationManager ConversationManager { get; }
  Self Self { get; }
  ClientState State { get; }
  ClientType Type { get; }
  string Uri { get; }
}

[ComImport]
[Guid("EE9F3E74-AC61-469E-80D6-E22BF4EEFF5C")]
[TypeIdentifier]
public interface Client : IClient
{
}

[ComImport]
[Guid("C413A27F-601E-4261-B9E3-0EB966F4E7D1")]
[TypeIdentifier]
public interface ILyncClient : IClient
{
  /// <summary>
  /// ILyncClient redeclares the IClient members with new, which gives them slots of their own in
  /// this interface's declared order. A single public member with the right signature in an
  /// implementing class satisfies both the IClient and the ILyncClient declaration.
  /// </summary>
  LyncClientCapabilityTypes Capabilities { get; }
  new ConferenceScheduler ConferenceScheduler { get; }
  new ContactManager ContactManager { get; }
  new ConversationManager ConversationManager { get; }
  ApplicationRegistration CreateApplicationRegistration(string _appGuid, string _appName);
  DelegatorClient[] DelegatorClients { get; }
  DeviceManager DeviceManager { get; }
  /// <summary>
  /// Initialize, Shutdown, SignIn and SignOut take callback and state as plain objects with no
  /// Optional marker, so every caller must pass all arguments.
  /// </summary>
  AsynchronousOperation Initialize(string _clientName, string _version, string _clientShortName,
    string _clientNameAbbreviation, string _clientLongName, SupportedFeatures _supportedFeatures,
    object _CommunicatorClientCallback, object _state);
  bool InSuppressedMode { get; }
  new Self Self { get; }
  AsynchronousOperation Shutdown(object _CommunicatorClientCallback, object _state);
  AsynchronousOperation SignIn(string _userUri, string _domainAndUsername, string _password,
    object _CommunicatorClientCallback, object _state);
  SignInConfiguration SignInConfiguration { get; }
  AsynchronousOperation SignOut(object _CommunicatorClientCallback, object _state);
  new ClientState State { get; }
  new ClientType Type { get; }
  new string Uri { get; }
  Utilities Utilities { get; }
}

/// <summary>
/// LyncClient keeps ILyncClient's Guid and also derives from Client, so anything typed as
/// LyncClient exposes the IClient members as well as the client events.
/// </summary>
[ComImport]
[Guid("C413A27F-601E-4261-B9E3-0EB966F4E7D1")]
[TypeIdentifier]
public interface LyncClient : ILyncClient, Client, _ILyncClientEvents_Event
{
}

// IID not found in Microsoft's reference; declared as a plain interface.
public interface IClient2 : IClient
{
  /// <summary>
  /// Client2 derives from this interface, so anything typed as Client2 also exposes every IClient
  /// member besides these three.
  /// </summary>
  ContactManager PrivateContactManager { get; }
  RoomManager RoomManager { get; }
  ClientSettings Settings { get; }
}

public interface Client2 : IClient2
{
}

// IID not found in Microsoft's reference; declared as a plain interface.
public interface IClientSettings
{
  bool CanSetValue(ClientSettingsType _settingType);
  object this[ClientSettingsType _settingType] { get; set; }
}

/// <summary>
/// ClientSettings joins the settings interface with its event interface; neither has a Guid.
/// </summary>
public interface ClientSettings : IClientSettings, _IClientSettingsEvents_Event
{
}

// IID not found in Microsoft's reference; declared as a plain interface.
public interface IClientStateChangedEventData
{
  ClientState NewState { get; }
  ClientState OldState { get; }
  int StatusCode { get; }
}

public interface ClientStateChangedEventData : IClientStateChangedEventData
{
}

[ComImport]
[Guid("E6B3F5FA-4208-4C37-AE07-F6435B68D693")]
[TypeIdentifier]
public interface IContactManager
{
  /// <summary>
  /// The URI is marshaled as BSTR, and the other two members use default marshaling. Their order
  /// alone fixes the vtable slots that the explicit implementations in Contacts fill.
  /// </summary>
  Contact GetContactByUri([In] [MarshalAs(UnmanagedType.BStr)] string _contactUri);
  ContactSubscription CreateSubscription();
  GroupCollection Groups { get; }
}

[ComImport]
[Guid("E6B3F5FA-4208-4C37-AE07-F6435B68D693")]
[TypeIdentifier]
public interface ContactManager : IContactManager, _IContactManagerEvents_Event
{
}

// IID not found in Microsoft's reference; declared as a plain interface.
public interface IContact
{
  /// <summary>
  /// BatchGetContactInformation and GetMultipleContactInformation share a shape: an array of
  /// ContactInformationType goes in and a ContactInformationDictionary comes out.
  /// GetContactInformation returns a single value as an object.
  /// </summary>
  ContactInformationDictionary BatchGetContactInformation(ContactInformationType[] _contactInformationTypes);
  bool CanChangeSetting(ContactSetting _contactSetting);
  bool CanMoveToGroup(Group _targetGroup, Group _sourceGroup);
  bool CanStart(ModalityTypes _modalityTypes);
  AsynchronousOperation ChangeSetting(ContactSetting _contactSettingType, object _contactSettingValue,
    object _contactCallback, object _state);
  ContactManager ContactManager { get; }
  ContactEndpoint CreateContactEndpoint(string _telephoneUri);
  GroupCollection CustomGroups { get; }
  object GetContactInformation(ContactInformationType _contactInformationType);
  ContactInformationDictionary GetMultipleContactInformation(ContactInformationType[] _contactInformationTypes);
  AsynchronousOperation GetOrganizationInformation(OrganizationStructureTypes _orgInfoTypes, object _contactCallback,
    object _state);
  AsynchronousOperation MoveToGroup(Group _targetGroup, Group _sourceGroup, object _contactCallback, object _state);
  ContactSettingDictionary Settings { get; }
  UnifiedCommunicationType UnifiedCommunicationType { get; }
  string Uri { get; }
}

/// <summary>
/// Contact combines IContact with its events. As a plain interface it is implemented by the Elnedex
/// Contact class, which Contacts creates once per URI.
/// </summary>
public interface Contact : IContact, _IContactEvents_Event
{
}

// IID not found in Microsoft's reference; declared as a plain interface.
public interface IContactCollection : IEnumerable
{
  int Count { get; }
  /// <summary>
  /// GetEnumerator is redeclared with new over IEnumerable's, so one public GetEnumerator in an
  /// implementer satisfies both, and foreach over the interface calls it.
  /// </summary>
  new IEnumerator GetEnumerator();
  bool TryGetContact(string _uri, out Contact _value);
}

[ComImport]
[Guid("1FF0E6F1-2FE4-4E29-A123-557AF0DB6927")]
[TypeIdentifier]
public interface IContactEndpoint
{
  bool CanStart([In] ModalityTypes _modalityTypes);
  /// <summary>
  /// DisplayName and Uri come back as BSTR. Type uses ContactEndpointType, whose Max member is a
  /// count rather than a real endpoint type.
  /// </summary>
  string DisplayName { [return: MarshalAs(UnmanagedType.BStr)] get; }
  ContactEndpointType Type { get; }
  string Uri { [return: MarshalAs(UnmanagedType.BStr)] get; }
}

[ComImport]
[Guid("1FF0E6F1-2FE4-4E29-A123-557AF0DB6927")]
[TypeIdentifier]
public interface ContactEndpoint : IContactEndpoint
{
}

// IID not found in Microsoft's reference; declared as a plain interface.
public interface IContactEndpointCollection : IEnumerable
{
  void Add(ContactEndpoint _endpoint);
  void AddByUri(ContactEndpointType _endpointType, string _endpointUri);
  void Clear();
  int Count { get; }
  new IEnumerator GetEnumerator();
  int IndexOf(ContactEndpoint _contactEndpoint);
  void RemoveAt(int _index);
  ContactEndpoint this[int _index] { get; set; }
}

public interface ContactEndpointCollection : IContactEndpointCollection
{
}

[ComImport]
[Guid("F0CE810F-E36F-4CD8-A836-515B9A6E09FC")]
[TypeIdentifier]
public interface IContactInformationDictionary
{
  bool ContainsKey([In] ContactInformationType _key);
  int Count { get; }
  ContactInformationType GetKeyAt([In] int _index);
  [return: MarshalAs(UnmanagedType.Struct)]
  object GetValueAt([In] int _index);
  /// <summary>
  /// Unlike IContactSettingDictionary, this interface declares no DispIds or InternalCall, so its
  /// members rely on declaration order alone.
  /// </summary>
  ContactInformationType[] Keys { [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] get; }
  bool TryGetValue([In] ContactInformationType _key, [MarshalAs(UnmanagedType.Struct)] out object _value);
  object[] Values { [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] get; }
  object this[[In] ContactInformationType _key] { [return: MarshalAs(UnmanagedType.Struct)] get; }
}

[ComImport]
[Guid("F0CE810F-E36F-4CD8-A836-515B9A6E09FC")]
[TypeIdentifier]
public interface ContactInformationDictionary : IContactInformationDictionary
{
}

[ComImport]
[Guid("EFEC2816-F16D-48D8-9306-26C810F0EA55")]
[TypeIdentifier]
public interface IContactInformationChangedEventData
{
  /// <summary>
  /// The changed information types arrive as a SafeArray of VT_I4 integers.
  /// </summary>
  ContactInformationType[] ChangedContactInformation
  {
    [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)]
    get;
  }
}

[ComImport]
[Guid("EFEC2816-F16D-48D8-9306-26C810F0EA55")]
[TypeIdentifier]
public interface ContactInformationChangedEventData : IContactInformationChangedEventData
{
}

[ComImport]
[Guid("12480BD4-072F-4763-B9FB-41B2CA54F9CD")]
[TypeIdentifier]
public interface ContactSettingChangedEventData : IContactSettingChangedEventData
{
}

[ComImport]
[Guid("FD9000B3-479F-4B16-9D63-70A49E078946")]
[TypeIdentifier]
public interface ContactSettingDictionary : IContactSettingDictionary
{
}

[ComImport]
[Guid("95B8D3E8-F3D5-4DC0-BCFE-AB80C835DEA0")]
[TypeIdentifier]
public interface ContactSubscription : IContactSubscription
{
}

[ComImport]
[Guid("533891F1-A460-43E6-8BDA-6D0D2C13ADDE")]
[TypeIdentifier]
public interface Conversation : IConversation, _IConversationEvents_Event
{
}

[ComImport]
[Guid("C31FB52D-9E9E-45AD-A102-5218E1685B78")]
[TypeIdentifier]
public interface ConversationManager : IConversationManager, _IConversationManagerEvents_Event
{
}

[ComImport]
[Guid("B1F5BCD8-69A6-4FC3-9EF0-9BD4AD999061")]
[TypeIdentifier]
public interface IConversationWindow
{
  void Close();
  void CloseExtensibilityWindow(string _applicationId);
  Conversation Conversation { get; }
  /// <summary>
  /// Dock's argument, Handle and ParentWindow are typed long, 64 bits in C#, so a window handle
  /// fits in 32-bit and 64-bit processes alike.
  /// </summary>
  void Dock(long _parentHWND);
  void FlashExtensibilityWindow(string _applicationId, bool _flash);
  long Handle { get; }
  int Height { get; }
  bool IsDocked { get; }
  bool IsFullScreen { get; }
  int Left { get; }
  void Move(int _left, int _top);
  void MoveAndResize(int _left, int _top, int _width, int _height);
  /// <summary>
  /// OpenExtensibilityWindow is the only asynchronous member here; its callback and state are plain
  /// objects without Optional.
  /// </summary>
  AsynchronousOperation OpenExtensibilityWindow(string _applicationId, object _callback, object _state);
  long ParentWindow { get; }
  void Resize(int _width, int _height);
  int Top { get; }
  void Undock();
  int Width { get; }
}

[ComImport]
[Guid("B1F5BCD8-69A6-4FC3-9EF0-9BD4AD999061")]
[TypeIdentifier]
public interface ConversationWindow : IConversationWindow, _IConversationWindowEvents_Event
{
}

[ComImport]
[Guid("2EDAF003-14A6-4FAF-8A72-99526D048D63")]
[TypeIdentifier]
public interface IAutomation
{
  /// <summary>
  /// The Elnedex Automation class implements this method and reads only the modes and the first
  /// participant URI. The context types and context data arrive as VT_I4 and VT_VARIANT SafeArrays.
  /// </summary>
  [return: MarshalAs(UnmanagedType.Interface)]
  ConversationWindow StartConversation([In] AutomationModalities _conversationModes,
    [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] string[] _participantUris,
    [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] AutomationModalitySettings[] _contextTypes,
    [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] object[] _contextDatas);
}

[ComImport]
[Guid("2EDAF003-14A6-4FAF-8A72-99526D048D63")]
[TypeIdentifier]
public interface Automation : IAutomation
{
}

// IID not found in Microsoft's reference; declared as a plain interface.
public interface IGroup : IContactCollection
{
  /// <summary>
  /// IGroup redeclares Count, GetEnumerator and TryGetContact from IContactCollection with new. A
  /// single public member in an implementer therefore covers both declarations, while explicit
  /// implementations must be written for each interface.
  /// </summary>
  AsynchronousOperation AddContact(Contact _contact, object _groupCallback, object _state);
  bool CanInvoke(GroupAction _action, Contact _contact);
  ContactManager ContactManager { get; }
  new int Count { get; }
  new IEnumerator GetEnumerator();
  string Id { get; }
  string Name { get; }
  AsynchronousOperation RemoveContact(Contact pContact, object _groupCallback, object _state);
  new bool TryGetContact(string _uri, out Contact _value);
  GroupType Type { get; }
}

public interface Group : IGroup
{
}

[ComImport]
[Guid("0C81EC90-9469-4ED4-ACAD-ADB86E11039C")]
[TypeIdentifier]
public interface IGroupCollection : IEnumerable
{
  /// <summary>
  /// GetEnumerator is redeclared with new so that it takes a slot in this interface's own declared
  /// order, after Count.
  /// </summary>
  int Count { get; }
  new IEnumerator GetEnumerator();
  GroupCollection GetGroupsByType([In] GroupType _groupType);
  int IndexOf([In] Group _group);
  /// <summary>
  /// TryGetGroup looks a group up by name, while the indexer takes a position and IndexOf returns
  /// one.
  /// </summary>
  bool TryGetGroup([In] string _groupName, out Group _value);
  Group this[[In] int _index] { get; }
}

[ComImport]
[Guid("0C81EC90-9469-4ED4-ACAD-ADB86E11039C")]
[TypeIdentifier]
public interface GroupCollection : IGroupCollection
{
}

// IID not found in Microsoft's reference; declared as a plain interface.
public interface ISelf
{
  bool CanSetPhone(ContactEndpointType _phoneType);
  Contact Contact { get; }
  Phone CreatePhone(ContactEndpointType _phoneType, string _phoneUri, bool _toBePublished);
  Phone GetPhone(ContactEndpointType _phoneType);
  /// <summary>
  /// Takes an int locale identifier and returns an array of the memberless CustomAvailabilityState.
  /// </summary>
  CustomAvailabilityState[] GetPublishableCustomAvailabilityStates(int _localeId);
  object GetSettingInternal(SettingItemTypeInternal _settingItem);
  bool IsInResiliencyMode { get; }
  AccessPermission[] Permissions { get; }
  Phone[] Phones { get; }
  bool PhotoDisplayed { get; }
  AsynchronousOperation PublishContactInformation(PublishableContactInformationType[] _publishablePresenceItemTypes,
    object[] _publishablePresenceItemValues, object _selfCallback, object _state);
  AsynchronousOperation RemovePhone(ContactEndpointType _phoneType, object _selfCallback, object _state);
  AsynchronousOperation SetPhone(ContactEndpointType _phoneType, string _phoneUri, bool _toBePublished,
    object _selfCallback, object _state);
  AsynchronousOperation SetPhones(Phone[] _phones, object _selfCallback, object _state);
  ContactEndpoint TestCallEndpoint { get; }
}

public interface Self : ISelf, _ISelfEvents_Event
{
}

// Types that appear only in signatures.
public interface AccessPermission { }
/// <summary>
/// The interfaces from here on have no members, so code holding one can only store it, pass it on
/// or compare references.
/// </summary>
public interface AlertLevelChangedEventData { }
public interface ApplicationRegistration { }
public interface AsynchronousOperation { }
public interface ClientSettingChangedEventData { }
public interface ConferenceScheduler { }
public interface ConversationCollection { }
public interface ConversationContextList { }
public interface ConversationHistory { }
public interface ConversationManagerEventData { }
public interface ConversationPropertyDictionary { }
public interface ConversationEventData { }
public interface ConversationWindowNeedsAttentionEventData { }
public interface ConversationWindowNeedsSizeChangeEventData { }
public interface CredentialRequestedEventData { }
public interface CustomAvailabilityState { }
public interface DelegatorClient { }
public interface DelegatorClientCollectionEventData { }
public interface DeviceManager { }
public interface GroupCollectionChangedEventData { }
public interface LyncClientNotificationReceivedEventData { }
public interface ModalityDictionary { }
public interface Participant { }
public interface ParticipantCollection { }
public interface Phone { }
public interface PhonesChangedEventData { }
public interface PreferredCapabilitiesChangedEventData { }
public interface PreviousConversationsManagerDictionary { }
public interface ResiliencyModeChangedEventData { }
public interface RoomManager { }
public interface SearchProviderStatusChangedEventData { }
public interface SignInConfiguration { }
public interface SignInDelayedEventData { }
public interface UriChangedEventData { }
public interface Utilities { }
public interface VoiceMailsManager { }

}
