// Stand-in for the Java classes that Xamarin.Android's build generates for managed subclasses (Android
// callable wrappers) and for JNINativeWrapper (Mono.Android): here each class is made at run time, a small
// class file defined into the system class loader, with its native methods wired to the binding's handlers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace Android.Runtime
{
	public static class JNINativeWrapper
	{
		static readonly ModuleBuilder module = AssemblyBuilder.DefineDynamicAssembly (new AssemblyName ("JNINativeDelegates"), AssemblyBuilderAccess.Run)
			.DefineDynamicModule ("JNINativeDelegates");

		/// <summary>
		/// The same method as a delegate of a non-generic type, which Marshal.GetFunctionPointerForDelegate
		/// takes; Action and Func are generic.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg)
		{
			MethodInfo invoke = dlg.GetType ().GetMethod ("Invoke")!;
			Type[] parameters = invoke.GetParameters ().Select (p => p.ParameterType).ToArray ();
			string name = string.Join ("_", parameters.Append (invoke.ReturnType).Select (t => t.Name));
			Type? type;
			lock (module) {
				type = module.GetType (name);
				if (type == null) {
					TypeBuilder builder = module.DefineType (name, TypeAttributes.Public | TypeAttributes.Sealed, typeof (MulticastDelegate));
					builder.DefineConstructor (MethodAttributes.Public | MethodAttributes.RTSpecialName | MethodAttributes.HideBySig, CallingConventions.Standard, new[] { typeof (object), typeof (IntPtr) })
						.SetImplementationFlags (MethodImplAttributes.Runtime);
					builder.DefineMethod ("Invoke", MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.NewSlot | MethodAttributes.HideBySig, invoke.ReturnType, parameters)
						.SetImplementationFlags (MethodImplAttributes.Runtime);
					type = builder.CreateType ();
				}
			}
			return Delegate.CreateDelegate (type, dlg.Target, dlg.Method);
		}
	}

	static unsafe class TypeManager
	{
		static readonly Dictionary<Type, IntPtr> classes = new Dictionary<Type, IntPtr> ();
		// Java calls these through their function pointers, so they must stay alive.
		static readonly List<Delegate> natives = new List<Delegate> ();
		static IntPtr class_loader_handle;

		/// <summary>Defines the Java class of every managed type that names its own, before Java looks for it.</summary>
		internal static void DefineRegistered ()
		{
			string binding = typeof (TypeManager).Assembly.GetName ().Name!;
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies ())
				if (assembly.GetReferencedAssemblies ().Any (name => name.Name == binding))
					foreach (Type type in assembly.GetTypes ())
						if (type.IsSubclassOf (typeof (Java.Lang.Object)) && type.GetCustomAttribute<RegisterAttribute> (false) is { DoNotGenerateAcw: false })
							ClassOf (type);
		}

		/// <summary>The Java class made for a managed subclass, as a global reference.</summary>
		internal static IntPtr ClassOf (Type type)
		{
			lock (classes) {
				if (!classes.TryGetValue (type, out IntPtr kls))
					classes [type] = kls = Define (type);
				return kls;
			}
		}

		static IntPtr Define (Type type)
		{
			Type bound = type.BaseType!;
			while (bound.GetCustomAttribute<RegisterAttribute> (false) is not { DoNotGenerateAcw: true })
				bound = bound.BaseType!;
			string name = type.GetCustomAttribute<RegisterAttribute> (false)?.Name ?? type.FullName!.Replace ('.', '/').Replace ('+', '$');

			// The first native is the constructor's; then one for each [Register]ed method the type overrides.
			var methods = new List<(string Name, string Signature, Delegate Handler)> {
				("n_activate", "()V", JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> ((jnienv, native__this) => Activate (type, native__this)))),
			};
			foreach (MethodInfo method in type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
				MethodInfo declared = method.GetBaseDefinition ();
				if (method.DeclaringType!.IsSubclassOf (bound) && declared.GetCustomAttribute<RegisterAttribute> () is { Connector: { Length: > 0 } connector } register) {
					var handler = (Delegate) declared.DeclaringType!.GetMethod (connector, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)!.Invoke (null, null)!;
					methods.Add ((register.Name, register.Signature!, handler));
				}
			}

			byte[] bytes = ClassFile (name, bound.GetCustomAttribute<RegisterAttribute> (false)!.Name, methods);
			IntPtr loader_class = JNIEnv.FindClass ("java/lang/ClassLoader", ref class_loader_handle);
			IntPtr loader = JNIEnv.CallStaticObjectMethod (loader_class, JNIEnv.GetStaticMethodID (loader_class, "getSystemClassLoader", "()Ljava/lang/ClassLoader;"));
			var strings = new List<IntPtr> ();
			IntPtr Utf8 (string text)
			{
				strings.Add (Marshal.StringToCoTaskMemUTF8 (text));
				return strings [^1];
			}
			try {
				IntPtr local;
				fixed (byte* buffer = bytes)
					local = JNIEnv.Call (5, Utf8 (name), loader, (IntPtr) buffer, bytes.Length); // DefineClass
				// JNINativeMethod: name, signature, function pointer.
				IntPtr* table = stackalloc IntPtr [3 * methods.Count];
				for (int i = 0; i < methods.Count; i++) {
					table [3 * i] = Utf8 (methods [i].Name);
					table [3 * i + 1] = Utf8 (methods [i].Signature);
					table [3 * i + 2] = Marshal.GetFunctionPointerForDelegate (methods [i].Handler);
					natives.Add (methods [i].Handler);
				}
				JNIEnv.Call (215, local, (IntPtr) table, methods.Count); // RegisterNatives
				IntPtr kls = JNIEnv.NewGlobalRef (local);
				JNIEnv.DeleteLocalRef (local);
				return kls;
			} finally {
				JNIEnv.DeleteLocalRef (loader);
				strings.ForEach (Marshal.FreeCoTaskMem);
			}
		}

		/// <summary>
		/// Java made the object first (Android starting the app's activity): the managed object is made over
		/// it, its handle set before its constructor runs, so the bound constructors make no second one.
		/// </summary>
		static void Activate (Type type, IntPtr native__this)
		{
			if (Java.Lang.Object.PeerOf (native__this) != null)
				return;
			var peer = (Java.Lang.Object) RuntimeHelpers.GetUninitializedObject (type);
			peer.SetHandle (native__this, JniHandleOwnership.DoNotTransfer);
			type.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)!.Invoke (peer, null);
		}

		/// <summary>
		/// public class NAME extends SUPER, whose constructor calls super () and then the private native
		/// methods [0], and whose other methods are public natives. Version 49 class files need no stack maps.
		/// </summary>
		static byte[] ClassFile (string name, string super, List<(string Name, string Signature, Delegate Handler)> methods)
		{
			var pool = new MemoryStream ();
			int count = 1;
			int Entry (int tag, int a, int b)
			{
				pool.WriteByte ((byte) tag);
				U2 (pool, a);
				if (b >= 0)
					U2 (pool, b);
				return count++;
			}
			int Utf8 (string text)
			{
				byte[] bytes = Encoding.UTF8.GetBytes (text);
				pool.WriteByte (1);
				U2 (pool, bytes.Length);
				pool.Write (bytes);
				return count++;
			}
			int this_class = Entry (7, Utf8 (name), -1);
			int super_class = Entry (7, Utf8 (super), -1);
			int init = Utf8 ("<init>"), void_signature = Utf8 ("()V"), code = Utf8 ("Code");
			int super_init = Entry (10, super_class, Entry (12, init, void_signature));
			var native_methods = methods.Select (m => (Name: Utf8 (m.Name), Signature: Utf8 (m.Signature))).ToList ();
			int activate = Entry (10, this_class, Entry (12, native_methods [0].Name, native_methods [0].Signature));

			var file = new MemoryStream ();
			U2 (file, 0xCAFE); U2 (file, 0xBABE); U2 (file, 0); U2 (file, 49);
			U2 (file, count);
			pool.WriteTo (file);
			U2 (file, 0x0021); U2 (file, this_class); U2 (file, super_class); // public super
			U2 (file, 0); U2 (file, 0); // no interfaces, no fields
			U2 (file, 1 + native_methods.Count);
			// public <init> ()V: aload_0; invokespecial super.<init>; aload_0; invokespecial this.n_activate; return
			U2 (file, 0x0001); U2 (file, init); U2 (file, void_signature); U2 (file, 1);
			U2 (file, code); U2 (file, 0); U2 (file, 21); U2 (file, 1); U2 (file, 1); U2 (file, 0); U2 (file, 9);
			file.Write (new byte[] { 0x2a, 0xb7, (byte) (super_init >> 8), (byte) super_init, 0x2a, 0xb7, (byte) (activate >> 8), (byte) activate, 0xb1 });
			U2 (file, 0); U2 (file, 0);
			for (int i = 0; i < native_methods.Count; i++) {
				U2 (file, i == 0 ? 0x0102 : 0x0101); // private or public, native
				U2 (file, native_methods [i].Name); U2 (file, native_methods [i].Signature); U2 (file, 0);
			}
			U2 (file, 0);
			return file.ToArray ();
		}

		static void U2 (Stream stream, int value)
		{
			stream.WriteByte ((byte) (value >> 8));
			stream.WriteByte ((byte) value);
		}
	}
}
