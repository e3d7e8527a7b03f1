package com.only.wellavio.student.support;

import java.util.Map;

/** Alipay's answer: the status code, the memo and the result text of a payment. */
public class Result {
  private final String resultStatus;
  private final String memo;
  private final String result;

  public Result(Map<String, String> rawResult) {
    resultStatus = rawResult.get("resultStatus");
    memo = rawResult.get("memo");
    result = rawResult.get("result");
  }

  public String getResultStatus() {
    return resultStatus;
  }

  public String getMemo() {
    return memo;
  }

  public String getResult() {
    return result;
  }
}
