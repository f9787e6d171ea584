using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace CalvaTec.Utilities.SerializationUtils
{
    public static class Serializer
    {
        /// <summary>
        /// Writes the object as XML, replacing the file.
        /// </summary>
        public static void SerializeXml(object serializationObject, string path)
        {
            var serializer = new XmlSerializer(serializationObject.GetType());
            using (var stream = new FileStream(path, FileMode.Create))
            {
                serializer.Serialize(stream, serializationObject);
            }
        }

        /// <summary>
        /// Reads an object of the given type from the XML file. With catchExceptions a failed read
        /// gives null; with useCanDeserializeToCheck a file whose root does not fit the type gives
        /// null.
        /// </summary>
        public static object DeserializeXml(Type serializationClass, string path, bool catchExceptions, bool useCanDeserializeToCheck)
        {
            try
            {
                var serializer = new XmlSerializer(serializationClass);
                using (var reader = XmlReader.Create(path))
                {
                    if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                        return null;
                    return serializer.Deserialize(reader);
                }
            }
            catch when (catchExceptions)
            {
                return null;
            }
        }
    }
}
