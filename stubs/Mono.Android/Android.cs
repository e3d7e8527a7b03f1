// Stand-in for Xamarin.Android's Android.Content.Context and Android.App.Activity (Mono.Android), bound to
// the Java stand-ins in stubs/java/android.
using System;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public class Context : Java.Lang.Object
	{
		static IntPtr java_class_handle;

		protected override IntPtr ThresholdClass => JNIEnv.FindClass ("android/content/Context", ref java_class_handle);

		protected override Type ThresholdType => typeof (Context);

		protected Context (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}

namespace Android.App
{
	/// <summary>
	/// Only construction is bound here; Mono.Android's Activity also carries the Android API.
	/// </summary>
	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public class Activity : Android.Content.Context
	{
		static IntPtr java_class_handle;
		static IntPtr id_ctor;

		protected override IntPtr ThresholdClass => JNIEnv.FindClass ("android/app/Activity", ref java_class_handle);

		protected override Type ThresholdType => typeof (Activity);

		protected Activity (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public Activity ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JValue[] noArgs = Array.Empty<JValue> ();
			if (GetType () != typeof (Activity)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", noArgs), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", noArgs);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (ThresholdClass, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (ThresholdClass, id_ctor, noArgs), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, ThresholdClass, id_ctor, noArgs);
		}
	}
}
