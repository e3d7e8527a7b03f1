// Payment stand-in for the WeChat OpenSDK: no WeChat app is here. A request it takes is answered unpaid
// (errCode -2, cancelled) on a thread of its own, through the app's <package>.wxapi.WXPayEntryActivity.
package com.tencent.mm.opensdk.openapi;

import android.content.Context;
import android.content.Intent;
import com.tencent.mm.opensdk.constants.ConstantsAPI;
import com.tencent.mm.opensdk.modelbase.BaseReq;
import com.tencent.mm.opensdk.modelpay.PayResp;

public class WXAPIFactory {
  private static final String COMMAND = "_wxapi_command_type";
  private static final String ERR_CODE = "_wxapi_baseresp_errcode";
  private static final int ERR_USER_CANCEL = -2;

  public static IWXAPI createWXAPI(Context context, String appId) {
    return new IWXAPI() {
      private boolean registered;

      @Override
      public boolean registerApp(String id) {
        registered = id != null && !id.isEmpty() && id.equals(appId);
        return registered;
      }

      @Override
      public boolean sendReq(BaseReq req) {
        if (!registered || !req.checkArgs()) {
          return false;
        }
        String packageName = context.getPackageName();
        Intent reply = new Intent().setClassName(packageName, packageName + ".wxapi.WXPayEntryActivity")
            .putExtra(COMMAND, req.getType()).putExtra(ERR_CODE, ERR_USER_CANCEL);
        new Thread(() -> context.startActivity(reply)).start();
        return true;
      }

      @Override
      public boolean handleIntent(Intent intent, IWXAPIEventHandler handler) {
        if (intent == null || intent.getIntExtra(COMMAND, 0) != ConstantsAPI.COMMAND_PAY_BY_WX) {
          return false;
        }
        PayResp resp = new PayResp();
        resp.errCode = intent.getIntExtra(ERR_CODE, 0);
        handler.onResp(resp);
        return true;
      }
    };
  }
}
