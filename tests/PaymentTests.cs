using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Runtime;
using Com.Only.Wellavio.Student.Callback;
using Com.Only.Wellavio.Student.Original;
using Com.Only.Wellavio.Student.Support;
using Com.Only.Wellavio.Student.Wxapi;
using Com.Tencent.MM.Opensdk.Modelbase;
using Xunit;

// One JVM serves the process, and WeChat's reply goes to whatever callback WePayStatics holds.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace Wellavio.Student.Tests
{
	public class PaymentTests
	{
		static readonly TimeSpan ReplyTime = TimeSpan.FromSeconds (10);

		class AliPayAnswer : AliPayCallback
		{
			/// <summary>
			/// RunContinuationsAsynchronously keeps the awaiting test code off the thread that runs
			/// OnResult. SetResult throws on a second call, so a second reply to the same answer
			/// object fails inside OnResult.
			/// </summary>
			public readonly TaskCompletionSource<string?> Status = new TaskCompletionSource<string?> (TaskCreationOptions.RunContinuationsAsynchronously);

			public override void OnResult (string? p0) => Status.SetResult (p0);
		}

		class WePayAnswer : WePayCallback
		{
			public readonly TaskCompletionSource<string?> ErrCode = new TaskCompletionSource<string?> (TaskCreationOptions.RunContinuationsAsynchronously);

			public override void OnResult (string? p0) => ErrCode.SetResult (p0);
		}

		[Register ("com/only/wellavio/student/wxapi/WXPayEntryActivity")]
		class WXPayEntryActivity : AWXPayEntryActivity
		{
			/// <summary>
			/// Static because Java, not the test, makes this activity; null means no reply has come
			/// since the last StoreOrder.
			/// </summary>
			public static int? LastErrCode;

			public override void OnResp (BaseResp p0)
			{
				LastErrCode = p0.ErrCode;
				base.OnResp (p0);
			}
		}

		[Fact]
		public void ResultReadsStatusMemoAndResult ()
		{
			var result = new Result (new Dictionary<string, string> { ["resultStatus"] = "9000", ["memo"] = "ok", ["result"] = "x" });

			Assert.Equal (("9000", "ok", "x"), (result.ResultStatus, result.Memo, result.GetResult ()));
		}

		[Fact]
		public void ResultWithoutTheKeysReadsNulls ()
		{
			var result = new Result (new Dictionary<string, string> { ["status"] = "9000" });

			// A missing key reads as null rather than throwing, and a key other than resultStatus,
			// memo or result is ignored.
			Assert.Equal ((null, null, null), (result.ResultStatus, result.Memo, result.GetResult ()));
		}

		[Theory]
		[InlineData ("app_id=2021&biz_content=x", "6001")]
		[InlineData ("", "4000")]
		public async Task AliPayEntryHandsTheStatusToTheCallback (string order, string status)
		{
			var answer = new AliPayAnswer ();

			AliPay.Instance ().Entry (order, new Activity (), answer);

			Assert.Equal (status, await answer.Status.Task.WaitAsync (ReplyTime));
		}

		static WePayAnswer StoreOrder (string prepayId)
		{
			WePayStatics.AppId = "wx1";
			WePayStatics.PartnerId = "1900";
			WePayStatics.PrepayId = prepayId;
			WePayStatics.Package = "Sign=WXPay";
			WePayStatics.Nonce = "nonce7";
			WePayStatics.Timestamp = "1700000000";
			WePayStatics.Sign = "C380BEC2";
			WePayStatics.WepayCallback = new WePayAnswer ();
			WXPayEntryActivity.LastErrCode = null;
			// The cast hands back the very object that WePayStatics will call, so the test awaits
			// that instance.
			return (WePayAnswer) WePayStatics.WepayCallback!;
		}

		[Fact]
		public async Task StartPayRepliesThroughTheEntryActivity ()
		{
			WePayAnswer answer = StoreOrder ("prepay42");

			WePayStatics.StartPay (new Activity ());

			Assert.True (WePayStatics.OpenPay);
			// One reply reaches the callback as the string -2 and the activity as the int -2.
			Assert.Equal ("-2", await answer.ErrCode.Task.WaitAsync (ReplyTime));
			Assert.Equal (-2, WXPayEntryActivity.LastErrCode);
		}

		[Fact]
		public async Task StartPayWithoutPrepayIdSendsNothing ()
		{
			WePayAnswer answer = StoreOrder ("");

			WePayStatics.StartPay (new Activity ());

			Assert.False (WePayStatics.OpenPay);
			// The one-second wait ends in TimeoutException only if nothing reaches the callback.
			await Assert.ThrowsAsync<TimeoutException> (() => answer.ErrCode.Task.WaitAsync (TimeSpan.FromSeconds (1)));
		}

		[Fact]
		public async Task InitPayUtilsSendsOnlyAFullOrder ()
		{
			WePayAnswer answer = StoreOrder ("prepay42");
			var context = new Activity ();

			// With an empty sign InitPayUtils returns false; the same order with its sign returns
			// true and draws a reply.
			Assert.False (WePay.Instance ()!.InitPayUtils (context, "wx1", "1900", "prepay42", "Sign=WXPay", "nonce7", "1700000000", ""));
			Assert.True (WePay.Instance ()!.InitPayUtils (context, "wx1", "1900", "prepay42", "Sign=WXPay", "nonce7", "1700000000", "C380BEC2"));
			Assert.Equal ("-2", await answer.ErrCode.Task.WaitAsync (ReplyTime));
		}
	}
}
