/*
 * Wraps a Dictionary keyed by contact information type so COM callers can read the batch result
 * built by Contact.BatchGetContactInformation. The batch is filled through the public Info
 * dictionary, and the interface members only read from it, logging each access. Positional access
 * copies the keys or values out on every call, in the dictionary's enumeration order.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

using UCCollaborationLib;

using System.Runtime.InteropServices;

namespace Elnedex.Integration.MS.Outlook.IM
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(UCCollaborationLib.IContactInformationDictionary))]
    public class ContactInfo : Logger, UCCollaborationLib.ContactInformationDictionary
    {
        /// <summary>
        /// Null values are allowed and count as present keys, so ContainsKey and TryGetValue report
        /// true for a type the contact answered with null.
        /// </summary>
        private Dictionary<ContactInformationType, object> _Info = new Dictionary<ContactInformationType, object>();

        /// <summary>
        /// Tag code distinct from those of the other classes here.
        /// </summary>
        protected override String Tag
        {
            get { return "CND"; }
        }

        public Dictionary<ContactInformationType, object> Info
        {
            get
            {
                return _Info;
            }
        }
        #region IContactInformationDictionary

        bool UCCollaborationLib.IContactInformationDictionary.ContainsKey(UCCollaborationLib.ContactInformationType _key)
        {
            Log("IContactInformationDictionary.ContainsKey", _key );

            return _Info.ContainsKey(_key);
        }

        int UCCollaborationLib.IContactInformationDictionary.Count
        {
            get { Log("IContactInformationDictionary.Count"); return _Info.Count;  }
        }

        UCCollaborationLib.ContactInformationType UCCollaborationLib.IContactInformationDictionary.GetKeyAt(int _index)
        {
            Log("IContactInformationDictionary.GetKeyAt," + _index.ToString());

            // Every call copies all keys into a new array. A key and a value at the same index
            // line up because both copies follow the same enumeration order while the dictionary
            // is unchanged.
            var keys = new ContactInformationType[_Info.Count];

            _Info.Keys.CopyTo(keys, 0);

            // An index outside 0..Count-1 throws IndexOutOfRangeException.
            return keys[_index];
        }

        object UCCollaborationLib.IContactInformationDictionary.GetValueAt(int _index)
        {
            Log("IContactInformationDictionary.GetValueAt," + _index.ToString());

            var values = new object[_Info.Count];

            _Info.Values.CopyTo(values, 0);

            // Same range rule as GetKeyAt.
            return values[_index];
        }

        UCCollaborationLib.ContactInformationType[] UCCollaborationLib.IContactInformationDictionary.Keys
        {
            get
            {
                Log("IContactInformationDictionary.Keys");

                var keys = new ContactInformationType[_Info.Count];

                _Info.Keys.CopyTo(keys, 0);

                // A fresh array on every read, so callers cannot change the dictionary through it.
                return keys;
            }
        }

        bool UCCollaborationLib.IContactInformationDictionary.TryGetValue(UCCollaborationLib.ContactInformationType _key, out object _value)
        {
            Log("IContactInformationDictionary.TryGetValue," + _key.ToString());

            // Unlike the indexer, a missing key yields false with a null value instead of an
            // exception.
            if (_Info.ContainsKey(_key) == false)
            {
                _value = null;
                return false;
            }
            
            _value = _Info[_key];
            return true;
        }

        object[] UCCollaborationLib.IContactInformationDictionary.Values
        {
            get
            {
                Log("IContactInformationDictionary.Values");

                var values = new object[_Info.Count];

                _Info.Values.CopyTo(values, 0);

                // A fresh array on every read, in the same order as Keys.
                return values;
            }
        }

        object UCCollaborationLib.IContactInformationDictionary.this[UCCollaborationLib.ContactInformationType _key]
        {
            get
            {
                Log("IContactInformationDictionary.indexer", _key);

                // A missing key throws KeyNotFoundException from the dictionary; TryGetValue is
                // the non-throwing path.
                return _Info[_key];
            }
        }

        #endregion

    }
}
