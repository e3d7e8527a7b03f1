/*
 * Binds the Java abstract class WePayCallback, which is Serializable on the Java side, to an
 * abstract managed class with one onResult(String) method. Java calls to onResult go through the
 * handler named in the Register attribute to n_OnResult_Ljava_lang_String_, which converts the
 * string and calls the managed override. WePayStatics.WepayCallback stores an instance of this
 * type in a Java static field.
 */
using System;
using Android.Runtime;

namespace Com.Only.Wellavio.Student.Callback
{
	[Register ("com/only/wellavio/student/callback/WePayCallback", DoNotGenerateAcw=true)]
	public abstract class WePayCallback : global::Java.Lang.Object, global::Java.IO.ISerializable
	{
		[Register ("onResult", "(Ljava/lang/String;)V", "GetOnResult_Ljava_lang_String_Handler")]
		public abstract void OnResult (string? p0);

		/// <summary>
		/// Holds the class handle that FindClass caches on first use. The constructor and
		/// ThresholdClass share it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/only/wellavio/student/callback/WePayCallback", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (WePayCallback); }
		}

		protected WePayCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public WePayCallback () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object is built from that subclass's type so Java
			// onResult calls reach the override. Otherwise the base constructor ID is looked up
			// once and cached in id_ctor.
			if (GetType () != typeof (WePayCallback)) {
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
			// The delegate is created on the first request and reused after that, so binding the
			// native method allocates it only once.
			if (cb_onResult_Ljava_lang_String_ == null)
				cb_onResult_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_OnResult_Ljava_lang_String_));
			return cb_onResult_Ljava_lang_String_;
		}

		static void n_OnResult_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<WePayCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a managed string without taking ownership of the
			// caller's reference.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnResult (p0);
		}
	}
}
