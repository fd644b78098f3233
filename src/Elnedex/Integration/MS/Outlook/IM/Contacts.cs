/*
 * Serves contact lookups over COM. GetContactByUri hands out one Contact per URI, creating and
 * caching it on the first request. Groups returns the single Groups object built in the
 * constructor with this manager as its owner. CreateSubscription returns a new Subscription on
 * every call, so subscriptions share nothing.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UCCollaborationLib;

namespace Elnedex.Integration.MS.Outlook.IM
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces(typeof(_IContactManagerEvents))]
	[ComDefaultInterface(typeof(IContactManager))]

	public class Contacts : Logger, ContactManager
	{
		protected override string Tag
		{
			get
			{
				return "CNL";
			}
		}

		#region _IContactManagerEvents_Event

		public event _IContactManagerEvents_OnGroupAddedEventHandler? OnGroupAdded;
		public event _IContactManagerEvents_OnGroupRemovedEventHandler? OnGroupRemoved;
		public event _IContactManagerEvents_OnSearchProviderStateChangedEventHandler? OnSearchProviderStateChanged;

		#endregion _IContactManagerEvents_Event

		#region IContactManager
		UCCollaborationLib.Contact IContactManager.GetContactByUri(string _contactUri)
		{
			Log("IContactManager.GetContactByUri", _contactUri);

			Contact contact;
			// The default dictionary comparer is ordinal and case-sensitive, so URIs that differ
			// only in case get separate Contact objects; a null URI makes TryGetValue throw.
			if (!_Items.TryGetValue(_contactUri, out contact))
			{
				contact = new Contact(_contactUri, this);
				_Items[_contactUri] = contact;
			}
			return contact;
		}
		ContactSubscription IContactManager.CreateSubscription()
		{
			Log("IContactManager.CreateSubscription");
			return new Subscription();
		}
		GroupCollection IContactManager.Groups
		{
			get
			{
				Log("IContactManager.Groups");
				return _Groups;
			}
		}
		#endregion IContactManager

		#region Implementation

		private Dictionary<string, Contact> _Items = new Dictionary<string, Contact>();
		private Groups _Groups;

		public Contacts()
		{
			_Groups = new Groups(this);
		}
		#endregion Implementation
	}
}
