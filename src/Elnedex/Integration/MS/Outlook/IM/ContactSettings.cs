/*
 * Exposes a dictionary of contact settings to COM callers through explicit
 * IContactSettingDictionary members. Each member logs its call through the inherited Log and then
 * reads the private _Info dictionary. The internal Info property hands out that same dictionary
 * instance, so code in this assembly that changes it changes what COM callers see. Index-based
 * access builds a new array of keys or values on every call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using UCCollaborationLib;

namespace Elnedex.Integration.MS.Outlook.IM
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IContactSettingDictionary))]

	public class ContactSettings : Logger, ContactSettingDictionary
	{
		protected override string Tag
		{
			get
			{
				return "SCN";
			}
		}
		#region Implementation
		/// <summary>
		/// Returns the live backing dictionary, not a copy, so any change made through it shows up
		/// at once in Count, Keys, Values and the lookups below.
		/// </summary>
		internal Dictionary<ContactSetting, dynamic> Info
		{
			get
			{
				return _Info;
			}
		}
		#endregion Implementation

		#region IContactSettingDictionary
		bool IContactSettingDictionary.ContainsKey(ContactSetting _key)
		{
			Log("IContactSettingDictionary.ContainsKey", _key);
			return Info.ContainsKey(_key);
		}
		int IContactSettingDictionary.Count
		{
			get
			{
				Log("IContactSettingDictionary.Count");
				return Info.Count;
			}
		}
		ContactSetting IContactSettingDictionary.GetKeyAt(int _index)
		{
			Log("IContactSettingDictionary.GetKeyAt", _index);
			// Copies all keys into a new array on each call, so walking indexes 0..Count-1 over
			// 100 entries copies 100 keys 100 times, 10,000 copies in all. An index outside that
			// range throws IndexOutOfRangeException. Dictionary enumerates Keys and Values in
			// matching order, so GetKeyAt(i) and GetValueAt(i) pair up as long as the dictionary
			// does not change between the two calls.
			return Info.Keys.ToArray()[_index];
		}
		dynamic IContactSettingDictionary.GetValueAt(int _index)
		{
			Log("IContactSettingDictionary.GetValueAt", _index);
			// Uses the same copy-and-index approach as GetKeyAt and keeps the same range rule.
			return Info.Values.ToArray()[_index];
		}
		ContactSetting[] IContactSettingDictionary.Keys
		{
			get
			{
				Log("IContactSettingDictionary.Keys");
				return Info.Keys.ToArray();
			}
		}
		bool IContactSettingDictionary.TryGetValue(ContactSetting _key, out object _value)
		{
			Log("IContactSettingDictionary.TryGetValue", _key);
			// A missing key gives false with _value set to null instead of an exception. The key
			// is looked up twice, once to test it and once to read it.
			if (Info.ContainsKey(_key))
			{
				_value = _Info[_key];
				return true;
			}
			else
			{
				_value = null;
				return false;
			}
		}
		object[] IContactSettingDictionary.Values
		{
			get
			{
				Log("IContactSettingDictionary.Values");
				return Info.Values.ToArray();
			}
		}
		dynamic IContactSettingDictionary.this[ContactSetting _key]
		{
			get
			{
				Log("IContactSettingDictionary.indexer", _key);
				// Unlike TryGetValue, a missing key makes the dictionary throw
				// KeyNotFoundException to the caller. The log entry has already been written by
				// then, so the failed call is still recorded.
				return Info[_key];
			}
		}
		#endregion IContactSettingDictionary

		private Dictionary<ContactSetting, dynamic> _Info = new Dictionary<ContactSetting, dynamic>();
	}
}
