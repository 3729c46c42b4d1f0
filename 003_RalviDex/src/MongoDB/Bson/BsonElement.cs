using System;

namespace MongoDB.Bson
{
    /// <summary>
    /// Represents an immutable name and value pair in a BsonDocument.
    /// </summary>
    [Serializable]
    internal struct BsonElement : IComparable<BsonElement>, IEquatable<BsonElement>
    {
        // private fields
        private readonly string _name;
        /// <summary>
        /// default(BsonElement) skips the constructor and leaves both fields null. CompareTo,
        /// GetHashCode and Clone then throw.
        /// </summary>
        private readonly BsonValue _value;

        // constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="BsonElement"/> class.
        /// </summary>
        /// <param name="name">The name of the element.</param>
        /// <param name="value">The value of the element.</param>
        public BsonElement(
            string name,
            BsonValue value)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            // The null checks must run first because ValidateElementName calls IndexOf on name.
            ValidateElementName(name);

            _name = name;
            _value = value;
        }

        // public properties
        /// <summary>
        /// Gets the name of the element.
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Gets the value of the element.
        /// </summary>
        public BsonValue Value
        {
            get { return _value; }
        }

        public static bool operator ==(BsonElement bsonElement_0, BsonElement bsonElement_1)
        {
            // Boxes both sides so object.Equals reaches the Equals(object) override. Equality is
            // therefore by name and value, never by box identity.
            return object.Equals((object) bsonElement_0, (object) bsonElement_1);
        }

        public static bool operator !=(BsonElement bsonElement_0, BsonElement bsonElement_1)
        {
            return !(bsonElement_0 == bsonElement_1);
        }

        private static void ValidateElementName(string name)
        {
            // BSON stores element names as null-terminated strings, so an embedded 0x00 would cut
            // the name short when written.
            if (name.IndexOf('\0') >= 0)
            {
                throw new ArgumentException("Element name cannot contain null (0x00) characters");
            }
        }

        // public methods
        /// <summary>
        /// Clones the element.
        /// </summary>
        /// <returns>A clone of the element.</returns>
        public BsonElement Clone()
        {
            // The new element shares the same BsonValue reference, so changes to a mutable value
            // show through both.
            return new BsonElement(_name, _value);
        }

        /// <summary>
        /// Deep clones the element.
        /// </summary>
        /// <returns>A clone of the element with a deep clone of the value.</returns>
        public BsonElement DeepClone()
        {
            // Goes through the constructor, so the name is validated again and a null deep clone
            // would throw.
            return new BsonElement(_name, _value.DeepClone());
        }

        /// <summary>
        /// Compares two BsonElements.
        /// </summary>
        /// <param name="other">The other BsonElement.</param>
        /// <returns>A 32-bit signed integer that indicates whether this instance precedes, follows, or appears in the same position in the sort order as the value parameter.</returns>
        public int CompareTo(BsonElement other)
        {
            // Orders by name first, using culture-sensitive comparison. Values are compared only
            // when the names tie.
            var nameComparison = _name.CompareTo(other._name);
            if (nameComparison != 0) { return nameComparison; }
            return _value.CompareTo(other._value);
        }

        /// <summary>
        /// Compares two BsonElements.
        /// </summary>
        /// <param name="other">The other BsonElement.</param>
        /// <returns>True if the other BsonElement is equal to this one.</returns>
        public bool Equals(BsonElement other)
        {
            return _name == other._name && _value == other._value;
        }

        /// <summary>
        /// Compares two BsonElements.
        /// </summary>
        /// <param name="comparand">The other BsonElement.</param>
        /// <returns>True if the other BsonElement is equal to this one.</returns>
        public override bool Equals(object comparand)
        {
            // Requires the exact runtime type, so only a boxed BsonElement can compare equal.
            return comparand != null && comparand.GetType() == typeof(BsonElement) && Equals((BsonElement) comparand);
        }

        /// <summary>
        /// Gets the hashcode.
        /// </summary>
        /// <returns>The hashcode.</returns>
        public override int GetHashCode()
        {
            var hash = 17;
            // 629 is 17 * 37, so the result is 37 * (629 + nameHash) + valueHash. With nameHash 1
            // and valueHash 2 that gives 37 * 630 + 2 = 23312.
            hash = 629 + _name.GetHashCode();
            hash = (37 * hash) + _value.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Returns a string representation of the value.
        /// </summary>
        /// <returns>A string representation of the value.</returns>
        public override string ToString()
        {
            return string.Format("{0}={1}", _name, _value);
        }
    }
}
