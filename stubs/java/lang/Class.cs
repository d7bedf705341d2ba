// Stands in for java.lang.Class and java.lang.Package: a Java view of a CLR type.
using System.Collections.Concurrent;
using System.Reflection;

namespace java.lang
{
	public sealed class Class : Object
	{
		private static readonly ConcurrentDictionary<global::System.Type, Class> classes = new ConcurrentDictionary<global::System.Type, Class>();
		private readonly global::System.Type type;

		private Class(global::System.Type type) { this.type = type; }

		public static Class of(global::System.Type type) => classes.GetOrAdd(type, t => new Class(t));

		/// The converted code passes typeof(X) where Java passes X.class.
		public static implicit operator Class(global::System.Type type) => of(type);

		public global::System.Type Type => type;

		/// The Java binary name: nested classes joined with '$'.
		public string getName() => type.FullName.Replace('+', '$');

		public bool isInstance(object obj) => obj != null && type.IsInstanceOfType(obj);

		public bool desiredAssertionStatus() => false;

		public Package getPackage() => new Package(type.Namespace ?? "");

		public object newInstance() => global::System.Activator.CreateInstance(type, true);

		/// The class among the loaded assemblies, else among the assemblies of the program's folder (its class path).
		public static Class forName(string className)
		{
			string clrName = className.Replace('$', '+');
			foreach (Assembly assembly in global::System.AppDomain.CurrentDomain.GetAssemblies())
			{
				global::System.Type t = assembly.GetType(clrName, false);
				if (t != null)
					return of(t);
			}
			foreach (string file in global::System.IO.Directory.GetFiles(global::System.AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
			{
				global::System.Type t;
				try
				{
					t = Assembly.Load(AssemblyName.GetAssemblyName(file)).GetType(clrName, false);
				}
				catch (global::System.Exception e) when (e is global::System.BadImageFormatException || e is global::System.IO.IOException)
				{
					continue;
				}
				if (t != null)
					return of(t);
			}
			throw new ClassNotFoundException(className);
		}

		/// The public method of that name whose parameters are of the given classes.
		public reflect.Method getMethod(string name, params Class[] parameterTypes)
		{
			MethodInfo info = type.GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static, null, types(parameterTypes), null);
			return info != null ? new reflect.Method(info) : throw new NoSuchMethodException(getName() + "." + name);
		}

		public reflect.Constructor getConstructor(params Class[] parameterTypes)
		{
			ConstructorInfo info = type.GetConstructor(types(parameterTypes));
			return info != null ? new reflect.Constructor(info) : throw new NoSuchMethodException(getName() + ".<init>");
		}

		private static global::System.Type[] types(Class[] classes)
		{
			var result = new global::System.Type[classes?.Length ?? 0];
			for (int i = 0; i < result.Length; i++)
				result[i] = classes[i].type;
			return result;
		}

		/// The resource's content (see getResource); null when there is none.
		public java.io.InputStream getResourceAsStream(string name) => getResource(name)?.openStream();

		/// The public fields, as reflect.Field.
		public reflect.Field[] getFields(ikvm.@internal.CallerID callerID = null)
		{
			FieldInfo[] infos = type.GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.FlattenHierarchy);
			var fields = new reflect.Field[infos.Length];
			for (int i = 0; i < infos.Length; i++)
				fields[i] = new reflect.Field(infos[i]);
			return fields;
		}

		public reflect.Field getField(string name, ikvm.@internal.CallerID callerID = null)
		{
			FieldInfo info = type.GetField(name, BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.FlattenHierarchy);
			return info != null ? new reflect.Field(info) : throw new NoSuchFieldException(name);
		}

		/// A resource next to the class: a name starting with '/' is taken from the root, other names from the
		/// class's package. It is looked up among the assembly's manifest resources, then as a file beside the assembly.
		public java.net.URL getResource(string name)
		{
			string path = name.StartsWith("/") ? name.Substring(1)
				: string.IsNullOrEmpty(type.Namespace) ? name : type.Namespace.Replace('.', '/') + "/" + name;
			string dir = global::System.IO.Path.GetDirectoryName(type.Assembly.Location) ?? "";
			foreach (string candidate in new[] { path, global::System.IO.Path.GetFileName(path) })
			{
				string file = global::System.IO.Path.Combine(dir, candidate.Replace('/', global::System.IO.Path.DirectorySeparatorChar));
				if (global::System.IO.File.Exists(file))
					return new java.net.URL("file:" + file);
			}
			string resource = path.Replace('/', '.');
			foreach (string manifestName in type.Assembly.GetManifestResourceNames())
				if (manifestName == resource || manifestName.EndsWith("." + global::System.IO.Path.GetFileName(path)))
					return new java.net.URL(type.Assembly, manifestName);
			return null;
		}

		public override string toString() => (type.IsInterface ? "interface " : "class ") + getName();
	}

	public sealed class Package : Object
	{
		private readonly string name;

		internal Package(string name) { this.name = name; }

		public string getName() => name;
	}
}
