/*
 * Gives managed code a concrete AliPayCallback for Java objects that already implement onResult.
 * Its OnResult forwards each call into Java instead of handling it.
 */
using System;
using Android.Runtime;

namespace Com.Only.Wellavio.Student.Callback
{
	[Register ("com/only/wellavio/student/callback/AliPayCallback", DoNotGenerateAcw=true)]
	internal class AliPayCallbackInvoker : AliPayCallback
	{
		public AliPayCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		protected override Type ThresholdType {
			get { return typeof (AliPayCallbackInvoker); }
		}

		static IntPtr id_onResult_Ljava_lang_String_;
		[Register ("onResult", "(Ljava/lang/String;)V", "GetOnResult_Ljava_lang_String_Handler")]
		public override unsafe void OnResult (string? p0)
		{
			if (id_onResult_Ljava_lang_String_ == IntPtr.Zero)
				id_onResult_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Ljava/lang/String;)V");
			// The Java string is a local reference and is freed in finally even if the call
			// throws. Repeated calls therefore do not fill the local reference table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (Handle, id_onResult_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
