// Stand-in for the Unity engine's Android bridge: no Java runs here. Each call is printed with its
// arguments and kept in Calls, for a test to read. Not Unity itself.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		public static readonly List<string> Calls = new List<string> ();
		protected readonly string className;

		public AndroidJavaObject (string className, params object[] args)
		{
			this.className = className;
			Record ("new", args);
		}

		protected void Record (string member, object[] args)
		{
			string call = className + "." + member + "(" + string.Join (", ", args) + ")";
			Console.WriteLine ("Android " + call);
			Calls.Add (call);
		}

		static T Result<T> (string className)
		{
			if (typeof (T) == typeof (AndroidJavaObject))
				return (T)(object)new AndroidJavaObject (className);
			return default (T);
		}

		public void Call (string methodName, params object[] args)
		{
			Record (methodName, args);
		}

		public T Call<T> (string methodName, params object[] args)
		{
			Record (methodName, args);
			return Result<T> (className);
		}

		public void CallStatic (string methodName, params object[] args)
		{
			Record (methodName, args);
		}

		public T CallStatic<T> (string methodName, params object[] args)
		{
			Record (methodName, args);
			return Result<T> (className);
		}

		/// <summary>A string field reads as its own name; an object field as a new bridge object.</summary>
		public T GetStatic<T> (string fieldName)
		{
			Record (fieldName, new object[0]);
			if (typeof (T) == typeof (string))
				return (T)(object)fieldName;
			return Result<T> (className + "." + fieldName);
		}

		public override string ToString ()
		{
			return className;
		}

		public void Dispose ()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className)
		{
		}
	}
}
