/*
 * Declares the integer enums that the UCCollaborationLib interfaces pass across COM. Those
 * carrying TypeIdentifier, with a scope GUID and a name, let the runtime treat them as equivalent
 * to identically identified types in other assemblies. Every member value must therefore stay
 * exactly as written. The memberless enums at the end carry no identifier and exist only to give
 * signatures a type.
 */
using System.Runtime.InteropServices;

namespace UCCollaborationLib
{
    #region Enums

    /// <summary>
    /// These are bit flags even though no Flags attribute is declared: callers OR modes together,
    /// so 0x3 asks for instant message plus audio. Automation.StartConversation tests the Audio bit
    /// with a mask rather than with equality, so it matches that combination.
    /// </summary>
    [TypeIdentifier( "B9AA1F11-F480-4054-A84E-B5D9277E40A8" , "UCCollaborationLib.AutomationModalities" )]
    public enum AutomationModalities
    {
        uiaConversationModeInstantMessage = 0x1,
        uiaConversationModeAudio = 0x2,
        uiaConversationModeVideo = 0x4,
        uiaConversationModeFileTransfer = 0x8,
        uiaConversationModeApplicationSharing = 0x10,
        uiaConversationModeNone = 0
    }

    /// <summary>
    /// Values run from 0x1 to 0x14 with no gaps, and Max is one past the last, so it can bound a
    /// loop or size an array indexed by setting.
    /// </summary>
    [TypeIdentifier( "B9AA1F11-F480-4054-A84E-B5D9277E40A8" , "UCCollaborationLib.AutomationModalitySettings" )]
    public enum AutomationModalitySettings
    {
        uiaConversationContextSubject = 0x1,
        uiaConversationContextPreviousConversation = 0x2,
        uiaConversationContextOutlookEntryId = 0x3,
        uiaConversationContextFilePathToTransfer = 0x4,
        uiaConversationContextFileIsShared = 0x5,
        uiaConversationContextFirstInstantMessage = 0x6,
        uiaConversationContextSendFirstInstantMessageImmediately = 0x7,
        uiaConversationContextFileHistoryLink = 0x8,
        uiaConversationContextStartConferenceByCallingMeAt = 0x9,
        uiaConversationContextSharedProcess = 0xa,
        uiaConversationContextSharedWindow = 0xb,
        uiaConversationContextSharedDesktop = 0xc,
        uiaConversationContextSharedMonitor = 0xd,
        uiaConversationContextDataObjectForFileTransfer = 0xe,
        uiaConversationContextApplicationId = 0xf,
        uiaConversationContextApplicationData = 0x10,
        uiaConversationContextHyperLink = 0x11,
        uiaConversationContextParentWindow = 0x12,
        uiaConversationContextMeetNow = 0x13,
        uiaConversationContextRemoteEndpointUri = 0x14,
        uiaConversationContextMax = 0x15
    }

    [TypeIdentifier( "B9AA1F11-F480-4054-A84E-B5D9277E40A8" , "UCCollaborationLib.ClientSettingsType" )]
    public enum ClientSettingsType
    {
        ucClientSettingsSettingLoaded = 0x10120000,
        ucClientSettingsEnableP2PVideo = 0x10120001,
        ucClientSettingsPublicCloudProviderInfo = 0x60120002,
        ucClientSettingsPersonalContactStore = 0x20120003,
        ucClientSettingsTelephonyMode = 0x20120004,
        ucClientSettingsMax = 0x5
    }

    /// <summary>
    /// These are plain states rather than flags. Initializing has the highest value, so a numeric
    /// test such as state &gt; ucClientStateSignedIn also matches SigningOut, ShuttingDown and
    /// Initializing.
    /// </summary>
    [TypeIdentifier( "B9AA1F11-F480-4054-A84E-B5D9277E40A8" , "UCCollaborationLib.ClientState" )]
    public enum ClientState
    {
        ucClientStateUninitialized = 0x0,
        ucClientStateSignedOut = 0x1,
        ucClientStateSigningIn = 0x2,
        ucClientStateSignedIn = 0x3,
        ucClientStateSigningOut = 0x4,
        ucClientStateShuttingDown = 0x5,
        ucClientStateInitializing = 0x6
    }

