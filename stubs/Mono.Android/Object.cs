// Stand-in for Xamarin.Android's Java.Lang.Object and Java.IO.ISerializable (Mono.Android): a managed peer
// holds a global reference to its Java object.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object
	{
		static readonly List<Object> peers = new List<Object> ();
		static IntPtr java_class_handle;

		public IntPtr Handle { get; private set; }

		protected virtual IntPtr ThresholdClass => JNIEnv.FindClass ("java/lang/Object", ref java_class_handle);

		protected virtual Type ThresholdType => typeof (Object);

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		/// <summary>
		/// Keeps a global reference of its own, lets the given reference go as transfer says, and becomes
		/// the managed peer of the Java object.
		/// </summary>
		protected internal void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = JNIEnv.NewGlobalRef (value);
			JNIEnv.DeleteRef (value, transfer);
			lock (peers)
				peers.Add (this);
		}

		internal static Object? PeerOf (IntPtr handle)
		{
			lock (peers)
				return peers.Find (peer => JNIEnv.IsSameObject (peer.Handle, handle));
		}

		public static T? GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer)
			where T : Object
		{
			return GetObject<T> (handle, transfer);
		}

		/// <summary>
		/// The managed peer of the Java object, else a new wrapper of type T (its TInvoker when T is
		/// abstract); null for a null reference.
		/// </summary>
		public static T? GetObject<T> (IntPtr handle, JniHandleOwnership transfer)
			where T : Object
		{
			if (handle == IntPtr.Zero)
				return null;
			if (PeerOf (handle) is T peer) {
				JNIEnv.DeleteRef (handle, transfer);
				return peer;
			}
			Type type = typeof (T).IsAbstract ? typeof (T).Assembly.GetType (typeof (T).FullName + "Invoker", true)! : typeof (T);
			return (T) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null)!;
		}
	}
}

namespace Java.IO
{
	[Register ("java/io/Serializable", DoNotGenerateAcw = true)]
	public interface ISerializable
	{
	}
}
