/*
 * Adds a clone extension that copies an object by serializing it with DataContractSerializer into
 * memory and reading it back as a new instance.
 */
using System.Runtime.Serialization;
using System.IO;

namespace DaldeVex.Model.Helpers
{
    /// <summary>
    /// Clone object extension
    /// </summary>
    public static class CloneObject
    {
        public static T clone<T>(this T source) where T : class
        {
            var dataContractSerializer = new DataContractSerializer(typeof(T));

            using (var memoryString = new MemoryStream())
            {
                dataContractSerializer.WriteObject(memoryString, source);
                // Rewind the stream so ReadObject reads from the start.
                memoryString.Seek(0, SeekOrigin.Begin);

                return (T)dataContractSerializer.ReadObject(memoryString);
            }
        }
    }
}
