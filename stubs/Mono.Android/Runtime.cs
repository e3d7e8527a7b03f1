// Stand-in for Xamarin.Android's runtime attributes and values (Mono.Android): only what the binding uses.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
	/// <summary>
	/// Names the Java class, method or field of a binding. A method's connector names the static method
	/// that hands out the delegate Java calls when a managed subclass overrides it.
	/// </summary>
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector)
			: this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string? Signature { get; }
		public string? Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	/// <summary>What a wrapper does with the reference it is given.</summary>
	public enum JniHandleOwnership
	{
		DoNotTransfer,
		TransferLocalRef,
		TransferGlobalRef,
	}

	/// <summary>One JNI jvalue: here always an object reference.</summary>
	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public struct JValue
	{
		[FieldOffset (0)] readonly IntPtr l;

		public JValue (IntPtr value)
		{
			l = value;
		}

		public JValue (Java.Lang.Object? value)
		{
			l = value?.Handle ?? IntPtr.Zero;
		}
	}

	public class JavaDictionary<K, V>
	{
		static IntPtr java_class_handle;
		static IntPtr id_ctor;
		static IntPtr id_put;

		/// <summary>A new local reference to a java.util.HashMap holding the entries as Java strings.</summary>
		public static unsafe IntPtr ToLocalJniHandle (IDictionary<K, V>? dictionary)
		{
			if (dictionary == null)
				return IntPtr.Zero;
			IntPtr map_class = JNIEnv.FindClass ("java/util/HashMap", ref java_class_handle);
			if (id_ctor == IntPtr.Zero) {
				id_ctor = JNIEnv.GetMethodID (map_class, "<init>", "()V");
				id_put = JNIEnv.GetMethodID (map_class, "put", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;");
			}
			IntPtr map = JNIEnv.StartCreateInstance (map_class, id_ctor, Array.Empty<JValue> ());
			JNIEnv.FinishCreateInstance (map, map_class, id_ctor, Array.Empty<JValue> ());
			JValue* args = stackalloc JValue [2];
			foreach (KeyValuePair<K, V> entry in dictionary) {
				IntPtr key = JNIEnv.NewString (Convert.ToString (entry.Key));
				IntPtr value = JNIEnv.NewString (Convert.ToString (entry.Value));
				try {
					args [0] = new JValue (key);
					args [1] = new JValue (value);
					JNIEnv.DeleteLocalRef (JNIEnv.CallObjectMethod (map, id_put, args));
				} finally {
					JNIEnv.DeleteLocalRef (key);
					JNIEnv.DeleteLocalRef (value);
				}
			}
			return map;
		}
	}
}
