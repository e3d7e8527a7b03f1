/*
 * Wraps a Java activity that implements the payment SDK's event-handler interface, so managed code
 * can call its onReq and onResp, and a managed subclass can override them to receive requests and
 * responses. Java-to-managed calls go through the handlers named in each method's Register
 * attribute. Those handlers unwrap the receiver and the BaseReq or BaseResp argument and call the
 * virtual C# method. Managed-to-Java calls cache each method ID in a static field on first use.
 */
using System;
using Android.Runtime;
using Com.Tencent.MM.Opensdk.Modelbase;
using Com.Tencent.MM.Opensdk.Openapi;

namespace Com.Only.Wellavio.Student.Wxapi
{
	/// <summary>
	/// DoNotGenerateAcw stops the build from emitting a Java wrapper class, so the registered Java
	/// activity is used as it is.
	/// </summary>
	[Register ("com/only/wellavio/student/wxapi/AWXPayEntryActivity", DoNotGenerateAcw = true)]
	public class AWXPayEntryActivity
		: Android.App.Activity,
		IWXAPIEventHandler
	{
		internal static IntPtr java_class_handle;
		private static IntPtr id_ctor;
		private static Delegate cb_onReq_Lcom_tencent_mm_opensdk_modelbase_BaseReq_;
		private static IntPtr id_onReq_Lcom_tencent_mm_opensdk_modelbase_BaseReq_;
		private static Delegate cb_onResp_Lcom_tencent_mm_opensdk_modelbase_BaseResp_;
		private static IntPtr id_onResp_Lcom_tencent_mm_opensdk_modelbase_BaseResp_;

		internal static IntPtr class_ref
		{
			get { return JNIEnv.FindClass ("com/only/wellavio/student/wxapi/AWXPayEntryActivity", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		protected override Type ThresholdType
		{
			get { return typeof (AWXPayEntryActivity); }
		}

		/// <summary>
		/// Lets the runtime wrap an Activity instance that Java has already created, with ownership
		/// set by transfer.
		/// </summary>
		protected AWXPayEntryActivity (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public AWXPayEntryActivity ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the activity was started from the Java side, the handle is already bound, so
			// creation is skipped.
			if (Handle != IntPtr.Zero)
				return;

			JValue[] noArgs = Array.Empty<JValue> ();
			// A managed subclass is created as its own registered Java type rather than through
			// this class's cached constructor ID.
			if (GetType () != typeof (AWXPayEntryActivity)) {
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
		/// The cached delegate is the one Java calls when onReq is overridden in a managed
		/// subclass.
		/// </summary>
		private static Delegate GetOnReq_Lcom_tencent_mm_opensdk_modelbase_BaseReq_Handler ()
		{
			if (cb_onReq_Lcom_tencent_mm_opensdk_modelbase_BaseReq_ == null)
				cb_onReq_Lcom_tencent_mm_opensdk_modelbase_BaseReq_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_OnReq_Lcom_tencent_mm_opensdk_modelbase_BaseReq_));
			return cb_onReq_Lcom_tencent_mm_opensdk_modelbase_BaseReq_;
		}

		/// <summary>
		/// JNI owns both handles for the duration of the call, so they are wrapped with
		/// DoNotTransfer and never released here.
		/// </summary>
		private static void n_OnReq_Lcom_tencent_mm_opensdk_modelbase_BaseReq_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var self = Java.Lang.Object.GetObject<AWXPayEntryActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var request = Java.Lang.Object.GetObject<BaseReq> (native_p0, JniHandleOwnership.DoNotTransfer);
			self.OnReq (request);
		}

		[Register ("onReq", "(Lcom/tencent/mm/opensdk/modelbase/BaseReq;)V", "GetOnReq_Lcom_tencent_mm_opensdk_modelbase_BaseReq_Handler")]
		public virtual unsafe void OnReq (BaseReq p0)
		{
			const string signature = "(Lcom/tencent/mm/opensdk/modelbase/BaseReq;)V";
			if (id_onReq_Lcom_tencent_mm_opensdk_modelbase_BaseReq_ == IntPtr.Zero)
				id_onReq_Lcom_tencent_mm_opensdk_modelbase_BaseReq_ = JNIEnv.GetMethodID (class_ref, "onReq", signature);

			// The argument is the existing Java object's handle, so no local reference is created
			// and no cleanup is needed afterwards.
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (p0);

			// A subclass goes through the non-virtual path so that calling base.OnReq from an
			// override reaches the Java implementation instead of re-entering the override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onReq_Lcom_tencent_mm_opensdk_modelbase_BaseReq_, args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onReq", signature), args);
		}

		/// <summary>
		/// As with onReq, the delegate is built once and kept in a static field for Java to call.
		/// </summary>
		private static Delegate GetOnResp_Lcom_tencent_mm_opensdk_modelbase_BaseResp_Handler ()
		{
			if (cb_onResp_Lcom_tencent_mm_opensdk_modelbase_BaseResp_ == null)
				cb_onResp_Lcom_tencent_mm_opensdk_modelbase_BaseResp_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_OnResp_Lcom_tencent_mm_opensdk_modelbase_BaseResp_));
			return cb_onResp_Lcom_tencent_mm_opensdk_modelbase_BaseResp_;
		}

		private static void n_OnResp_Lcom_tencent_mm_opensdk_modelbase_BaseResp_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var self = Java.Lang.Object.GetObject<AWXPayEntryActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var response = Java.Lang.Object.GetObject<BaseResp> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The response object is passed straight to the virtual OnResp, so a managed override
			// sees each response Java delivers.
			self.OnResp (response);
		}

		[Register ("onResp", "(Lcom/tencent/mm/opensdk/modelbase/BaseResp;)V", "GetOnResp_Lcom_tencent_mm_opensdk_modelbase_BaseResp_Handler")]
		public virtual unsafe void OnResp (BaseResp p0)
		{
			const string signature = "(Lcom/tencent/mm/opensdk/modelbase/BaseResp;)V";
			if (id_onResp_Lcom_tencent_mm_opensdk_modelbase_BaseResp_ == IntPtr.Zero)
				id_onResp_Lcom_tencent_mm_opensdk_modelbase_BaseResp_ = JNIEnv.GetMethodID (class_ref, "onResp", signature);

			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (p0);

			// The same dispatch rule as OnReq applies: virtual for an exact instance, non-virtual
			// through ThresholdClass for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onResp_Lcom_tencent_mm_opensdk_modelbase_BaseResp_, args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onResp", signature), args);
		}
	}
}
