/*
 * Wraps the Java Result class, which is built from a string map and read through three string
 * accessors: Memo, ResultStatus and GetResult. Each accessor looks up its Java method ID on first
 * use, calls it through JNI and turns the returned Java string into a managed string. Each
 * accessor also has a static handler pair, so Java calls to the same getters on a managed subclass
 * reach the subclass override, and the managed result goes back as a new Java string.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Only.Wellavio.Student.Support
{
	[Register ("com/only/wellavio/student/support/Result", DoNotGenerateAcw = true)]
	public class Result
		: Java.Lang.Object
	{
		internal static IntPtr java_class_handle;
		private static IntPtr id_ctor_Ljava_util_Map_;
		private static Delegate cb_getMemo;
		private static IntPtr id_getMemo;
		private static Delegate cb_getResultStatus;
		private static IntPtr id_getResultStatus;
		private static Delegate cb_getResult;
		private static IntPtr id_getResult;

		internal static IntPtr class_ref
		{
			get { return JNIEnv.FindClass ("com/only/wellavio/student/support/Result", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		protected override Type ThresholdType
		{
			get { return typeof (Result); }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java Result; transfer decides ownership of
		/// javaReference.
		/// </summary>
		protected Result (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Ljava/util/Map;)V", "")]
		public unsafe Result (IDictionary<string, string> p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string signature = "(Ljava/util/Map;)V";
			// The dictionary becomes a Java map behind a local reference. The finally block
			// deletes it after construction, including on the subclass path that returns early
			// inside the try.
			IntPtr native_p0 = JavaDictionary<string, string>.ToLocalJniHandle (p0);
			try {
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (native_p0);

				// A managed subclass is created as its own registered Java type, passing the same
				// map argument.
				if (GetType () != typeof (Result)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), signature, args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, signature, args);
					return;
				}

				if (id_ctor_Ljava_util_Map_ == IntPtr.Zero)
					id_ctor_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "<init>", signature);
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_Map_, args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_util_Map_, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Creates the delegate once and caches it in a static field, so Java always calls through
		/// one reachable delegate.
		/// </summary>
		private static Delegate GetGetMemoHandler ()
		{
			if (cb_getMemo == null)
				cb_getMemo = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetMemo));
			return cb_getMemo;
		}

		/// <summary>
		/// The new Java string is a local reference that Java receives as the method's return
		/// value.
		/// </summary>
		private static IntPtr n_GetMemo (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<Result> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (self.Memo);
		}

		public virtual string Memo
		{
			[Register ("getMemo", "()Ljava/lang/String;", "GetGetMemoHandler")]
			get {
				if (id_getMemo == IntPtr.Zero)
					id_getMemo = JNIEnv.GetMethodID (class_ref, "getMemo", "()Ljava/lang/String;");

				// Only an exact Result calls getMemo virtually. A subclass calls the Java
				// implementation non-virtually, so a base call from an override does not loop back
				// through Java into the override.
				IntPtr value = GetType () == ThresholdType
					? JNIEnv.CallObjectMethod (Handle, id_getMemo)
					: JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMemo", "()Ljava/lang/String;"));
				// TransferLocalRef lets GetString release the Java string's local reference after
				// it has been read.
				return JNIEnv.GetString (value, JniHandleOwnership.TransferLocalRef);
			}
		}

		private static Delegate GetGetResultStatusHandler ()
		{
			if (cb_getResultStatus == null)
				cb_getResultStatus = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetResultStatus));
			return cb_getResultStatus;
		}

		private static IntPtr n_GetResultStatus (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<Result> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (self.ResultStatus);
		}

		public virtual string ResultStatus
		{
			[Register ("getResultStatus", "()Ljava/lang/String;", "GetGetResultStatusHandler")]
			get {
				if (id_getResultStatus == IntPtr.Zero)
					id_getResultStatus = JNIEnv.GetMethodID (class_ref, "getResultStatus", "()Ljava/lang/String;");

				// Same dispatch rule as Memo, applied to getResultStatus.
				IntPtr value = GetType () == ThresholdType
					? JNIEnv.CallObjectMethod (Handle, id_getResultStatus)
					: JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getResultStatus", "()Ljava/lang/String;"));
				return JNIEnv.GetString (value, JniHandleOwnership.TransferLocalRef);
			}
		}

		private static Delegate GetGetResultHandler ()
		{
			if (cb_getResult == null)
				cb_getResult = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetResult));
			return cb_getResult;
		}

		private static IntPtr n_GetResult (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<Result> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Unlike the other two accessors, the override here is a method rather than a property
			// getter, so the handler calls GetResult().
			return JNIEnv.NewString (self.GetResult ());
		}

		[Register ("getResult", "()Ljava/lang/String;", "GetGetResultHandler")]
		public virtual string GetResult ()
		{
			if (id_getResult == IntPtr.Zero)
				id_getResult = JNIEnv.GetMethodID (class_ref, "getResult", "()Ljava/lang/String;");

			// The method ID looked up for the non-virtual branch is not cached; a new lookup is
			// done on each call from a subclass.
			IntPtr value = GetType () == ThresholdType
				? JNIEnv.CallObjectMethod (Handle, id_getResult)
				: JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getResult", "()Ljava/lang/String;"));
			return JNIEnv.GetString (value, JniHandleOwnership.TransferLocalRef);
		}
	}
}
