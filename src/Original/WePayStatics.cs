/*
 * Exposes the static fields of the Java class WePayStatics as managed properties: seven strings,
 * the OpenPay flag and a WePayCallback. It also exposes a static StartPay(Activity) call. Each
 * property resolves its Java field ID on the first get or set, caches it in its own static
 * jfieldId, and then reads or writes the Java field directly. No value is kept on the managed
 * side, so every access crosses JNI. A value set from managed code is seen by Java at once, and a
 * change made in Java is seen by the next managed read.
 */
using System;
using Android.Runtime;

namespace Com.Only.Wellavio.Student.Original
{
	[Register ("com/only/wellavio/student/original/WePayStatics", DoNotGenerateAcw=true)]
	public class WePayStatics : global::Java.Lang.Object
	{
		/// <summary>
		/// Stays zero until the first access to AppId. The getter and the setter both fill it,
		/// whichever runs first.
		/// </summary>
		static IntPtr APP_ID_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.only.wellavio.student.original']/class[@name='WePayStatics']/field[@name='APP_ID']"
		[Register ("APP_ID")]
		public static string? AppId {
			get {
				if (APP_ID_jfieldId == IntPtr.Zero)
					APP_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "APP_ID", "Ljava/lang/String;");
				// GetStaticObjectField returns a new local reference. TransferLocalRef lets
				// GetString free it after copying the text.
				IntPtr native__ret = JNIEnv.GetStaticObjectField (class_ref, APP_ID_jfieldId);
				return JNIEnv.GetString (native__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (APP_ID_jfieldId == IntPtr.Zero)
					APP_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "APP_ID", "Ljava/lang/String;");
				// The Java field keeps its own reference to the string, so the local reference can
				// be deleted right after the assignment.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, APP_ID_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Each field has its own cached ID and none are shared, so the lookup happens once per
		/// field.
		/// </summary>
		static IntPtr NONCE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.only.wellavio.student.original']/class[@name='WePayStatics']/field[@name='NONCE']"
		[Register ("NONCE")]
		public static string? Nonce {
			get {
				if (NONCE_jfieldId == IntPtr.Zero)
					NONCE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NONCE", "Ljava/lang/String;");
				// Same read path as AppId: GetString consumes the local reference, and a null Java
				// field yields a null managed string.
				IntPtr native__ret = JNIEnv.GetStaticObjectField (class_ref, NONCE_jfieldId);
				return JNIEnv.GetString (native__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (NONCE_jfieldId == IntPtr.Zero)
					NONCE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NONCE", "Ljava/lang/String;");
				// A new Java string is created for each assignment, and its local reference is
				// released in finally even if setting the field fails.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, NONCE_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr OPEN_PAY_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.only.wellavio.student.original']/class[@name='WePayStatics']/field[@name='OPEN_PAY']"
		[Register ("OPEN_PAY")]
		public static bool OpenPay {
			get {
				if (OPEN_PAY_jfieldId == IntPtr.Zero)
					OPEN_PAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OPEN_PAY", "Z");
				// A boolean field carries no object reference, so neither accessor needs a local
				// reference or cleanup.
				return JNIEnv.GetStaticBooleanField (class_ref, OPEN_PAY_jfieldId);
			}
			set {
				if (OPEN_PAY_jfieldId == IntPtr.Zero)
					OPEN_PAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OPEN_PAY", "Z");
				// The setter writes straight through to Java, so there is no managed copy to keep
				// in sync.
				JNIEnv.SetStaticField (class_ref, OPEN_PAY_jfieldId, value);
			}
		}

		static IntPtr PACKAGE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.only.wellavio.student.original']/class[@name='WePayStatics']/field[@name='PACKAGE']"
		[Register ("PACKAGE")]
		public static string? Package {
			get {
				if (PACKAGE_jfieldId == IntPtr.Zero)
					PACKAGE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PACKAGE", "Ljava/lang/String;");
				// Each string property repeats this read path with its own field ID; only the Java
				// field name differs.
				IntPtr native__ret = JNIEnv.GetStaticObjectField (class_ref, PACKAGE_jfieldId);
				return JNIEnv.GetString (native__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (PACKAGE_jfieldId == IntPtr.Zero)
					PACKAGE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PACKAGE", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, PACKAGE_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr PARTNER_ID_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.only.wellavio.student.original']/class[@name='WePayStatics']/field[@name='PARTNER_ID']"
		[Register ("PARTNER_ID")]
		public static string? PartnerId {
			get {
				if (PARTNER_ID_jfieldId == IntPtr.Zero)
					PARTNER_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PARTNER_ID", "Ljava/lang/String;");
				IntPtr native__ret = JNIEnv.GetStaticObjectField (class_ref, PARTNER_ID_jfieldId);
				return JNIEnv.GetString (native__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (PARTNER_ID_jfieldId == IntPtr.Zero)
					PARTNER_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PARTNER_ID", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, PARTNER_ID_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr PREPAY_ID_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.only.wellavio.student.original']/class[@name='WePayStatics']/field[@name='PREPAY_ID']"
		[Register ("PREPAY_ID")]
		public static string? PrepayId {
			get {
				if (PREPAY_ID_jfieldId == IntPtr.Zero)
					PREPAY_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PREPAY_ID", "Ljava/lang/String;");
				// The field ID is looked up only on first access, so a name that does not match
				// the Java class fails at that first get or set, not when the type loads.
				IntPtr native__ret = JNIEnv.GetStaticObjectField (class_ref, PREPAY_ID_jfieldId);
				return JNIEnv.GetString (native__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (PREPAY_ID_jfieldId == IntPtr.Zero)
					PREPAY_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PREPAY_ID", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, PREPAY_ID_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr SIGN_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.only.wellavio.student.original']/class[@name='WePayStatics']/field[@name='SIGN']"
		[Register ("SIGN")]
		public static string? Sign {
			get {
				if (SIGN_jfieldId == IntPtr.Zero)
					SIGN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SIGN", "Ljava/lang/String;");
				// Reading returns a copy, so changing the returned managed string does not change
				// the Java field; only the setter does.
				IntPtr native__ret = JNIEnv.GetStaticObjectField (class_ref, SIGN_jfieldId);
				return JNIEnv.GetString (native__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (SIGN_jfieldId == IntPtr.Zero)
					SIGN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SIGN", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, SIGN_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr TIMESTAMP_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.only.wellavio.student.original']/class[@name='WePayStatics']/field[@name='TIMESTAMP']"
		[Register ("TIMESTAMP")]
		public static string? Timestamp {
			get {
				if (TIMESTAMP_jfieldId == IntPtr.Zero)
					TIMESTAMP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TIMESTAMP", "Ljava/lang/String;");
				// TIMESTAMP is read and written as a Java string, and no numeric conversion
				// happens in either direction.
				IntPtr native__ret = JNIEnv.GetStaticObjectField (class_ref, TIMESTAMP_jfieldId);
				return JNIEnv.GetString (native__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TIMESTAMP_jfieldId == IntPtr.Zero)
					TIMESTAMP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TIMESTAMP", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, TIMESTAMP_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr WEPAY_CALLBACK_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.only.wellavio.student.original']/class[@name='WePayStatics']/field[@name='WEPAY_CALLBACK']"
		[Register ("WEPAY_CALLBACK")]
		public static global::Com.Only.Wellavio.Student.Callback.WePayCallback? WepayCallback {
			get {
				if (WEPAY_CALLBACK_jfieldId == IntPtr.Zero)
					WEPAY_CALLBACK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WEPAY_CALLBACK", "Lcom/only/wellavio/student/callback/WePayCallback;");
				IntPtr native__ret = JNIEnv.GetStaticObjectField (class_ref, WEPAY_CALLBACK_jfieldId);
				// The Java object is wrapped as a WePayCallback. TransferLocalRef gives the
				// field's local reference to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Only.Wellavio.Student.Callback.WePayCallback> (native__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (WEPAY_CALLBACK_jfieldId == IntPtr.Zero)
					WEPAY_CALLBACK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WEPAY_CALLBACK", "Lcom/only/wellavio/student/callback/WePayCallback;");
				// ToLocalJniHandle makes a local reference to the callback's Java object. The
				// static field holds its own reference after the assignment, so the local one is
				// deleted.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, WEPAY_CALLBACK_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Shared cache for the WePayStatics class handle. Every property and StartPay resolves its
		/// IDs against class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/only/wellavio/student/original/WePayStatics", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (WePayStatics); }
		}

		/// <summary>
		/// Lets the runtime wrap a Java WePayStatics object it already holds. transfer decides who
		/// owns that reference.
		/// </summary>
		protected WePayStatics (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public WePayStatics () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when wrapping an instance that Java already created.
			if (Handle != IntPtr.Zero)
				return;

			// Subclasses are built from their own Java type. The plain class uses the cached
			// no-argument constructor ID.
			if (GetType () != typeof (WePayStatics)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", Array.Empty<JValue> ());
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, Array.Empty<JValue> ());
		}

		static IntPtr id_StartPay_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.only.wellavio.student.original']/class[@name='WePayStatics']/method[@name='StartPay' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("StartPay", "(Landroid/app/Activity;)V", "")]
		public static unsafe void StartPay (global::Android.App.Activity? p0)
		{
			// The static method ID is resolved once and reused.
			if (id_StartPay_Landroid_app_Activity_ == IntPtr.Zero)
				id_StartPay_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "StartPay", "(Landroid/app/Activity;)V");
			JValue* __args = stackalloc JValue [1];
			// The Activity is passed by its existing handle, so no local reference is created or
			// freed here.
			__args [0] = new JValue (p0);
			// The call is synchronous. A Java exception thrown inside StartPay surfaces in managed
			// code as an exception from this call.
			JNIEnv.CallStaticVoidMethod (class_ref, id_StartPay_Landroid_app_Activity_, __args);
		}

	} /* class WePayStatics */
} /* namespace Com.Only.Wellavio.Student.Original */
