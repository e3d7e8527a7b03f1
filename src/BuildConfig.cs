/*
 * Mirrors a Java build-configuration class: each constant carries a Register attribute naming its
 * Java field, so reading these values needs no JNI call. The class reference and the constructor
 * ID are looked up on first use and cached in static fields shared by every instance.
 */
using System;
using Android.Runtime;

namespace Com.Only.Wellavio.Student
{
	[Register ("com/only/wellavio/student/BuildConfig", DoNotGenerateAcw = true)]
	public sealed class BuildConfig : Java.Lang.Object
	{
		[Register ("APPLICATION_ID")]
		public const string ApplicationId = "com.only.wellavio.student";

		[Register ("BUILD_TYPE")]
		public const string BuildType = "release";

		[Register ("DEBUG")]
		public const bool Debug = false;

		[Register ("FLAVOR")]
		public const string Flavor = "";

		[Register ("VERSION_CODE")]
		public const int VersionCode = -1;

		[Register ("VERSION_NAME")]
		public const string VersionName = "";

		internal static IntPtr java_class_handle;
		private static IntPtr id_ctor;

		/// <summary>
		/// FindClass fills java_class_handle on the first call and reuses it on later calls.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return JNIEnv.FindClass ("com/only/wellavio/student/BuildConfig", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		protected override Type ThresholdType
		{
			get { return typeof (BuildConfig); }
		}

		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public BuildConfig ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so nothing more is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			JValue[] noArgs = Array.Empty<JValue> ();
			// A managed subclass maps to its own Java type, so it is built from GetType() rather
			// than from this class's cached constructor.
			if (GetType () != typeof (BuildConfig)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", noArgs), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", noArgs);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, noArgs), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, noArgs);
		}
	}
}
