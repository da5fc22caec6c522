using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace MixLogic
{
    /// <summary>
    /// Deep copies of the [Serializable] models (mixes, formulas, usage rows), so that a copy can be
    /// changed without touching the original.
    /// </summary>
    public static class ObjectCopier
    {
        public static T Clone<T>(T source)
        {
            if (ReferenceEquals(source, null))
                return default(T);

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
