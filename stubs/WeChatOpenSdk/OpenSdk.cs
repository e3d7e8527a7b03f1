// Stand-in for the C# binding of the WeChat OpenSDK (none is served): the types this binding uses, bound to
// the Java stand-ins in stubs/java/com/tencent/mm/opensdk.
using System;
using Android.Runtime;
using Com.Tencent.MM.Opensdk.Modelbase;

namespace Com.Tencent.MM.Opensdk.Modelbase
{
	[Register ("com/tencent/mm/opensdk/modelbase/BaseReq", DoNotGenerateAcw = true)]
	public class BaseReq : Java.Lang.Object
	{
		protected BaseReq (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	[Register ("com/tencent/mm/opensdk/modelbase/BaseResp", DoNotGenerateAcw = true)]
	public class BaseResp : Java.Lang.Object
	{
		static IntPtr java_class_handle;
		static IntPtr errCode_jfieldId;

		protected BaseResp (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Read-only here, though Java's errCode field is public and writable, which a generated
		/// binding would expose with a setter.
		/// </summary>
		[Register ("errCode")]
		public int ErrCode {
			get {
				if (errCode_jfieldId == IntPtr.Zero)
					errCode_jfieldId = JNIEnv.GetFieldID (JNIEnv.FindClass ("com/tencent/mm/opensdk/modelbase/BaseResp", ref java_class_handle), "errCode", "I");
				return JNIEnv.GetIntField (Handle, errCode_jfieldId);
			}
		}
	}
}

namespace Com.Tencent.MM.Opensdk.Openapi
{
	[Register ("com/tencent/mm/opensdk/openapi/IWXAPIEventHandler", DoNotGenerateAcw = true)]
	public interface IWXAPIEventHandler
	{
		void OnReq (BaseReq p0);

		void OnResp (BaseResp p0);
	}
}
