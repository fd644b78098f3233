/*
 * Represents one contact for COM callers. It holds the contact's address, the manager passed in at
 * creation and its own settings, and it answers information queries from a fixed table in
 * GetContactInfo. BatchGetContactInformation fills a ContactInfo with one answer per requested
 * type. At most once a minute per contact, it also raises OnContactInformationChanged with a fixed
 * set of types. ChangeSetting stores any value in the settings dictionary and then notifies
 * OnSettingChanged. Every contact reports itself as a person with availability None that offers
 * instant messaging and audio/video.
 */
using System;
using System.Data.Common;
using System.Runtime.InteropServices;


namespace Elnedex.Integration.MS.Outlook.IM
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(UCCollaborationLib.IContact))]
    [ComSourceInterfaces(typeof(UCCollaborationLib._IContactEvents))]
    public class Contact : Logger, UCCollaborationLib.Contact
    {
        private UCCollaborationLib.ContactManager _ContactManager;
        /// <summary>
        /// Stored as given, with or without the "sip:" prefix. The Uri getter adds the prefix on
        /// the way out, while GetContactInfo compares against this raw value.
        /// </summary>
        private string _Uri;
        /// <summary>
        /// Per-contact settings; ChangeSetting writes into this object and IContact.Settings
        /// returns the same object.
        /// </summary>
        private ContactSettings _Settings = new ContactSettings();

        public Contact(string uri, UCCollaborationLib.ContactManager manager)
        {
            Log("IContact:ctor", uri);

            _Uri = uri;
            _ContactManager = manager;

            // Seeds ucContactTagged with false before any caller can ask for it.
            _Settings.Info[UCCollaborationLib.ContactSetting.ucContactTagged] = false;
        }

        protected override String Tag
        {
            get { return "CNI"; }
        }

        #region IContactEvents

        public event UCCollaborationLib._IContactEvents_OnContactInformationChangedEventHandler OnContactInformationChanged;
        public event UCCollaborationLib._IContactEvents_OnSettingChangedEventHandler OnSettingChanged;
        public event UCCollaborationLib._IContactEvents_OnUriChangedEventHandler OnUriChanged;

        private void RaiseOnContactInformationChanged()
        {
            if (OnContactInformationChanged != null) OnContactInformationChanged(this, null);
        }
        private void RaiseOnSettingChanged()
        {
            if (OnSettingChanged != null) OnSettingChanged(this, null);
        }
        private void RaiseOnUriChanged()
        {
            if (OnUriChanged != null) OnUriChanged(this, null);
        }
        #endregion

        /// <summary>
        /// Time of the last OnContactInformationChanged raise from BatchGetContactInformation.
        /// Because it starts at DateTime.MinValue, the first batch call on a contact always raises
        /// the event.
        /// </summary>
        DateTime LastUpdate = DateTime.MinValue;

        //
        // IContact
        //
        UCCollaborationLib.ContactInformationDictionary UCCollaborationLib.IContact.BatchGetContactInformation(UCCollaborationLib.ContactInformationType[] _contactInformationTypes)
        {
            Log("IContact.BatchGetContactInformation");

            // A new ContactInfo on every call, so the caller gets a snapshot rather than a live
            // view.
            var ret = new ContactInfo();

            // Each type goes through the IContact.GetContactInformation path, so every lookup is
            // also logged. A type repeated in the request overwrites the same key, and types with
            // no answer are stored with a null value. A null array throws NullReferenceException
            // before anything is returned.
            foreach (var i in _contactInformationTypes ) ret.Info[i] = ((UCCollaborationLib.IContact)this).GetContactInformation(i);

            // The change event is throttled: it fires only when more than 60000 ms have passed
            // since the last raise. Example: raised at t=0 s, a call at t=30 s skips the event,
            // and a call at t=61 s raises it again and resets LastUpdate.
            if (DateTime.Now.Subtract(LastUpdate).TotalMilliseconds > 60000)
            {
                // LastUpdate is set before the event is invoked, so a handler that calls back into
                // this method inside the minute does not raise the event again.
                LastUpdate = DateTime.Now;

                // The mask is fixed; it depends neither on the types requested nor on whether any
                // value actually changed.
                OnContactInformationChanged?.Invoke(
                    this, 
                    new ContactInfoMask() { Mask = new UCCollaborationLib.ContactInformationType[] {
                            UCCollaborationLib.ContactInformationType.ucPresenceEmailAddresses,
                            UCCollaborationLib.ContactInformationType.ucPresencePhoto,
                            UCCollaborationLib.ContactInformationType.ucPresencePhotoFromPresence,
                            UCCollaborationLib.ContactInformationType.ucPresenceWorkPhoneNumber,
                            UCCollaborationLib.ContactInformationType.ucPresenceCellPhoneNumber,
                            UCCollaborationLib.ContactInformationType.ucPresenceHomePhoneNumber,
                            UCCollaborationLib.ContactInformationType.ucPresenceOtherPhoneNumber,
                            UCCollaborationLib.ContactInformationType.ucPresenceContactEndpoints,
                        } });
            }

            return ret;
        }

        bool UCCollaborationLib.IContact.CanChangeSetting(UCCollaborationLib.ContactSetting _contactSetting)
        {
            Log("IContact.CanChangeSetting");

            throw new NotImplementedException();
        }

        bool UCCollaborationLib.IContact.CanMoveToGroup(UCCollaborationLib.Group _targetGroup, UCCollaborationLib.Group _sourceGroup)
        {
            Log("IContact.CanMoveToGroup");

            throw new NotImplementedException();
        }

        bool UCCollaborationLib.IContact.CanStart(UCCollaborationLib.ModalityTypes _modalityTypes)
        {
            Log("IContact.CanStart, " + _modalityTypes.ToString());

            // Matching is by exact equality, so only these two single values pass; a combined
            // value carrying both bits returns false.
            if (_modalityTypes == UCCollaborationLib.ModalityTypes.ucModalityInstantMessage)
                return true;
            else if (_modalityTypes == UCCollaborationLib.ModalityTypes.ucModalityAudioVideo)
                return true;
            else
                return false;
        }

        UCCollaborationLib.AsynchronousOperation UCCollaborationLib.IContact.ChangeSetting(UCCollaborationLib.ContactSetting _contactSettingType, object _contactSettingValue, object _contactCallback, object _state)
        {
            Log("IContact.ChangeSetting");

            // Overwrites whatever was stored for that setting type.
            _Settings.Info[_contactSettingType] = _contactSettingValue;

            // The notification comes after the store, so handlers that read Settings see the new
            // value.
            OnSettingChanged?.Invoke(this, new ContactSettingChanged(_contactSettingType, _contactSettingValue));

            return null;
        }

        UCCollaborationLib.ContactManager UCCollaborationLib.IContact.ContactManager
        {
            get
            {
                Log("IContact.ContactManager");

                // Returns the manager passed to the constructor, unchanged.
                return _ContactManager;
            }
        }

        UCCollaborationLib.ContactEndpoint UCCollaborationLib.IContact.CreateContactEndpoint(string _telephoneUri)
        {
            Log("IContact.CreateContactEndpoint");

            throw new NotImplementedException();
        }

        UCCollaborationLib.GroupCollection UCCollaborationLib.IContact.CustomGroups
        {
            get
            {
                Log("IContact.CustomGroups");

                return null;
            }
        }

        object UCCollaborationLib.IContact.GetContactInformation(UCCollaborationLib.ContactInformationType _contactInformationType)
        {
            // The value is computed first so a single log line can record the contact address, the
            // requested type and the answer together.
            var ret = GetContactInfo(_contactInformationType);

            Log("IContact.GetContactInformation", _Uri, _contactInformationType, ret );

            return ret;

        }

        /// <summary>
        /// Fixed answer table used by GetContactInformation and, through it, by
        /// BatchGetContactInformation; any type not listed falls through to null.
        /// </summary>
        private object GetContactInfo(UCCollaborationLib.ContactInformationType _contactInformationType)
        {
            switch (_contactInformationType)
            {
                case UCCollaborationLib.ContactInformationType.ucPresenceInstantMessageAddresses:
                    if (_Uri == "self@uc.local" )
                       return new string[] { "sip:" + _Uri };
                    return null;
                case UCCollaborationLib.ContactInformationType.ucPresenceContactType:
                    return UCCollaborationLib.ContactType.ucContactPresentityPerson;
                case UCCollaborationLib.ContactInformationType.ucPresenceAvailability:
                    // Availability is None for every contact.
                    return UCCollaborationLib.ContactAvailability.ucAvailabilityNone;
                case UCCollaborationLib.ContactInformationType.ucPresenceActivityId:
                // ActivityId and Activity share the same string answer.
                case UCCollaborationLib.ContactInformationType.ucPresenceActivity:
                    return "None";
                case UCCollaborationLib.ContactInformationType.ucPresenceDefaultNoteType:
                    // Returned as a boxed int 1.
                    return 1;
                case UCCollaborationLib.ContactInformationType.ucPresenceCapabilities:
                    // Audio/video and IM are OR-ed together: the same pair that Client advertises
                    // and that CanStart accepts.
                    return  UCCollaborationLib.ContactCapabilities.ucAudioVideo | UCCollaborationLib.ContactCapabilities.ucIM;
                case UCCollaborationLib.ContactInformationType.ucPresenceContactEndpoints:
                    // A new collection is built on every request, so endpoints added to one
                    // returned instance do not appear in the next.
                    return new ContactEndpoints(this);
            }
            return null;
        }

        UCCollaborationLib.ContactInformationDictionary UCCollaborationLib.IContact.GetMultipleContactInformation(UCCollaborationLib.ContactInformationType[] _contactInformationTypes)
        {
            Log("IContact.GetMultipleContactInformation");

            throw new NotImplementedException();
        }

        UCCollaborationLib.AsynchronousOperation UCCollaborationLib.IContact.GetOrganizationInformation(UCCollaborationLib.OrganizationStructureTypes _orgInfoTypes, object _contactCallback, object _state)
        {
            Log("IContact.GetOrganizationInformation");

            throw new NotImplementedException();
        }

        UCCollaborationLib.AsynchronousOperation UCCollaborationLib.IContact.MoveToGroup(UCCollaborationLib.Group _targetGroup, UCCollaborationLib.Group _sourceGroup, object _contactCallback, object _state)
        {
            Log("IContact.MoveToGroup");

            throw new NotImplementedException();
        }

        UCCollaborationLib.ContactSettingDictionary UCCollaborationLib.IContact.Settings
        {
            get
            {
                Log("IContact.Settings");

                // Returns the live settings object, so reads reflect earlier ChangeSetting calls.
                return _Settings;
            }
        }

        UCCollaborationLib.UnifiedCommunicationType UCCollaborationLib.IContact.UnifiedCommunicationType
        {
            get
            {
                Log("IContact.UnifiedCommunicationType");

                return UCCollaborationLib.UnifiedCommunicationType.ucUnifiedCommunicationEnabled;
            }
        }

        string UCCollaborationLib.IContact.Uri
        {
            get
            {
                Log("IContact.Uri", _Uri );

                if (_Uri.StartsWith("sip:")) return _Uri;

                return "sip:" + _Uri;
            }
        }

    }
}
