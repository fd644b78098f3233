/*
 * Models one named contact group for COM callers. The constructor fixes the parent Groups, an id
 * and a name, and the explicit IGroup members report them, logging each call through the inherited
 * Log. The contact manager is reached by going up to the parent Groups and taking its Contacts, so
 * a group and its siblings share one manager. Type reports a custom group for every instance, and
 * that value is what Groups.GetGroupsByType filters on.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using UCCollaborationLib;

namespace Elnedex.Integration.MS.Outlook.IM
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IGroup))]

	public class Group : Logger, UCCollaborationLib.Group
	{
		#region Properties

		public Groups Groups
		{
			get
			{
				return _Groups;
			}
		}

		/// <summary>
		/// groups is stored as given and read later by IGroup.ContactManager, so a null parent
		/// makes that getter throw NullReferenceException.
		/// </summary>
		public Group(Groups groups, string id, string name)
		{
			_Groups = groups;
			_Id = id;
			_Name = name;
		}
		protected override string Tag
		{
			get
			{
				return "GRI";
			}
		}
		#endregion Properties

		#region IGroup
		AsynchronousOperation IGroup.AddContact(UCCollaborationLib.Contact _contact, dynamic? _groupCallback, dynamic? _state)
		{
			Log("IGroup.AddContact");
			throw new NotImplementedException();
		}
		bool IGroup.CanInvoke(GroupAction _action, UCCollaborationLib.Contact _contact)
		{
			Log("IGroup.CanInvoke");
			throw new NotImplementedException();
		}
		ContactManager IGroup.ContactManager
		{
			get
			{
				Log("IGroup.ContactManager");
				
				// Follows the back-reference to the owning collection; the Contacts object held
				// there is what callers receive as the ContactManager.
				return Groups.Contacts;
			}
		}
		int IGroup.Count
		{
			get
			{
				Log("IGroup.Count");
				// Reports an empty group whatever contacts exist. This is the IGroup count,
				// separate from IContactCollection.Count below, because both interfaces are
				// implemented explicitly.
				return 0;
			}
		}
		IEnumerator IGroup.GetEnumerator()
		{
			Log("IGroup.GetEnumerator");
			throw new NotImplementedException();
		}
		string IGroup.Id
		{
			get
			{
				Log("IGroup.Id");
				return _Id;
			}
		}
		string IGroup.Name
		{
			get
			{
				Log("IGroup.Name");
				return _Name;
			}
		}
		AsynchronousOperation IGroup.RemoveContact(UCCollaborationLib.Contact pContact, dynamic? _groupCallback, dynamic? _state)
		{
			Log("IGroup.RemoveContact");
			throw new NotImplementedException();
		}
		bool IGroup.TryGetContact(string _uri, out UCCollaborationLib.Contact _value)
		{
			Log("IGroup.TryGetContact");
			throw new NotImplementedException();
		}
		GroupType IGroup.Type
		{
			get
			{
				Log("IGroup.Type");
				// Fixed for every instance. Groups.GetGroupsByType(ucCustomGroup) therefore keeps
				// every group, and any other type gives an empty collection.
				return GroupType.ucCustomGroup;
			}
		}
		int IContactCollection.Count
		{
			get
			{
				Log("IContactCollection.Count");
				throw new NotImplementedException();
			}
		}
		IEnumerator IContactCollection.GetEnumerator()
		{
			Log("IContactCollection.GetEnumerator");
			throw new NotImplementedException();
		}
		bool IContactCollection.TryGetContact(string _uri, out UCCollaborationLib.Contact _value)
		{
			Log("IContactCollection.TryGetContact", _uri);
			throw new NotImplementedException();
		}

		#endregion

		#region Implementation

		/// <summary>
		/// These three fields are set only in the constructor, so the parent, id and name stay as
		/// created for the life of the object.
		/// </summary>
		private Groups _Groups;
		private string _Id;
		private string _Name;
		#endregion Implementation

		#region IEnumerable
		IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			Log("IEnumerable.GetEnumerator");
			throw new NotImplementedException();
		}
		#endregion IEnumerable
	}
}
