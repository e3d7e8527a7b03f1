/*
 * Wraps the Java AliPay class so managed code can call its entry method and its static instance
 * factory, and so Java can call back into a managed subclass that overrides Entry. Calls from C#
 * look up the Java method ID once, cache it in a static field and invoke it through JNI. Calls
 * from Java arrive through the handler named in Entry's Register attribute, which turns the raw
 * JNI handles into managed objects and dispatches to the virtual Entry.
 */
using System;
using Android.Runtime;
using Com.Only.Wellavio.Student.Callback;

namespace Com.Only.Wellavio.Student.Original
{
	[Register ("com/only/wellavio/student/original/AliPay", DoNotGenerateAcw = true)]
	public class AliPay
		: Java.Lang.Object
	{
		/// <summary>
		/// The JNI class reference, filled lazily by class_ref and shared by all instances.
		/// </summary>
		internal static IntPtr java_class_handle;
		private static IntPtr id_ctor;
		private static Delegate cb_entry_Ljava_lang_String_Landroid_app_Activity_Lcom_only_wellavio_student_callback_AliPayCallback_;
		private static IntPtr id_entry_Ljava_lang_String_Landroid_app_Activity_Lcom_only_wellavio_student_callback_AliPayCallback_;
		private static IntPtr id_instance;

		internal static IntPtr class_ref
		{
			get { return JNIEnv.FindClass ("com/only/wellavio/student/original/AliPay", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		protected override Type ThresholdType
		{
			get { return typeof (AliPay); }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java object; transfer says whether the wrapper
		/// takes ownership of the reference.
		/// </summary>
		protected AliPay (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public AliPay ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The Java side has already created and bound this object, so no second instance is
			// made.
			if (Handle != IntPtr.Zero)
				return;

			JValue[] noArgs = Array.Empty<JValue> ();
			if (GetType () != typeof (AliPay)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", noArgs), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", noArgs);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, noArgs), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, noArgs);
		}

		/// <summary>
		/// Builds the JNI delegate once; the static field keeps it reachable for as long as Java
		/// may call through it.
		/// </summary>
		private static Delegate GetEntry_Ljava_lang_String_Landroid_app_Activity_Lcom_only_wellavio_student_callback_AliPayCallback_Handler ()
		{
			if (cb_entry_Ljava_lang_String_Landroid_app_Activity_Lcom_only_wellavio_student_callback_AliPayCallback_ == null)
				cb_entry_Ljava_lang_String_Landroid_app_Activity_Lcom_only_wellavio_student_callback_AliPayCallback_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> (n_Entry_Ljava_lang_String_Landroid_app_Activity_Lcom_only_wellavio_student_callback_AliPayCallback_));
			return cb_entry_Ljava_lang_String_Landroid_app_Activity_Lcom_only_wellavio_student_callback_AliPayCallback_;
		}

		/// <summary>
		/// JNI still owns the receiver and argument references during this call, so each one is
		/// wrapped with DoNotTransfer rather than taken over.
		/// </summary>
		private static void n_Entry_Ljava_lang_String_Landroid_app_Activity_Lcom_only_wellavio_student_callback_AliPayCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var self = Java.Lang.Object.GetObject<AliPay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string orderInfo = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var activity = Java.Lang.Object.GetObject<Android.App.Activity> (native_p1, JniHandleOwnership.DoNotTransfer);
			var callback = Java.Lang.Object.GetObject<AliPayCallback> (native_p2, JniHandleOwnership.DoNotTransfer);
			self.Entry (orderInfo, activity, callback);
		}

		[Register ("entry", "(Ljava/lang/String;Landroid/app/Activity;Lcom/only/wellavio/student/callback/AliPayCallback;)V", "GetEntry_Ljava_lang_String_Landroid_app_Activity_Lcom_only_wellavio_student_callback_AliPayCallback_Handler")]
		public virtual unsafe void Entry (string p0, Android.App.Activity p1, AliPayCallback p2)
		{
			const string signature = "(Ljava/lang/String;Landroid/app/Activity;Lcom/only/wellavio/student/callback/AliPayCallback;)V";
			if (id_entry_Ljava_lang_String_Landroid_app_Activity_Lcom_only_wellavio_student_callback_AliPayCallback_ == IntPtr.Zero)
				id_entry_Ljava_lang_String_Landroid_app_Activity_Lcom_only_wellavio_student_callback_AliPayCallback_ = JNIEnv.GetMethodID (class_ref, "entry", signature);

			// NewString returns a local reference; the finally block frees it even when the Java
			// call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* args = stackalloc JValue [3];
				args [0] = new JValue (native_p0);
				args [1] = new JValue (p1);
				args [2] = new JValue (p2);

				// An exact AliPay dispatches virtually. For a managed subclass, the Java
				// implementation is called non-virtually, so an override that calls base.Entry
				// does not bounce back into itself through Java.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_entry_Ljava_lang_String_Landroid_app_Activity_Lcom_only_wellavio_student_callback_AliPayCallback_, args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "entry", signature), args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("instance", "()Lcom/only/wellavio/student/original/AliPay;", "")]
		public static AliPay Instance ()
		{
			if (id_instance == IntPtr.Zero)
				id_instance = JNIEnv.GetStaticMethodID (class_ref, "instance", "()Lcom/only/wellavio/student/original/AliPay;");
			// TransferLocalRef gives the returned local reference to the wrapper, which then owns
			// and releases it.
			return Java.Lang.Object.GetObject<AliPay> (JNIEnv.CallStaticObjectMethod (class_ref, id_instance), JniHandleOwnership.TransferLocalRef);
		}
	}
}
