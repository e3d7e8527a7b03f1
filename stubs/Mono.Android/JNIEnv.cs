// Stand-in for Xamarin.Android's JNIEnv (Mono.Android), not a rebuild: on first use it starts one JVM in this
// process (libjvm.so of JAVA_HOME, else of the java on PATH; class path: the jars beside the running
// assembly) and makes every call through the real JNI function table. Indices are those of the JDK's jni.h.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
	public static unsafe class JNIEnv
	{
		struct JavaVMInitArgs
		{
			public int version;
			public int nOptions;
			public IntPtr* options;
			public byte ignoreUnrecognized;
		}

		static readonly object starting = new object ();
		static IntPtr vm;
		[ThreadStatic] static IntPtr env;

		/// <summary>This thread's JNIEnv*: the first use starts the JVM, and a new thread is attached.</summary>
		static IntPtr Env {
			get {
				if (env != IntPtr.Zero)
					return env;
				lock (starting) {
					if (vm == IntPtr.Zero)
						Start ();
				}
				if (env == IntPtr.Zero) {
					IntPtr attached;
					// JavaVM function 7: AttachCurrentThreadAsDaemon.
					((delegate* unmanaged<IntPtr, IntPtr*, IntPtr, int>) (*(IntPtr**) vm) [7]) (vm, &attached, IntPtr.Zero);
					env = attached;
				}
				return env;
			}
		}

		static void Start ()
		{
			string? home = Environment.GetEnvironmentVariable ("JAVA_HOME");
			if (string.IsNullOrEmpty (home)) {
				string java = Environment.GetEnvironmentVariable ("PATH")!.Split (':')
					.Select (dir => Path.Combine (dir, "java")).First (File.Exists);
				home = Path.GetDirectoryName (Path.GetDirectoryName (new FileInfo (java).ResolveLinkTarget (true)?.FullName ?? java));
			}
			IntPtr jvm = NativeLibrary.Load (Path.Combine (home!, "lib", "server", "libjvm.so"));
			var create = (delegate* unmanaged<IntPtr*, IntPtr*, JavaVMInitArgs*, int>) NativeLibrary.GetExport (jvm, "JNI_CreateJavaVM");
			string classPath = string.Join (":", Directory.GetFiles (AppContext.BaseDirectory, "*.jar"));
			IntPtr* option = stackalloc IntPtr [2] { Marshal.StringToCoTaskMemUTF8 ("-Djava.class.path=" + classPath), IntPtr.Zero };
			var args = new JavaVMInitArgs { version = 0x00010008, nOptions = 1, options = option };
			IntPtr created, created_env;
			int status = create (&created, &created_env, &args);
			Marshal.FreeCoTaskMem (option [0]);
			if (status != 0)
				throw new InvalidOperationException ($"JNI_CreateJavaVM failed with {status}");
			env = created_env;
			vm = created;
			TypeManager.DefineRegistered ();
		}

		/// <summary>
		/// Calls JNI function <paramref name="index"/>. Each one used here takes and returns only integers and
		/// pointers, which the C calling convention passes in registers, so one pointer-sized form serves all of
		/// them; unused trailing arguments are ignored. A pending Java exception is cleared and thrown.
		/// </summary>
		internal static IntPtr Call (int index, IntPtr a = default, IntPtr b = default, IntPtr c = default, IntPtr d = default)
		{
			IntPtr e = Env;
			IntPtr** table = (IntPtr**) e;
			IntPtr result = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) (*table) [index]) (e, a, b, c, d);
			// 228: ExceptionCheck.
			if ((byte) ((delegate* unmanaged<IntPtr, IntPtr>) (*table) [228]) (e) != 0) {
				IntPtr error = ((delegate* unmanaged<IntPtr, IntPtr>) (*table) [15]) (e); // ExceptionOccurred
				((delegate* unmanaged<IntPtr, void>) (*table) [17]) (e); // ExceptionClear
				IntPtr error_class = Call (31, error);
				string? message = GetString (CallObjectMethod (error, GetMethodID (error_class, "toString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				DeleteLocalRef (error_class);
				DeleteLocalRef (error);
				// Every pending Java exception leaves here as a plain System.Exception carrying
				// the Java toString text; Xamarin.Android raises a Java.Lang.Throwable wrapper of
				// the Java exception instead.
				throw new Exception (message);
			}
			return result;
		}

		static IntPtr CallNamed (int index, IntPtr kls, string name, string signature)
		{
			IntPtr native_name = Marshal.StringToCoTaskMemUTF8 (name);
			IntPtr native_signature = Marshal.StringToCoTaskMemUTF8 (signature);
			try {
				return Call (index, kls, native_name, native_signature);
			} finally {
				Marshal.FreeCoTaskMem (native_name);
				Marshal.FreeCoTaskMem (native_signature);
			}
		}

		internal static IntPtr FindClass (string classname)
		{
			IntPtr native_name = Marshal.StringToCoTaskMemUTF8 (classname);
			try {
				return Call (6, native_name);
			} finally {
				Marshal.FreeCoTaskMem (native_name);
			}
		}

		/// <summary>The class as a global reference, looked up once and kept in the caller's cache.</summary>
		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero) {
				IntPtr local = FindClass (classname);
				cachedJniClassHandle = NewGlobalRef (local);
				DeleteLocalRef (local);
			}
			return cachedJniClassHandle;
		}

		internal static IntPtr NewGlobalRef (IntPtr handle) => Call (21, handle);

		internal static bool IsSameObject (IntPtr a, IntPtr b) => (byte) Call (24, a, b) != 0;

		public static void DeleteLocalRef (IntPtr handle) => Call (23, handle);

		/// <summary>Lets go of a reference as its ownership says.</summary>
		internal static void DeleteRef (IntPtr handle, JniHandleOwnership transfer)
		{
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (handle);
			else if (transfer == JniHandleOwnership.TransferGlobalRef)
				Call (22, handle);
		}

		public static IntPtr ToLocalJniHandle (Java.Lang.Object? value) => value == null ? IntPtr.Zero : Call (25, value.Handle);

		public static IntPtr NewString (string? text)
		{
			if (text == null)
				return IntPtr.Zero;
			fixed (char* chars = text)
				return Call (163, (IntPtr) chars, text.Length);
		}

		public static string? GetString (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return null;
			int length = (int) Call (164, value);
			IntPtr chars = Call (165, value);
			string text = new string ((char*) chars, 0, length);
			Call (166, value, chars);
			DeleteRef (value, transfer);
			return text;
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => CallNamed (33, kls, name, signature);

		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) => CallNamed (113, kls, name, signature);

		public static IntPtr GetFieldID (IntPtr kls, string name, string signature) => CallNamed (94, kls, name, signature);

		public static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature) => CallNamed (144, kls, name, signature);

		public static IntPtr StartCreateInstance (IntPtr kls, IntPtr ctor, JValue* args) => Call (27, kls);

		public static IntPtr StartCreateInstance (IntPtr kls, IntPtr ctor, JValue[] args) => Call (27, kls);

		/// <summary>Allocates an object of the Java class made for a managed subclass.</summary>
		public static IntPtr StartCreateInstance (Type type, string signature, JValue* args) => Call (27, TypeManager.ClassOf (type));

		public static IntPtr StartCreateInstance (Type type, string signature, JValue[] args) => Call (27, TypeManager.ClassOf (type));

		/// <summary>Runs the constructor on the object that StartCreateInstance allocated.</summary>
		public static void FinishCreateInstance (IntPtr handle, IntPtr kls, IntPtr ctor, JValue* args) => Call (93, handle, kls, ctor, (IntPtr) args);

		public static void FinishCreateInstance (IntPtr handle, IntPtr kls, IntPtr ctor, JValue[] args)
		{
			fixed (JValue* native_args = args)
				FinishCreateInstance (handle, kls, ctor, native_args);
		}

		public static void FinishCreateInstance (IntPtr handle, string signature, JValue* args)
		{
			IntPtr kls = Call (31, handle);
			try {
				FinishCreateInstance (handle, kls, GetMethodID (kls, "<init>", signature), args);
			} finally {
				DeleteLocalRef (kls);
			}
		}

		public static void FinishCreateInstance (IntPtr handle, string signature, JValue[] args)
		{
			fixed (JValue* native_args = args)
				FinishCreateInstance (handle, signature, native_args);
		}

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => Call (36, jobject, jmethod);

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* args) => Call (36, jobject, jmethod, (IntPtr) args);

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* args) => (byte) Call (39, jobject, jmethod, (IntPtr) args) != 0;

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* args) => Call (63, jobject, jmethod, (IntPtr) args);

		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => Call (66, jobject, jclass, jmethod);

		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* args) => (byte) Call (69, jobject, jclass, jmethod, (IntPtr) args) != 0;

		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* args) => Call (93, jobject, jclass, jmethod, (IntPtr) args);

		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod) => Call (116, jclass, jmethod);

		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, JValue* args) => Call (143, jclass, jmethod, (IntPtr) args);

		public static int GetIntField (IntPtr jobject, IntPtr jfieldID) => (int) Call (100, jobject, jfieldID);

		public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID) => Call (145, jclass, jfieldID);

		public static bool GetStaticBooleanField (IntPtr jclass, IntPtr jfieldID) => (byte) Call (146, jclass, jfieldID) != 0;

		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, IntPtr val) => Call (154, jclass, jfieldID, val);

		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, bool val) => Call (155, jclass, jfieldID, val ? 1 : 0);
	}
}