    [TypeIdentifier( "B9AA1F11-F480-4054-A84E-B5D9277E40A8" , "UCCollaborationLib.ClientType" )]
    public enum ClientType
    {
        ucClientTypeUC = 0x1,
        ucClientTypeDelegator = 0x2,
        ucClientTypeResponseGroup = 0x3,
        ucClientTypeAnonymous = 0x4
    }

    /// <summary>
    /// None is zero, and the other values rise in declaration order from Free to Offline with wide
    /// gaps between them. A value lying between two named ones matches no member, so a switch over
    /// availability needs a default branch.
    /// </summary>
    [TypeIdentifier( "B9AA1F11-F480-4054-A84E-B5D9277E40A8" , "UCCollaborationLib.ContactAvailability" )]
    public enum ContactAvailability
    {
        ucAvailabilityNone = 0,
        ucAvailabilityFree = 0xdac,
        ucAvailabilityFreeIdle = 0x1388,
        ucAvailabilityBusy = 0x1964,
        ucAvailabilityBusyIdle = 0x1d4c,
        ucAvailabilityDoNotDisturb = 0x251c,
        ucAvailabilityTemporarilyAway = 0x30d4,
        ucAvailabilityAway = 0x3c8c,
        ucAvailabilityOffline = 0x4844
    }

    [TypeIdentifier( "B9AA1F11-F480-4054-A84E-B5D9277E40A8" , "UCCollaborationLib.ContactCapabilities" )]
    public enum ContactCapabilities
    {
        ucContactCanShowPresence = 0x1,
        ucContactCanCaptureInstantMessage = 0x2,
        ucContactCanRenderInstantMessage = 0x4,
        ucContactCanCaptureAudio = 0x8,
        ucContactCanRenderAudio = 0x10,
        ucContactCanCaptureVideo = 0x20,
        ucContactCanRenderVideo = 0x40,
        ucContactCanCaptureAppShare = 0x80,
        ucContactCanRenderAppShare = 0x100,
        /// <summary>
        /// ucIM ORs the two instant-message bits into 0x6, and ucAudioVideo ORs the four audio and
        /// video bits into 0x78. Test (caps &amp; ucIM) == ucIM to require both bits, because a
        /// nonzero test also passes when only one is set.
        /// </summary>
        ucIM = ucContactCanCaptureInstantMessage | ucContactCanRenderInstantMessage,
        ucAudioVideo = ucContactCanCaptureAudio | ucContactCanRenderAudio | ucContactCanCaptureVideo | ucContactCanRenderVideo
    }

    [TypeIdentifier( "B9AA1F11-F480-4054-A84E-B5D9277E40A8" , "UCCollaborationLib.ContactEndpointType" )]
    public enum ContactEndpointType
    {
        ucContactEndpointTypeWorkPhone = 0x0,
        ucContactEndpointTypeMobilePhone = 0x1,
        ucContactEndpointTypeHomePhone = 0x2,
        ucContactEndpointTypeOtherPhone = 0x3,
        ucContactEndpointTypeLync = 0x4,
        ucContactEndpointTypeVoiceMail = 0x5,
        /// <summary>
        /// Max equals the count of real members, six, so it can size an array indexed by endpoint
        /// type.
        /// </summary>
        ucContactEndpointTypeMax = 0x6
    }

