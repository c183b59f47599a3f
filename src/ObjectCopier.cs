using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace SubsReTimer
{
    public static class ObjectCopier
    {
        /// <summary>
        /// A deep copy through serialization: the copy shares no object with the source.
        /// </summary>
        public static T Clone<T>(T source)
        {
            BinaryFormatter formatter = new BinaryFormatter();

            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, source);
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }
    }
}
