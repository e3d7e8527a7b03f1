package com.only.wellavio.student.callback;

public abstract class AliPayCallback {
  public abstract void onResult(String resultStatus);
}
