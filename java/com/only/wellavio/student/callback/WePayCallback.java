package com.only.wellavio.student.callback;

import java.io.Serializable;

public abstract class WePayCallback implements Serializable {
  public abstract void onResult(String errCode);
}
