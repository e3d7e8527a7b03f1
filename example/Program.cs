// The example app (package com.only.wellavio.student): pays an order with Alipay, pays the stored order with
// WeChat Pay, or reads an Alipay answer, and prints what comes back.
using System;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Runtime;
using Com.Only.Wellavio.Student.Callback;
using Com.Only.Wellavio.Student.Original;
using Com.Only.Wellavio.Student.Support;
using Com.Only.Wellavio.Student.Wxapi;
using Com.Tencent.MM.Opensdk.Modelbase;

// With no arguments FirstOrDefault gives null, which no case matches, so the usage line is
// printed.
switch (args.FirstOrDefault ()) {
case "result":
	// Each argument is split at its first '=' only, so memo=a=b gives memo mapped to a=b. An
	// argument with no '=' maps to an empty string, and a repeated key makes ToDictionary throw.
	var answer = args.Skip (1).Select (pair => pair.Split ('=', 2)).ToDictionary (pair => pair [0], pair => pair.Length > 1 ? pair [1] : "");
	var result = new Result (answer);
	Console.WriteLine ($"ResultStatus: {result.ResultStatus}");
	Console.WriteLine ($"Memo: {result.Memo}");
	Console.WriteLine ($"Result: {result.GetResult ()}");
	break;
case "alipay" when args.Length == 2:
	AliPay.Instance ().Entry (args [1], new Activity (), new ExampleAliPayCallback ());
	// The callback sets Replies.Received; if it is not set within 10 seconds, the program reports
	// no answer and ends.
	if (!Replies.Received.Wait (TimeSpan.FromSeconds (10)))
		Console.WriteLine ("no answer from Alipay");
	break;
case "wepay" when args.Length == 8:
	// All seven order values must be stored before StartPay, which sends the order held in
	// WePayStatics.
	WePayStatics.AppId = args [1];
	WePayStatics.PartnerId = args [2];
	WePayStatics.PrepayId = args [3];
	WePayStatics.Package = args [4];
	WePayStatics.Nonce = args [5];
	WePayStatics.Timestamp = args [6];
	WePayStatics.Sign = args [7];
	// The callback is stored before StartPay so that the reply has a callback to reach.
	WePayStatics.WepayCallback = new ExampleWePayCallback ();
	WePayStatics.StartPay (new Activity ());
	Console.WriteLine ($"OpenPay: {WePayStatics.OpenPay}");
	if (!Replies.Received.Wait (TimeSpan.FromSeconds (5)))
		Console.WriteLine ("no reply from WeChat");
	break;
default:
	Console.WriteLine ("usage: alipay ORDER | wepay APPID PARTNERID PREPAYID PACKAGE NONCE TIMESTAMP SIGN | result KEY=VALUE...");
	break;
}

static class Replies
{
	/// <summary>
	/// One event serves both callbacks; each run takes a single branch, so the event is never
	/// reset.
	/// </summary>
	public static readonly ManualResetEventSlim Received = new ManualResetEventSlim ();
}

class ExampleAliPayCallback : AliPayCallback
{
	public override void OnResult (string? p0)
	{
		Console.WriteLine ($"AliPayCallback.OnResult: {p0}");
		Replies.Received.Set ();
	}
}

class ExampleWePayCallback : WePayCallback
{
	public override void OnResult (string? p0)
	{
		Console.WriteLine ($"WePayCallback.OnResult: {p0}");
		Replies.Received.Set ();
	}
}

[Register ("com/only/wellavio/student/wxapi/WXPayEntryActivity")]
class WXPayEntryActivity : AWXPayEntryActivity
{
	public override void OnResp (BaseResp p0)
	{
		Console.WriteLine ($"WXPayEntryActivity.OnResp: errCode {p0.ErrCode}");
		// Calling the base after logging lets the reply go on to the stored WePayCallback.
		base.OnResp (p0);
	}
}
