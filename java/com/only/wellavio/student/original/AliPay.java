package com.only.wellavio.student.original;

import android.app.Activity;
import com.alipay.sdk.app.PayTask;
import com.only.wellavio.student.callback.AliPayCallback;
import com.only.wellavio.student.support.Result;

public class AliPay {
  private static final AliPay INSTANCE = new AliPay();

  public static AliPay instance() {
    return INSTANCE;
  }

  /** Pays off the calling thread, then reports the status on the activity's UI thread. */
  public void entry(final String orderInfo, final Activity activity, final AliPayCallback callback) {
    new Thread(() -> {
      Result result = new Result(new PayTask(activity).payV2(orderInfo, true));
      activity.runOnUiThread(() -> callback.onResult(result.getResultStatus()));
    }).start();
  }
}
