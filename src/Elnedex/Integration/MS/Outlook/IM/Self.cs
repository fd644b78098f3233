/*
 * Provides a COM object for the UCCollaborationLib Self interface in which every ISelf member
 * writes its own name to the log through Logger and then throws NotImplementedException. A caller
 * therefore gets a logged entry followed by a failure for any property or method it touches. The
 * class also declares three events, each with a private raiser that passes this object as sender
 * and null as the argument.
 */
using System;
using System.Runtime.InteropServices;
using UCCollaborationLib;

namespace Elnedex.Integration.MS.Outlook.IM
{
    /// <summary>
    /// With ClassInterfaceType.None and ISelf as the default interface, COM callers see only the
    /// interface members and no generated class interface; _ISelfEvents is the event source offered
    /// to them.
    /// </summary>
    [ComVisible( true )]
    [ClassInterface( ClassInterfaceType.None )]
    [ComSourceInterfaces( typeof( _ISelfEvents ) )]
    [ComDefaultInterface( typeof( ISelf ) )]
    public class Self : Logger, UCCollaborationLib.Self
    {
        /// <summary>
        /// The "SLF" tag marks this object's lines in the shared log.
        /// </summary>
        protected override string Tag => "SLF";

        public event _ISelfEvents_OnPhonesChangedEventHandler OnPhonesChanged;

        public event _ISelfEvents_OnResiliencyModeChangedEventHandler OnResiliencyModeChanged;

        public event _ISelf2Events_OnAlertLevelChangedEventHandler OnAlertLevelChanged;

        private void RaiseOnPhonesChanged()
        {
            // Copying the delegate to a local before the null check means a handler removed
            // between the check and the call cannot leave a null delegate to invoke.
            _ISelfEvents_OnPhonesChangedEventHandler handler = OnPhonesChanged;
            if( handler != null )
                handler( this , null );
        }

        private void RaiseOnResiliencyModeChanged()
        {
            _ISelfEvents_OnResiliencyModeChangedEventHandler handler = OnResiliencyModeChanged;
            if( handler != null )
                handler( this , null );
        }

        private void RaiseOnAlertLevelChanged()
        {
            _ISelf2Events_OnAlertLevelChangedEventHandler handler = OnAlertLevelChanged;
            if( handler != null )
                handler( this , null );
        }

        /// <summary>
        /// Each member logs before throwing, so the log shows which member a client asked for even
        /// though the call fails.
        /// </summary>
        bool ISelf.CanSetPhone( ContactEndpointType _phoneType )
        {
            Log( "ISelf.CanSetPhone" );
            throw new NotImplementedException();
        }

        UCCollaborationLib.Contact ISelf.Contact
        {
            get
            {
                Log( "ISelf.Contact" );
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Arguments such as phone type, URI and callbacks are accepted but not logged; the log
        /// line records only the member name.
        /// </summary>
        Phone ISelf.CreatePhone( ContactEndpointType _phoneType , string _phoneUri , bool _toBePublished )
        {
            Log( "ISelf.CreatePhone" );
            throw new NotImplementedException();
        }

        Phone ISelf.GetPhone( ContactEndpointType _phoneType )
        {
            Log( "ISelf.GetPhone" );
            throw new NotImplementedException();
        }

        CustomAvailabilityState [] ISelf.GetPublishableCustomAvailabilityStates( int _localeId )
        {
            Log( "ISelf.GetPublishableCustomAvailabilityStates" );
            throw new NotImplementedException();
        }

        object ISelf.GetSettingInternal( SettingItemTypeInternal _settingItem )
        {
            Log( "ISelf.GetSettingInternal" );
            throw new NotImplementedException();
        }

        bool ISelf.IsInResiliencyMode
        {
            get
            {
                Log( "ISelf.IsInResiliencyMode" );
                throw new NotImplementedException();
            }
        }

        AccessPermission [] ISelf.Permissions
        {
            get
            {
                Log( "ISelf.Permissions" );
                throw new NotImplementedException();
            }
        }

        Phone [] ISelf.Phones
        {
            get
            {
                Log( "ISelf.Phones" );
                throw new NotImplementedException();
            }
        }

        bool ISelf.PhotoDisplayed
        {
            get
            {
                Log( "ISelf.PhotoDisplayed" );
                throw new NotImplementedException();
            }
        }

        AsynchronousOperation ISelf.PublishContactInformation( PublishableContactInformationType [] _publishablePresenceItemTypes , object [] _publishablePresenceItemValues , object _selfCallback , object _state )
        {
            Log( "ISelf.PublishContactInformation" );
            throw new NotImplementedException();
        }

        AsynchronousOperation ISelf.RemovePhone( ContactEndpointType _phoneType , object _selfCallback , object _state )
        {
            Log( "ISelf.RemovePhone" );
            throw new NotImplementedException();
        }

        AsynchronousOperation ISelf.SetPhone( ContactEndpointType _phoneType , string _phoneUri , bool _toBePublished , object _selfCallback , object _state )
        {
            Log( "ISelf.SetPhone" );
            throw new NotImplementedException();
        }

        AsynchronousOperation ISelf.SetPhones( Phone [] _phones , object _selfCallback , object _state )
        {
            Log( "ISelf.SetPhones" );
            throw new NotImplementedException();
        }

        UCCollaborationLib.ContactEndpoint ISelf.TestCallEndpoint
        {
            get
            {
                Log( "ISelf.TestCallEndpoint" );
                throw new NotImplementedException();
            }
        }
    } 
}
