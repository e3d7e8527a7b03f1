// Payment stand-in for Alipay's PayTask: nothing is paid. An order answers 6001 (cancelled), an empty
// order 4000 (failed), both with an empty result.
package com.alipay.sdk.app;

import android.app.Activity;
import java.util.HashMap;
import java.util.Map;

public class PayTask {
  public PayTask(Activity activity) {
  }

  public Map<String, String> payV2(String orderInfo, boolean showPayLoading) {
    boolean empty = orderInfo == null || orderInfo.isEmpty();
    Map<String, String> answer = new HashMap<>();
    answer.put("resultStatus", empty ? "4000" : "6001");
    answer.put("memo", empty ? "order is empty" : "payment cancelled: this stand-in pays nothing");
    answer.put("result", "");
    return answer;
  }
}
