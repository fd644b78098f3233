/*
 * Holds a list of Group objects and the Contacts instance they all share, and exposes them to COM
 * as a group collection. Each member logs its name through the inherited Log before answering.
 * Count, the indexer and both enumerators read the list directly. GetGroupsByType builds a new
 * collection on the same Contacts with a filtered list, leaving this one unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UCCollaborationLib;

namespace Elnedex.Integration.MS.Outlook.IM
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IGroupCollection))]
	public class Groups : Logger, GroupCollection
	{
		#region Properties
		public Contacts Contacts
		{
			get
			{
				return _Contacts;
			}
		}

		/// <summary>
		/// contacts is stored as given. It is passed on to every collection that GetGroupsByType
		/// builds, and groups reach it through their parent link.
		/// </summary>
		public Groups(Contacts contacts)
		{
			_Contacts = contacts;
		}
		#endregion Properties
		#region Logger
		protected override string Tag
		{
			get
			{
				return "GRL";
			}
		}
		#endregion Logger
		#region IGroupCollection
		int IGroupCollection.Count
		{
			get
			{
				Log("IGroupCollection.Count");
				return _Items.Count;
			}
		}
		IEnumerator IGroupCollection.GetEnumerator()
		{
			Log("IGroupCollection.GetEnumerator");
			// Enumerates the live list, so adding or removing items during enumeration makes the
			// enumerator throw InvalidOperationException.
			return _Items.GetEnumerator();
		}
		GroupCollection IGroupCollection.GetGroupsByType(GroupType _groupType)
		{
			Log("IGroupCollection.GetGroupsByType");
			Groups groups = new Groups(_Contacts);
			// Group implements Type explicitly, hence the cast to IGroup. FindAll returns a new
			// list holding the same Group objects, so the two collections share groups but not
			// lists. For example, with three groups that all report ucCustomGroup, asking for that
			// type gives Count 3 and any other type gives Count 0.
			groups._Items = _Items.FindAll(g => ((IGroup)g).Type == _groupType);
			return groups;
		}
		int IGroupCollection.IndexOf(UCCollaborationLib.Group _group)
		{
			Log("IGroupCollection.IndexOf");
			throw new NotImplementedException();
		}
		bool IGroupCollection.TryGetGroup(string _groupName, out UCCollaborationLib.Group _value)
		{
			Log("IGroupCollection.TryGetGroup");

			throw new NotImplementedException();
		}
		UCCollaborationLib.Group IGroupCollection.this[int _index]
		{
			get
			{
				Log("IGroupCollection.indexer");
				// An index outside 0..Count-1 makes the list throw ArgumentOutOfRangeException.
				return _Items[_index];
			}
		}
		#endregion IGroupCollection

		#region Implementation

		List<Group> _Items = new List<Group>();
		private Contacts _Contacts;
		#endregion Implementation

		#region IEnumerable
		IEnumerator IEnumerable.GetEnumerator()
		{
			Log("IGroupCollection.indexer");
			return _Items.GetEnumerator();
		}
		#endregion IEnumerable
	}
}
