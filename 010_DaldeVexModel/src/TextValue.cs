using System;
using System.Collections.Generic;

namespace DaldeVex.Model
{
    /// <summary>
    /// A display text with the numeric code stored for it (option lists such as daylight saving).
    /// </summary>
    public class TextValue
    {
        public TextValue(string text, int value)
        {
            this.text = text;
            this.value = value;
        }

        public string text { get; set; }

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
    }
}
