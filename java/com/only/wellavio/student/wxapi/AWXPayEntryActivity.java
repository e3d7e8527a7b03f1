package com.only.wellavio.student.wxapi;

import android.app.Activity;
import android.os.Bundle;
import com.only.wellavio.student.original.WePayStatics;
import com.tencent.mm.opensdk.constants.ConstantsAPI;
import com.tencent.mm.opensdk.modelbase.BaseReq;
import com.tencent.mm.opensdk.modelbase.BaseResp;
import com.tencent.mm.opensdk.openapi.IWXAPIEventHandler;
import com.tencent.mm.opensdk.openapi.WXAPIFactory;

/** The app's WXPayEntryActivity extends this to receive WeChat's pay reply. */
public class AWXPayEntryActivity extends Activity implements IWXAPIEventHandler {
  @Override
  protected void onCreate(Bundle savedInstanceState) {
    super.onCreate(savedInstanceState);
    WXAPIFactory.createWXAPI(this, WePayStatics.APP_ID).handleIntent(getIntent(), this);
  }

  @Override
  public void onReq(BaseReq req) {
    finish();
  }

  @Override
  public void onResp(BaseResp resp) {
    if (resp.getType() == ConstantsAPI.COMMAND_PAY_BY_WX && WePayStatics.WEPAY_CALLBACK != null) {
      WePayStatics.WEPAY_CALLBACK.onResult(String.valueOf(resp.errCode));
    }
    finish();
  }
}