    [TypeIdentifier( "B9AA1F11-F480-4054-A84E-B5D9277E40A8" , "UCCollaborationLib.ContactInformationType" )]
    public enum ContactInformationType
    {
        /// <summary>
        /// The values are sparse and must match the numbers used on the other side of COM. The
        /// subscription and dictionary interfaces marshal them as VT_I4, so renumbering a member
        /// breaks every lookup made with it.
        /// </summary>
        ucPresenceAvailability = 0,
        ucPresenceActivityId = 1,
        ucPresenceActivity = 7,
        ucPresenceInstantMessageAddresses = 11,
        ucPresenceEmailAddresses = 13,
        ucPresencePhoto = 19,
        ucPresenceDefaultNoteType = 21,
        ucPresenceContactEndpoints = 27,
        ucPresenceCapabilities = 34,
        ucPresenceContactType = 35,
        ucPresenceWorkPhoneNumber = 41,
        ucPresenceHomePhoneNumber = 42,
        ucPresenceCellPhoneNumber = 43,
        ucPresenceOtherPhoneNumber = 44,
        ucPresencePhotoFromPresence = 45
    }

    [TypeIdentifier( "B9AA1F11-F480-4054-A84E-B5D9277E40A8" , "UCCollaborationLib.ContactSetting" )]
    public enum ContactSetting
    {
        ucContactTagged = 0
    }

    [TypeIdentifier( "B9AA1F11-F480-4054-A84E-B5D9277E40A8" , "UCCollaborationLib.ContactType" )]
    public enum ContactType
    {
        ucContactPresentityPerson = 0
    }

    [TypeIdentifier( "B9AA1F11-F480-4054-A84E-B5D9277E40A8" , "UCCollaborationLib.ModalityTypes" )]
    public enum ModalityTypes
    {
        ucModalityInstantMessage = 1,
        ucModalityAudioVideo = 2
    }

    [TypeIdentifier( "B9AA1F11-F480-4054-A84E-B5D9277E40A8" , "UCCollaborationLib.OIInterface" )]
    public enum OIInterface
    {
        /// <summary>
        /// Selects which object IUCOfficeIntegration.GetInterface returns; the two values are
        /// distinct numbers, not flags.
        /// </summary>
        oiInterfaceILyncClient = 1,
        oiInterfaceIAutomation = 2
    }

    /// <summary>
    /// This enum has no members, so GetSupportedFeatures can only yield bare numbers, with 0 as the
    /// default.
    /// </summary>
    [TypeIdentifier( "B9AA1F11-F480-4054-A84E-B5D9277E40A8" , "UCCollaborationLib.OIFeature" )]
    public enum OIFeature
    {
    }

    [TypeIdentifier( "B9AA1F11-F480-4054-A84E-B5D9277E40A8" , "UCCollaborationLib.LyncClientCapabilityTypes" )]
    public enum LyncClientCapabilityTypes
    {
        ucCapabilityInstantMessage = 0x1,
        ucCapabilityAudioVideoCall = 0x2
    }

    [TypeIdentifier( "B9AA1F11-F480-4054-A84E-B5D9277E40A8" , "UCCollaborationLib.GroupType" )]
    public enum GroupType
    {
        ucCustomGroup = 0
    }

    [TypeIdentifier( "B9AA1F11-F480-4054-A84E-B5D9277E40A8" , "UCCollaborationLib.ConversationSummarizerStates" )]
    public enum ConversationSummarizerStates
    {
        ucConversationSummarizerAllStates = 0
    }

    [TypeIdentifier( "B9AA1F11-F480-4054-A84E-B5D9277E40A8" , "UCCollaborationLib.UnifiedCommunicationType" )]
    public enum UnifiedCommunicationType
    {
        ucUnifiedCommunicationEnabled = 0
    }

    [TypeIdentifier( "B9AA1F11-F480-4054-A84E-B5D9277E40A8" , "UCCollaborationLib.ContactSubscriptionRefreshRate" )]
    public enum ContactSubscriptionRefreshRate
    {
    }

    /// <summary>
    /// These carry no TypeIdentifier, so the runtime matches them with no type in another assembly.
    /// With no members, any value received through them is only a bare integer.
    /// </summary>
    public enum ConversationState { }
    public enum ConversationAction { }
    public enum ConversationProperty { }
    public enum ConversationDirection { }
    public enum ContextType { }
    public enum GroupAction { }
    public enum OrganizationStructureTypes { }
    public enum SupportedFeatures { }
    public enum SettingItemTypeInternal { }
    public enum PublishableContactInformationType { }


    #endregion
}
