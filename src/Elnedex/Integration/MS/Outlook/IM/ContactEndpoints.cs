/*
 * Keeps a contact's endpoints in an in-memory list and exposes it through
 * IContactEndpointCollection, mapping each COM collection call directly onto the matching List
 * operation. Contact.GetContactInfo creates a fresh instance for every endpoints request.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Runtime.InteropServices;


namespace Elnedex.Integration.MS.Outlook.IM
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(UCCollaborationLib.IContactEndpointCollection))]
    public class ContactEndpoints : UCCollaborationLib.ContactEndpointCollection
    {
        /// <summary>
        /// Holds endpoints in insertion order; duplicates are possible because Add does no check.
        /// </summary>
        private List<UCCollaborationLib.ContactEndpoint> _Items = new List<UCCollaborationLib.ContactEndpoint>();

        public ContactEndpoints(Contact contact) { }

        public UCCollaborationLib.ContactEndpoint[] ToArray()
        {
            // Returns a copy, so changes to the array leave the collection untouched.
            return _Items.ToArray();
        }

        void UCCollaborationLib.IContactEndpointCollection.Add(UCCollaborationLib.ContactEndpoint _endpoint)
        {
            // Stores the argument as-is, including null or an endpoint already present.
            _Items.Add(_endpoint);
        }

        void UCCollaborationLib.IContactEndpointCollection.AddByUri(UCCollaborationLib.ContactEndpointType _endpointType, string _endpointUri)
        {
            throw new NotImplementedException();
        }

        void UCCollaborationLib.IContactEndpointCollection.Clear()
        {
            _Items.Clear();
        }

        int UCCollaborationLib.IContactEndpointCollection.Count
        {
            get
            {
                return _Items.Count;
            }
        }

        System.Collections.IEnumerator UCCollaborationLib.IContactEndpointCollection.GetEnumerator()
        {
            // Hands out the list's own enumerator, so adding or removing items during enumeration
            // makes the next MoveNext throw InvalidOperationException.
            return _Items.GetEnumerator();
        }

        int UCCollaborationLib.IContactEndpointCollection.IndexOf(UCCollaborationLib.ContactEndpoint _contactEndpoint)
        {
            // Returns -1 when the endpoint is not in the list.
            return _Items.IndexOf(_contactEndpoint);
        }

        void UCCollaborationLib.IContactEndpointCollection.RemoveAt(int _index)
        {
            // An index outside 0..Count-1 throws ArgumentOutOfRangeException from the list.
            _Items.RemoveAt(_index);
        }

        UCCollaborationLib.ContactEndpoint UCCollaborationLib.IContactEndpointCollection.this[int _index]
        {
            get
            {
                // Same range rule as RemoveAt for both get and set.
                return _Items[_index];
            }
            set
            {
                _Items[_index] = value;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Same enumerator as the COM GetEnumerator, with the same rule on changes during
            // enumeration.
            return _Items.GetEnumerator();
        }
    }

}
