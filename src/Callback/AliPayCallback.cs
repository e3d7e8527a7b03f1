/*
 * Binds the Java abstract class AliPayCallback, whose only method onResult delivers a string, to
 * an abstract managed class. Java calls reach a managed override through
 * n_OnResult_Ljava_lang_String_, which the runtime gets from the handler named in the Register
 * attribute. Creating the object from managed code also creates the matching Java object.
 */
using System;
using Android.Runtime;

namespace Com.Only.Wellavio.Student.Callback
{
	[Register ("com/only/wellavio/student/callback/AliPayCallback", DoNotGenerateAcw=true)]
	public abstract class AliPayCallback : global::Java.Lang.Object
	{
		[Register ("onResult", "(Ljava/lang/String;)V", "GetOnResult_Ljava_lang_String_Handler")]
		public abstract void OnResult (string? p0);

		/// <summary>
		/// Holds the Java class handle. FindClass fills it on the first use of class_ref, and every
		/// instance and the invoker share it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/only/wellavio/student/callback/AliPayCallback", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (AliPayCallback); }
		}

		protected AliPayCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public AliPayCallback () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already exists when Java created the object and the runtime is only
			// wrapping it, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass is created through its own Java type, so Java calls to onResult
			// land on its override.
			if (GetType () != typeof (AliPayCallback)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", Array.Empty<JValue> ());
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, Array.Empty<JValue> ());
		}

		static Delegate? cb_onResult_Ljava_lang_String_;
		static Delegate GetOnResult_Ljava_lang_String_Handler ()
		{
			if (cb_onResult_Ljava_lang_String_ == null)
				cb_onResult_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_OnResult_Ljava_lang_String_));
			return cb_onResult_Ljava_lang_String_;
		}

		static void n_OnResult_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both handles are borrowed from the Java caller, so DoNotTransfer leaves their
			// release to Java.
			var __this = global::Java.Lang.Object.GetObject<AliPayCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnResult (p0);
		}
	}
}
