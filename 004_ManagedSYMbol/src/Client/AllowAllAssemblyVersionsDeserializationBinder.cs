using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace ManagedSYMbol.Client
{
    /// <summary>
    /// Binds every serialized type to this assembly, whatever assembly name or version the stream
    /// recorded; a type this assembly does not hold is refused.
    /// </summary>
    public sealed class AllowAllAssemblyVersionsDeserializationBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type typeToDeserialize = null;
            string strExecutingAssemblyName = Assembly.GetExecutingAssembly().FullName;
            // The following line of code returns the type. 
            assemblyName = strExecutingAssemblyName;
            typeToDeserialize = Type.GetType(string.Format("{0}, {1}", typeName, assemblyName));
            if (typeToDeserialize == null)
            {
                throw new SerializationException(string.Format("Type {0} is not one of {1}", typeName, assemblyName));
            }
            return typeToDeserialize;
        }
    }

}
