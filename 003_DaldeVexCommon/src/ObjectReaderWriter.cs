/*
 * Saves an object to a file as DataContract XML and loads it back as a chosen type. writeObject
 * serializes with the instance's runtime type and replaces any existing file; readObject
 * deserializes as T and returns default(T) when the file is absent or reading fails, so a null or
 * zero result can mean either case.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace DaldeVex.Common
{
    /// <summary>
    /// Class that represents object reader and writer.
    /// </summary>
    public class ObjectReaderWriter
    {
        /// <summary>
        /// Writes object into file.
        /// </summary>
        /// <param name="instance">Object.</param>
        /// <param name="fileName">File name.</param>
        public void writeObject(Object instance, String fileName)
        {
            using (var fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create))
            {
                var dcs = new DataContractSerializer(instance.GetType());
                dcs.WriteObject(fs, instance);
                fs.Close();
            }
        }

        /// <summary>
        /// Reads object from file.
        /// </summary>
        /// <typeparam name="T">Object type.</typeparam>
        /// <param name="fileName">File name.</param>
        /// <returns>Object.</returns>
        public T readObject<T>(String fileName)
        {
            try
            {
                if (!System.IO.File.Exists(fileName))
                {
                    return default(T);
                }
                using (var fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open))
                {
                    var quotas = new System.Xml.XmlDictionaryReaderQuotas();
                    // Lifts the nesting-depth limit so deeply nested object graphs are not
                    // rejected while reading.
                    quotas.MaxDepth = Int32.MaxValue;

                    using (var reader = System.Xml.XmlDictionaryReader.CreateTextReader(fs, quotas))
                    {
                        var dcs = new DataContractSerializer(typeof(T));
                        // With verifyObjectName true, the root element must match T's data
                        // contract name, so T should match the runtime type used by writeObject.
                        var result = dcs.ReadObject(reader, true);
                        reader.Close();
                        fs.Close();
                        return (T)result;
                    }
                }
            }
            catch
            {
                // Any failure, such as malformed XML or a mismatched type, ends up here.
                return default(T);
            }
        }
    }
}
