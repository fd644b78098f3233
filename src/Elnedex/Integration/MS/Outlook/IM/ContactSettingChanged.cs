/*
 * Carries the changed setting and its new value to OnSettingChanged handlers. Contact.ChangeSetting
 * builds one instance for each change; the values are fixed at construction and exposed read-only
 * through IContactSettingChangedEventData.
 */
using System;

using System.Runtime.InteropServices;

namespace Elnedex.Integration.MS.Outlook.IM
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(UCCollaborationLib.IContactSettingChangedEventData))]
    public class ContactSettingChanged : Logger, UCCollaborationLib.ContactSettingChangedEventData
    {

        //
        // State
        //
        private UCCollaborationLib.ContactSetting _Setting;
        private object _Value;

        //
        // Init
        //
        public ContactSettingChanged(UCCollaborationLib.ContactSetting setting, object value)
        {
            _Setting = setting;
            _Value = value;
        }

        protected override String Tag
        {
            get { return "CSC"; }
        }

        #region IContactSettingChangedEventData

        UCCollaborationLib.ContactSetting UCCollaborationLib.IContactSettingChangedEventData.Setting
        {
            get { return _Setting; }
        }

        object UCCollaborationLib.IContactSettingChangedEventData.Value
        {
            get { return _Value; }
        }

        #endregion

    }
}
