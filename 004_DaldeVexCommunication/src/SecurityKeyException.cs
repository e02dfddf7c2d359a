/*
 * The given text is kept in instruction instead of being passed to the base Exception, so Message
 * keeps its default text.
 */
using System;

namespace DaldeVex.Communication
{
    public class SecurityKeyException : Exception
    {
        public string instruction { get; set; }
        public SecurityKeyException(string message)
        {
            instruction = message;
        }
    }
}
