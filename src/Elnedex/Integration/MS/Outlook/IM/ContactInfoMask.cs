/*
 * Event data for OnContactInformationChanged: it carries the array of information types reported
 * as changed. The creator sets the array through Mask, and COM handlers read it back through
 * ChangedContactInformation.
 */
using System;
using System.Data.Common;
using System.Runtime.InteropServices;


namespace Elnedex.Integration.MS.Outlook.IM
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(UCCollaborationLib.IContactInformationChangedEventData))]
    public class ContactInfoMask : Logger, UCCollaborationLib.ContactInformationChangedEventData
    {
        private UCCollaborationLib.ContactInformationType[] _Mask;
        public UCCollaborationLib.ContactInformationType[] Mask { get => _Mask; set => _Mask = value; }

        protected override String Tag
        {
            get { return "CNM"; }
        }

        UCCollaborationLib.ContactInformationType[] UCCollaborationLib.IContactInformationChangedEventData.ChangedContactInformation
        {
            get
            {
                // Returns the stored array itself rather than a copy, so a handler that modifies
                // it changes what this object holds; the result is null if Mask was never set.
                return Mask;
            }
        }

    }
}
