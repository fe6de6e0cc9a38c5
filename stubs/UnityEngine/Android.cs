/*
 * Stand-in for the Unity engine's bridge to Java (no phone here): a Java class name finds the
 * stand-in class of that full name in stubs/Android/, and a call finds its method by name and
 * argument count. Each call is printed; an unknown class or method throws, as on a phone.
 */
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public delegate void AndroidJavaRunnable();

	public class AndroidJavaObject : IDisposable
	{
		protected Type m_type;
		private readonly object m_object;
		private bool m_disposed;

		protected AndroidJavaObject() { }

		private AndroidJavaObject(object javaObject)
		{
			m_object = javaObject;
			m_type = javaObject.GetType();
		}

		public void Call(string methodName, params object[] args) { Invoke(m_object, methodName, args); }

		public void CallStatic(string methodName, params object[] args) { Invoke(null, methodName, args); }

		public T GetStatic<T>(string fieldName)
		{
			FieldInfo field = m_type.GetField(fieldName);
			if (field == null)
				throw new MissingFieldException(m_type.FullName, fieldName);
			object value = field.GetValue(null);
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(value) : (T)value;
		}

		/// <summary>Frees the Java reference; a later call through this wrapper throws.</summary>
		public void Dispose() { m_disposed = true; }

		private void Invoke(object target, string methodName, object[] args)
		{
			if (m_disposed)
				throw new ObjectDisposedException(m_type.FullName);
			object[] javaArgs = args.Select(a => a is AndroidJavaObject ? ((AndroidJavaObject)a).m_object : a).ToArray();
			Debug.Log("Java " + m_type.FullName + "." + methodName + "(" + string.Join(", ", javaArgs) + ")");
			MethodInfo method = m_type.GetMethods().FirstOrDefault(m => m.Name == methodName
				&& m.IsStatic == (target == null) && m.GetParameters().Length == javaArgs.Length);
			if (method == null)
				throw new MissingMethodException(m_type.FullName, methodName);
			method.Invoke(target, javaArgs);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
			m_type = typeof(AndroidJavaClass).Assembly.GetType(className);
			if (m_type == null)
				throw new TypeLoadException("Java class not found: " + className);
		}
	}
}
