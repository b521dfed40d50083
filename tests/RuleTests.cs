/*
 * Checks the SDK's routing rules: which ad network shows insert and incentive ads, how results
 * come back, and the rules for payments, region state, data type names, config reading and time
 * text. Each test calls Start from the SdkTest base, marks networks ready with Ready, and then
 * drives sdk. Native results arrive as go.SendMessage calls that name a handler and a result
 * string. Outcomes are checked through the recorded call strings in calls, through log text, or
 * through SDK state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BelviNia.EvviTec.Ads;
using BelviNia.EvviTec.Data;
using BelviNia.EvviTec.UmShare;
using BelviNia.Tools;
using UnityEngine;
using Xunit;

public class RuleTests : SdkTest {
	[Theory]
	[InlineData ("Insert")]
	[InlineData ("Incent")]
	public void Rotation_AlternatesAmongReadyNetworks_AndWraps (string kind) {
		Start ();
		Ready ("GdtAds", kind);
		Ready ("XiaomiAds", kind);
		for (int i = 0; i < 3; i++) {
			if (kind == "Insert") sdk.ShowInsert (); else sdk.ShowIncent ();
		}
		// The suffix filter keeps only the show calls, so any calls made by Ready are left out.
		// With two ready networks and three shows, the pattern A, B, A shows that the SDK
		// alternates and then wraps around.
		string[] shown = calls.Where (call => call.EndsWith (".show" + kind + "()")).ToArray ();
		Assert.Equal (3, shown.Length);
		Assert.NotEqual (shown [0], shown [1]);
		Assert.Equal (shown [0], shown [2]);
	}

	/// <summary>
	/// When both networks are ready, rate 0 picks GdtAds and rate 1 picks XiaomiAds. If the
	/// preferred network is not ready, the other one is shown.
	/// </summary>
	[Theory]
	[InlineData ("Insert", 0f, true, true, "GdtAds")]
	[InlineData ("Insert", 0f, false, true, "XiaomiAds")]
	[InlineData ("Insert", 1f, true, true, "XiaomiAds")]
	[InlineData ("Insert", 1f, true, false, "GdtAds")]
	[InlineData ("InsertAt", 0f, false, true, "XiaomiAds")]
	[InlineData ("InsertAt", 1f, true, false, "GdtAds")]
	[InlineData ("Incent", 0f, false, true, "XiaomiAds")]
	[InlineData ("Incent", 1f, true, false, "GdtAds")]
	public void Weighted_PrefersTheNetworkOnItsSideOfTheRate_ElseTheOther_AndTheResultReachesAct (string show, float rate, bool gdtReady, bool xiaomiReady, string shown) {
		Start ();
		// Both rates get the same value, so each case holds whichever rate the show path reads.
		TJSDK.InsertRate = TJSDK.SplashRate = rate;
		string kind = show == "Incent" ? "Incent" : "Insert";
		if (gdtReady) Ready ("GdtAds", kind);
		if (xiaomiReady) Ready ("XiaomiAds", kind);
		bool? result = null;
		if (show == "Insert") sdk.ShowInsert (r => result = r);
		else if (show == "InsertAt") sdk.ShowInsert ("pause", r => result = r);
		else sdk.ShowIncent (r => result = r);
		Assert.Equal ("com.evvitec.ads." + shown + ".show" + kind + "()", calls.Last ());
		// A Fail of the same kind must reach the caller's callback as false.
		go.SendMessage ("OnADCallBack", kind + "Fail");
		Assert.False (result);
	}

	[Fact]
	public void AdResults_GoByKindToTheNetworkThatShowed_Once () {
		Start ();
		Ready ("GdtAds", "Insert");
		Ready ("XiaomiAds", "Incent");
		// This success comes before any show, so it must add nothing to results.
		go.SendMessage ("OnADCallBack", "IncentSuccess");
		var results = new List<string> ();
		// Passing the GdtAds type sends the insert to that network alone.
		sdk.ShowInsert (typeof(GdtAds), r => results.Add ("insert " + r));
		sdk.ShowIncent (r => results.Add ("incent " + r));
		go.SendMessage ("OnADCallBack", "IncentSuccess");
		go.SendMessage ("OnADCallBack", "InsertFail");
		// This success follows the InsertFail that already answered the insert, so it adds nothing
		// and each callback fires once.
		go.SendMessage ("OnADCallBack", "InsertSuccess");
		Assert.Equal (new[] { "incent True", "insert False" }, results);
	}

	[Theory]
	[InlineData ("Insert", -1f)]
	[InlineData ("Incent", -1f)]
	[InlineData ("Incent", 0f)]
	public void NoReadyNetwork_OpensThePromptSceneWithTip5 (string kind, float rate) {
		Start ();
		TJSDK.InsertRate = TJSDK.SplashRate = rate;
		if (kind == "Insert") sdk.ShowInsert (); else sdk.ShowIncent ();
		// When no network is ready, the SDK loads the Prompt scene with tip 5. This holds at rate
		// -1 and also for Incent at rate 0.
		Assert.Equal ("Prompt", Application.loadedLevelName);
		Assert.Equal (5, PromptCtrl.TipID);
	}

	[Fact]
	public void Pay_NeedsAWholeAmountOfAtLeastOne_AndOnlySuccessPays () {
		Start ();
		var results = new List<bool> ();
		// The amounts "0" and "1.5" are refused before XiaomiPay.pay is called, but each still
		// reports false.
		sdk.Pay ("0", "gems", "none", results.Add);
		sdk.Pay ("1.5", "gems", "half", results.Add);
		Assert.DoesNotContain (calls, call => call.Contains ("XiaomiPay.pay"));
		sdk.Pay ("1", "gems", "one", results.Add);
		go.SendMessage ("OnPayResult", "cancel");
		// The cancel already answered the "1" payment, so this success adds nothing, which leaves
		// three falses.
		go.SendMessage ("OnPayResult", "success");
		Assert.Equal (new[] { false, false, false }, results);
	}

	[Fact]
	public void Region_TakesOpenAndClose_AndLogsOtherText () {
		Start ();
		go.SendMessage ("OnADLocCallBack", "Open");
		// "Closed" is not accepted, so the state stays Open and an error is logged.
		go.SendMessage ("OnADLocCallBack", "Closed");
		Assert.Equal (AdLocation.AdLocState.Open, sdk.GetAdLocState ());
		Assert.Contains ("Error: 地区屏蔽回调错误:Closed", log.ToString ());
		go.SendMessage ("OnADLocCallBack", "Close");
		Assert.Equal (AdLocation.AdLocState.Close, sdk.GetAdLocState ());
	}

	[Fact]
	public void DataType_NamesTheFirstEnumThatDeclaresTheField () {
		Assert.Equal ("ChannelBaseDataType.ChannelId", DataType.GetDataTypeName ("ChannelId"));
		Assert.Equal ("ChannelIOSDataType.AppleId", DataType.GetDataTypeName ("AppleId"));
		Assert.Equal ("ChannelBaseInfoType.ChannelCN", DataType.GetDataTypeName ("ChannelCN"));
		// XiaomiAppId comes back bare, with no enum prefix.
		Assert.Equal ("XiaomiAppId", DataType.GetDataTypeName ("XiaomiAppId"));
	}

	[Fact]
	public void ReadConfig_AddsTheComponentsItNames_ThroughTheNamespaceFallback () {
		Application.streamingAssetsPath = Directory.CreateTempSubdirectory ().FullName;
		// The key leaves out the BelviNia. prefix, yet TJUmengShare is still added and becomes the
		// singleton instance.
		File.WriteAllText (Application.streamingAssetsPath + "/BelviNiaConfig.json", "{\"EvviTec.UmShare.TJUmengShare\":{}}");
		Start ();
		Assert.Same (go.GetComponent<TJUmengShare> (), MonoSingleton<TJUmengShare>.Instance);
		Assert.NotNull (go.GetComponent<BelviNia.EvviTec.Pay.ApplePay> ());
	}

	[Fact]
	public void ReadConfig_MissingFile_IsLoggedAndStartUpGoesOn () {
		// With no readable config, Start still finishes and hasPay is true.
		Application.streamingAssetsPath = "/nonexistent";
		Start ();
		Assert.Contains ("Error: confing read error!", log.ToString ());
		Assert.True (sdk.hasPay);
	}

	[Fact]
	public void AwakeAds_BadTimeText_Throws () {
		// "ten" is not numeric text, so Init throws a FormatException.
		Assert.Throws<FormatException> (() => new AwakeAds ().Init ("ten"));
	}
}
