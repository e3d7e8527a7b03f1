package com.only.wellavio.student.original;

import android.content.Context;
import com.only.wellavio.student.wxapi.AWXPayEntryActivity;
import com.tencent.mm.opensdk.modelpay.PayReq;
import com.tencent.mm.opensdk.openapi.IWXAPI;
import com.tencent.mm.opensdk.openapi.WXAPIFactory;

public class WePay extends AWXPayEntryActivity {
  private static final WePay INSTANCE = new WePay();

  public static WePay Instance() {
    return INSTANCE;
  }

  /** Sends the pay request to WeChat; true when WeChat took it. */
  public boolean InitPayUtils(Context context, String appId, String partnerId, String prepayId,
      String packageValue, String nonceStr, String timeStamp, String sign) {
    IWXAPI api = WXAPIFactory.createWXAPI(context, appId);
    api.registerApp(appId);
    PayReq req = new PayReq();
    req.appId = appId;
    req.partnerId = partnerId;
    req.prepayId = prepayId;
    req.packageValue = packageValue;
    req.nonceStr = nonceStr;
    req.timeStamp = timeStamp;
    req.sign = sign;
    return api.sendReq(req);
  }
}
