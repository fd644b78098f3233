/*
 * Holds one endpoint of a contact (display name, type and address) as plain settable properties
 * and exposes them read-only through IContactEndpoint. Unlike most classes here, it does not
 * derive from Logger, so reads of an endpoint are not logged.
 */
using System;
using System.ComponentModel;
using System.Data.Common;

using System.Runtime.InteropServices;


namespace Elnedex.Integration.MS.Outlook.IM
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(UCCollaborationLib.IContactEndpoint))]
    public class ContactEndpoint : UCCollaborationLib.ContactEndpoint
    {
        #region Properties

        private string _DisplayName;
        public string DisplayName { get => _DisplayName; set => _DisplayName = value; }

        
        private UCCollaborationLib.ContactEndpointType _Type;
        public UCCollaborationLib.ContactEndpointType Type { get => _Type; set => _Type = value; }

        private string _Uri;
        public string Uri { get => _Uri; set => _Uri = value; }

        #endregion

        #region IContactEndpoint

        bool UCCollaborationLib.IContactEndpoint.CanStart(UCCollaborationLib.ModalityTypes _modalityTypes)
        {
            // Every modality counts as startable on an endpoint whatever flags are passed, unlike
            // Contact.CanStart, which accepts only two exact values.
            return true;
        }

        string UCCollaborationLib.IContactEndpoint.DisplayName
        {
            get { return _DisplayName ; }
        }

        UCCollaborationLib.ContactEndpointType UCCollaborationLib.IContactEndpoint.Type
        {
            get { return _Type ; }
        }

        string UCCollaborationLib.IContactEndpoint.Uri
        {
            get { return _Uri; }
        }

        #endregion
    }
}
