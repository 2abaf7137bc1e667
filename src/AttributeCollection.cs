/*
 * Holds the attributes of one appendable HTML object in insertion order and lets callers enumerate
 * them; it exposes only adding and counting, so there is no removal or lookup.
 */
using System.Collections.Generic;

namespace AutoFormatter {
    class AttributeCollection : IEnumerable<HTMLAttribute> {

        public readonly CanAppend Parent;

        readonly List<HTMLAttribute> list = new List<HTMLAttribute>();

        public AttributeCollection(CanAppend Parent) {
            this.Parent = Parent;
        }
        /// <summary>
        /// Sets the attribute's col back-reference to this collection before storing it, so each
        /// added attribute can reach its owner and, through Parent, the element.
        /// </summary>
        public void Add(HTMLAttribute ha) {
            ha.col = this;
            list.Add(ha);
        }

        public int Count {
            get {
                return list.Count;
            }
        }

        #region IEnumerable<HTMLAttribute> Members

        public IEnumerator<HTMLAttribute> GetEnumerator() {
            return list.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        #endregion
    }
}
