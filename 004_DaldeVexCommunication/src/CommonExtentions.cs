/*
 * Converts between bytes, chars and strings for packet buffers, treating each byte as one
 * character code from 0 to 255 and keeping only the low 8 bits of a char on the way back. It also
 * provides a weekday number, an in-place buffer overwrite, a command-model lookup by LockProfile
 * and an index search.
 */
using DaldeVex.Communication.CommandsModel;
using DaldeVex.Model;
using System;
using System.Collections.Generic;

namespace DaldeVex.Communication
{
    public static class CommonExtentions
    {

        /// <summary>
        /// Maps Sunday (0) to 1 and so on through Saturday (6) to 7.
        /// </summary>
        public static int weekday(this DayOfWeek source)
        {
            return (int)source + 1;
        }
        /// <summary>
        /// Reads count bytes beginning at start, and each byte becomes the char with the same code;
        /// if start + count runs past the array, it throws.
        /// </summary>
        public static string takeSpecific(this byte[] source, int start, int count)
        {
            char[] item = new char[count];
            int i = 0;
            for (int loop = start; i < count; loop++)
                item[i++] = (char)source[loop];
            return new string(item);
        }
        public static char[] toCharArray(this byte[] source)
        {
            char[] item = new char[source.Length];
            int i = 0;
            foreach (byte dataByte in source)
            {
                char charValue = (char)dataByte;
                item[i++] = charValue;
            }
            return item;
        }
        /// <summary>
        /// A char above 255 loses its upper bits, so 0x0141 becomes 0x41.
        /// </summary>
        public static byte[] toByteArray(this string source)
        {
            byte[] item = new byte[source.Length];
            int i = 0;
            foreach (char charValue in source)
                item[i++] = (byte)charValue;
            return item;
        }
        public static byte[] toByteArray(this char[] source)
        {
            byte[] item = new byte[source.Length];
            int i = 0;
            foreach (char charValue in source)
                item[i++] = (byte)charValue;
            return item;
        }
        /// <summary>
        /// Overwrites source in place from start and returns the same array, so calls can be
        /// chained; writing past its end throws.
        /// </summary>
        public static byte[] replace(this byte[] source, int start, IEnumerable<byte> data)
        {
            foreach (byte n in data)
                source[start++] = n;
            return source;
        }
        public static byte[] replace(this byte[] source, int start, string data)
        {
            foreach (char n in data)
                source[start++] = (byte)n;
            return source;
        }
        public static CommandModelBase getCommandModel(this LockProfile source)
        {
            return CommandsModel.CommandModels.commandModels[source];
        }
        /// <summary>
        /// Returns the zero-based position of the first item that matches, or -1 when none matches
        /// or items is empty.
        /// </summary>
        public static int findIndex<T>(this IEnumerable<T> items, Func<T, bool> predicate)
        {
            if (items == null)
                throw new ArgumentNullException("items");
            if (predicate == null)
                throw new ArgumentNullException("predicate");

            int index = 0;
            foreach (T item in items)
            {
                if (predicate(item))
                    return index;
                index++;
            }
            return -1;
        }
    }
}
