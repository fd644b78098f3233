/*
 * Accepts contact subscription calls from COM callers and records them through the inherited Log.
 * The class has no fields, so it keeps no subscription state. AddContact, RemoveContact, Subscribe
 * and Unsubscribe only write a log entry.
 */
using System;
using System.Runtime.InteropServices;
using UCCollaborationLib;

namespace Elnedex.Integration.MS.Outlook.IM
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IContactSubscription))]

	public class Subscription : Logger, ContactSubscription
	{
		protected override string Tag
		{
			get
			{
				return "SUB";
			}
		}
		#region IContactSubscription
		void IContactSubscription.AddContact(UCCollaborationLib.Contact _contact)
		{
			// Reads _contact.Uri for the log, so a null contact throws NullReferenceException
			// here. The contact itself is not stored.
			Log("IContactSubscription.AddContact", _contact.Uri);
		}
		void IContactSubscription.AddContactByUri(string _contactUri)
		{
			Log("IContactSubscription.AddContactByUri", _contactUri);
			throw new NotImplementedException();
		}
		void IContactSubscription.AddContacts(UCCollaborationLib.Contact[] _contacts)
		{
			Log("IContactSubscription.AddContacts");
			throw new NotImplementedException();
		}
		UCCollaborationLib.Contact[] IContactSubscription.Contacts
		{
			get
			{
				Log("IContactSubscription.Contacts");
				throw new NotImplementedException();
			}
		}
		ContactInformationType[] IContactSubscription.LastSubscribedContactInformation
		{
			get
			{
				Log("IContactSubscription.LastSubscribedContactInformation");
				throw new NotImplementedException();
			}
		}
		ContactSubscriptionRefreshRate IContactSubscription.LastSubscribedRefreshRate
		{
			get
			{
				Log("IContactSubscription.LastSubscribedRefreshRate");
				throw new NotImplementedException();
			}
		}
		void IContactSubscription.RemoveContact(UCCollaborationLib.Contact _contact)
		{
			// Works as AddContact does: the Uri is logged and nothing else changes, and a null
			// contact throws.
			Log("IContactSubscription.RemoveContact", _contact.Uri);
		}
		void IContactSubscription.Subscribe(ContactSubscriptionRefreshRate _subscriptionFreshness, ContactInformationType[] _contactInformationTypes)
		{
			// Logs the refresh rate and the number of requested information types, not the types
			// themselves. A null array throws NullReferenceException on .Length.
			Log("IContactSubscription.Subscribe", _subscriptionFreshness, _contactInformationTypes.Length);
		}
		void IContactSubscription.Unsubscribe()
		{
			Log("IContactSubscription.Unsubscribe");
		}
		#endregion IContactSubscription
	}
}
