/*
 * Keeps a set of TInexactId values in a Hashtable that maps each id to itself, so ids that are
 * equal under their loose equality collapse to one entry. It also remembers the first id ever
 * added. It can turn its contents into an id list, an id collection or a comma-separated string of
 * keys.
 */
using Elrevia.Eco.Internal.Units;
using System.Collections;
using System.ComponentModel;
using System.Text;
using Elrevia.Delphi;
using Elrevia.Eco.DataRepresentation;
using Elrevia.Eco.Internal;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Persistence.ORMapping;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Exceptions;

namespace Elrevia.Eco.Internal
{
    [TUnitName("Elrevia.Eco.Internal.BoldPMappers")]
    public class TInexactIdList : Hashtable
    {
        /// <summary>
        /// Set by the first call to Add and not reset by anything in this class.
        /// </summary>
        private TInexactId fFirstId;

        //  READ Accessors and properties ......                                          
        [Browsable(false)]
        public bool IsEmpty
        {
            get
            {
                bool result = this.Count == 0;
                return result;
            }
        }

        /*	Methods		*/

        public TInexactIdList() { fFirstId = null; }

        public void Add(TInexactId id)
        {
            if (fFirstId == null)
            {
                fFirstId = id;
            }
            // An id equal to one already stored is dropped, so the entry added first stays the one
            // FindId returns.
            if (!this.ContainsKey(id))
            {
                base.Add(id, id);
            }
        }

        public TInexactIdList Clone()
        {
            TInexactId objId;
            TInexactIdList result = new TInexactIdList();
            // Hashtable enumeration order is unspecified, so the copy's first id, and hence its
            // Any, may differ from this list's.
            foreach (object element in this.Values)
            {
                objId = element as TInexactId;
                result.Add(objId);
            }
            return result;
        }

        public ObjectIdList CloneToIdList()
        {
            TInexactId objId;
            ObjectIdList result = new ObjectIdList();
            foreach (object element in this.Values)
            {
                objId = element as TInexactId;
                result.Add(objId.InnerId);
            }
            return result;
        }

        public ObjectIdCollection CloneToIdCollection()
        {
            TInexactId objId;
            ObjectIdCollection result = new ObjectIdCollection();
            foreach (object element in this.Values)
            {
                objId = element as TInexactId;
                result.Add(objId.InnerId);
            }
            return result;
        }

        public TInexactId Any()
        {
            TInexactId result = fFirstId;
            return result;
        }

        /// <summary>
        /// Returns the stored instance equal to Id, which may carry a different class id than the
        /// one passed in. Returns null when nothing matches.
        /// </summary>
        public TInexactId FindId(TInexactId Id)
        {
            TInexactId result = (TInexactId)this[Id];
            return result;
        }

        public string CommaSeparatedIdList()
        {
            TInexactId Id;
            StringBuilder Strings = new StringBuilder();
            foreach (object element in this.Values)
            {
                Id = element as TInexactId;
                // The separator goes before every key except the first. Keys follow Hashtable
                // order, and an empty list yields an empty string.
                if (Strings.Length > 0)
                {
                    Strings.Append(", ");
                }
                Strings.Append(Id.InnerId.Key);
            }
            string result = Strings.ToString();
            return result;
        }
    }
}
