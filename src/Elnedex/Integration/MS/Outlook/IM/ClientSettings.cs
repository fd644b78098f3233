/*
 * Serves as the settings object that Client hands out through IClient2.Settings. Every setting
 * type is reported as changeable, and every read returns a boxed true whatever type is asked for;
 * each query is logged together with the setting type.
 */
using System;
using System.Data.Common;

using System.Runtime.InteropServices;


namespace Elnedex.Integration.MS.Outlook.IM
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(UCCollaborationLib.IClientSettings))]
    [ComSourceInterfaces(typeof(UCCollaborationLib._IClientSettingsEvents))]
    public class ClientSettings : Logger, UCCollaborationLib.ClientSettings
    {
        /// <summary>
        /// Tag code distinct from those of the other classes here.
        /// </summary>
        protected override String Tag
        {
            get { return "SCL"; }
        }

        #region IClientSettings

#region IClientSettingsEvents
        public event UCCollaborationLib._IClientSettingsEvents_OnSettingChangedEventHandler OnSettingChanged;

        private void RaiseOnSettingChanged()
        {
            if (OnSettingChanged != null) OnSettingChanged(this, null);
        }
#endregion

        bool UCCollaborationLib.IClientSettings.CanSetValue(UCCollaborationLib.ClientSettingsType _settingType)
        {
            Log("IClientSettings.CanSetValue", _settingType);

            // No setting type is refused, so callers never see any setting as locked.
            return true;
        }

        object UCCollaborationLib.IClientSettings.this[UCCollaborationLib.ClientSettingsType _settingType]
        {
            get
            {
                Log("IClientSettings.this" , _settingType);

                // The answer is a boxed bool true for every key, so a caller asking for a setting
                // of another kind still receives a bool.
                return true;
            }
            set
            {
            }
        }

        #endregion

    }
}
