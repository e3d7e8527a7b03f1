package com.only.wellavio.student.original;

import android.app.Activity;
import com.only.wellavio.student.callback.WePayCallback;

/** The stored WeChat Pay order, and the callback that its reply reaches. */
public class WePayStatics {
  public static String APP_ID;
  public static String PARTNER_ID;
  public static String PREPAY_ID;
  public static String PACKAGE;
  public static String NONCE;
  public static String TIMESTAMP;
  public static String SIGN;
  public static boolean OPEN_PAY;
  public static WePayCallback WEPAY_CALLBACK;

  public static void StartPay(Activity activity) {
    OPEN_PAY = WePay.Instance().InitPayUtils(activity, APP_ID, PARTNER_ID, PREPAY_ID, PACKAGE, NONCE, TIMESTAMP, SIGN);
  }
}
