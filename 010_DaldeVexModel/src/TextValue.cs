using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DaldeVex.Model
{
    /// <summary>
    /// A display text with the numeric code stored for it (option lists such as daylight saving).
    /// </summary>
    [DataContract]
    public class TextValue
    {
        public TextValue(string text, int value)
        {
            this.text = text;
            this.value = value;
        }

        [DataMember]
        public string text { get; set; }

        [DataMember]
        public int value { get; set; }

        public override string ToString()
        {
            return text;
        }
    }

    /// <summary>
    /// The members of an enum as TextValue items, in declaration order.
    /// </summary>
    public class TextValueList<T> : List<TextValue> where T : struct
    {
        public TextValueList()
        {
            foreach (T item in Enum.GetValues(typeof(T)))
                Add(new TextValue(item.ToString(), Convert.ToInt32(item)));
        }

        /// <summary>
        /// A report's page copy (CloneObject) adds the items back to a list that this constructor
        /// has already filled, so an item whose value is present is not added again.
        /// </summary>
        public new void Add(TextValue item)
        {
            if (!Exists(e => e.value == item.value))
                base.Add(item);
        }
    }
}
