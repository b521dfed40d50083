using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BelviNia.EvviTec.Ads;
using BelviNia.EvviTec.Tools;
using BelviNia.EvviTec.UmShare;
using BelviNia.Rate;
using BelviNia.Tools;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts TJSDK as the first scene does, with the engine stand-in's static state reset and its log captured.
/// </summary>
public class SdkTest {
	static readonly string streamingAssets = Application.streamingAssetsPath;
	protected StringWriter log = new StringWriter ();
	protected GameObject go;
	protected TJSDK sdk;

	protected SdkTest () {
		AndroidJavaObject.calls.Clear ();
		AndroidJavaObject.answers.Clear ();
		TJSDK.InsertRate = TJSDK.SplashRate = -1;
		PromptCtrl.TipID = 0;
		Application.loadedLevelName = null;
		Application.streamingAssetsPath = streamingAssets;
		Console.SetOut (log);
	}

	protected void Start () {
		go = new GameObject ("TJSDK");
		sdk = go.AddComponent<TJSDK> ();
	}

	protected static List<string> calls {
		get { return AndroidJavaObject.calls; }
	}

	protected static void Ready (string network, string kind) {
		AndroidJavaObject.answers ["com.evvitec.ads." + network + ".is" + kind + "Ready"] = true;
	}
}

public class FeatureTests : SdkTest {
	public FeatureTests () {
		Start ();
	}

	[Fact]
	public void StartUp_ReadsConfigAndStartsEveryModule () {
		Assert.True (sdk.hasAnalyze && sdk.hasShare && sdk.hasAds && sdk.hasPay);
		Assert.NotNull (go.GetComponent<BelviNia.LANLANIA.LocalPush> ());
		Assert.Contains ("### ChannelBaseDataType.ChannelId: xiaomi", log.ToString ());
		foreach (string line in new[] { "初始化统计完成", "地区屏蔽初始化完成", "初始化分享完成", "广点通 广告初始化完成", "唤醒提示初始化完成", "小米 广告初始化完成", "小米 支付初始化完成" }) {
			Assert.Contains (line, log.ToString ());
		}
		Assert.DoesNotContain ("Error:", log.ToString ());
		Assert.Contains ("com.evvitec.pay.XiaomiPay.init([YOUR_XIAOMI_APP_ID, YOUR_XIAOMI_APP_KEY])", calls);
	}

	[Fact]
	public void Analytics_HandsEachEventToTheNativeClass () {
		calls.Clear ();
		sdk.AnalyzeEvent ("level", new Dictionary<string,string> { { "id", "3" } });
		sdk.AnalyzeEventBegin ("boss");
		sdk.AnalyzeEventEnd ("boss");
		sdk.AnalyzePay ("6", "gems");
		sdk.AnalyzeEconomy ("sword", "1", "100");
		sdk.AnalyzeQuest ("q1", "done", "main");
		Assert.Equal (new[] {
			"com.evvitec.analyze.TJAnalyze.onEvent(level, {\"id\":\"3\"})",
			"com.evvitec.analyze.TJAnalyze.onEventBegin(boss)",
			"com.evvitec.analyze.TJAnalyze.onEventEnd(boss)",
			"com.evvitec.analyze.TJAnalyze.onPay(6, gems, null)",
			"com.evvitec.analyze.TJAnalyze.onEconomy(sword, 1, 100)",
			"com.evvitec.analyze.TJAnalyze.onQuest(q1, done, main)" }, calls);
	}

	[Fact]
	public void Interstitial_ShowsOnAReadyNetwork_AndTheResultReachesAct () {
		Ready ("XiaomiAds", "Insert");
		Assert.True (sdk.IsInsertReady ());
		Assert.False (sdk.IsInsertReady (typeof(GdtAds)));
		bool? result = null;
		sdk.ShowInsert (r => result = r);
		go.SendMessage ("OnADCallBack", "InsertSuccess");
		Assert.True (result);
		sdk.ShowInsert ("pause");
		sdk.ShowInsert (typeof(XiaomiAds));
		Assert.Equal (3, calls.Count (call => call == "com.evvitec.ads.XiaomiAds.showInsert()"));
	}

	[Fact]
	public void Rewarded_ShowsOnAReadyNetwork_AndTheResultReachesAct () {
		Ready ("GdtAds", "Incent");
		Assert.True (sdk.IsIncentReady ());
		bool? result = null;
		sdk.ShowIncent (r => result = r);
		Assert.Equal ("com.evvitec.ads.GdtAds.showIncent()", calls.Last ());
		go.SendMessage ("OnADCallBack", "IncentSuccess");
		Assert.True (result);
	}

	[Fact]
	public void Banner_ShowsOnTheFirstReadyNetwork_AndClosesThatOne () {
		Ready ("XiaomiAds", "Banner");
		Assert.False (sdk.IsBannerReady ());
		bool? result = null;
		sdk.ShowBanner (r => result = r);
		Assert.Equal ("com.evvitec.ads.XiaomiAds.showBanner()", calls.Last ());
		go.SendMessage ("OnADCallBack", "BannerSuccess");
		Assert.True (result);
		sdk.CloseBanner ();
		Assert.Equal ("com.evvitec.ads.XiaomiAds.closeBanner()", calls.Last ());
	}

	[Fact]
	public void Native_ShowsAndClosesOnGdt () {
		bool? result = null;
		sdk.ShowNative (r => result = r);
		go.SendMessage ("OnADCallBack", "NativeFail");
		Assert.False (result);
		sdk.CloseNative ();
		Assert.Equal (new[] { "com.evvitec.ads.GdtAds.showNative()", "com.evvitec.ads.GdtAds.closeNative()" }, calls.Skip (calls.Count - 2));
	}

	[Fact]
	public void AwakeAd_IsShownWhenThePlayerIsBack () {
		sdk.SetAwakeTime (3);
		Assert.Equal ("com.evvitec.ads.AwakeAds.setTime(3)", calls.Last ());
		go.SendMessage ("OnAwakeResult", "back");
		Assert.Equal ("com.evvitec.ads.GdtAds.showSplash()", calls.Last ());
	}

	[Fact]
	public void RemoveAd_RemovesGdtAds () {
		sdk.RemoveAd ();
		Assert.Equal ("com.evvitec.ads.GdtAds.removeAd()", calls.Last ());
	}

	[Fact]
	public void Pay_AsksTheNativeSide_AndItsAnswerReachesTheCallBack () {
		bool? paid = null;
		sdk.Pay ("6", "gems", "60 gems", r => paid = r);
		Assert.Equal ("com.evvitec.pay.XiaomiPay.pay(6, gems, 60 gems)", calls.Last ());
		Assert.Null (paid);
		go.SendMessage ("OnPayResult", "success");
		Assert.True (paid);
		sdk.LoginPayAccount ();
		sdk.SwitchPayAccount ();
		Assert.Equal (new[] { "com.evvitec.pay.XiaomiPay.login()", "com.evvitec.pay.XiaomiPay.switchAccount()" }, calls.Skip (calls.Count - 2));
	}

	[Fact]
	public void Region_OpenStartsLockScreenAds () {
		Assert.Equal (AdLocation.AdLocState.Close, sdk.GetAdLocState ());
		go.SendMessage ("OnADLocCallBack", "Open");
		Assert.Equal (AdLocation.AdLocState.Open, sdk.GetAdLocState ());
		Assert.Equal ("com.evvitec.ads.LockAds.init([YOUR_LOCK_ADS_KEY], down, wrap)", calls.Last ());
	}

	[Fact]
	public void Share_InEachForm_AndTheResultReachesAct () {
		calls.Clear ();
		bool? shared = null;
		sdk.SetShare (Platform.QQ, "qq title", "qq text", "qq.png", "qq.url");
		sdk.Share ("title", "text", "a.png", "url", false, r => shared = r);
		go.SendMessage ("OnShareResult", "success");
		Assert.True (shared);
		sdk.Share ("title", "text", "a.png", "url");
		sdk.Share (Platform.Sina, "title", "text", "a.png", "url", r => shared = r);
		go.SendMessage ("OnShareResult", "cancel");
		Assert.False (shared);
		Assert.Equal (new[] {
			"com.evvitec.share.UMShare.setShareContent(Weixin, [title, text, a.png, url])",
			"com.evvitec.share.UMShare.setShareContent(QQ, [qq title, qq text, qq.png, qq.url])",
			"com.evvitec.share.UMShare.setShareContent(Sina, [title, text, a.png, url])",
			"com.evvitec.share.UMShare.openShareBoard()",
			"com.evvitec.share.UMShare.setShareContent(Weixin, [title, text, a.png, url])",
			"com.evvitec.share.UMShare.setShareContent(QQ, [title, text, a.png, url])",
			"com.evvitec.share.UMShare.setShareContent(Sina, [title, text, a.png, url])",
			"com.evvitec.share.UMShare.openShareBoard()",
			"com.evvitec.share.UMShare.share(Sina, title, text, a.png, url)" }, calls);
	}

	[Fact]
	public void SignIn_AnswerIsParsedForTheCallBack () {
		string platform = null;
		int code = 0;
		Dictionary<string,string> data = null;
		sdk.AuthorizePlatform (Platform.QQ, (p, c, d) => { platform = p; code = c; data = d; });
		Assert.Equal ("com.evvitec.share.UMAuth.authorize(QQ)", calls.Last ());
		MonoSingleton<TJUmengShare>.Instance.gameObject.SendMessage ("OnAuthResult", "{\"platform\":\"QQ\",\"code\":200,\"data\":{\"uid\":\"u1\"}}");
		Assert.Equal ("QQ", platform);
		Assert.Equal (200, code);
		Assert.Equal ("u1", data ["uid"]);
		sdk.DeleteAuthorizePlatform (Platform.QQ, null);
		Assert.Equal ("com.evvitec.share.UMAuth.deleteAuthorize(QQ)", calls.Last ());
		AndroidJavaObject.answers ["com.evvitec.share.UMAuth.isAuthorized"] = true;
		Assert.True (sdk.IsAuthorized (Platform.QQ));
	}

	[Fact]
	public void LocalNotifications_AreRegisteredAndCancelled () {
		sdk.AddLocalNotification (3600, "come back");
		sdk.RemoveLocalNotification ();
		Assert.Equal (new[] { "com.evvitec.push.LocalPush.registerLocalNotification(3600, come back)", "com.evvitec.push.LocalPush.cancelLocalNotification()" }, calls.Skip (calls.Count - 2));
	}

	[Fact]
	public void GameCenter_AnswersThroughSocial () {
		var answers = new List<object> ();
		sdk.AuthenticateGameCenter (new CallBackInfo (r => answers.Add (r)));
		sdk.LoadAchievements (a => answers.Add (a.Length));
		sdk.ReportProgress ("first", 100, r => answers.Add (r));
		sdk.ShowAchievements ();
		sdk.ReportScore ("board", 42);
		sdk.ShowLeaderboard ();
		Assert.Equal (new object[] { false, 0, false }, answers);
		Assert.Contains ("游戏中心 上传比分:False", log.ToString ());
		Assert.Contains ("Social.ShowLeaderboardUI", log.ToString ());
	}

	[Fact]
	public void RateGame_OpensThisGamesStorePage () {
		sdk.RateGame (RateApp.Channel.appstore);
		Assert.Contains ("Application.OpenURL market://details?id=" + Application.bundleIdentifier, log.ToString ());
	}

	[Fact]
	public void QuitGame_GoesThroughPay_AndDestroyEndsAnalytics () {
		sdk.QuitGame ();
		Assert.Equal ("com.evvitec.pay.XiaomiPay.exitGame()", calls.Last ());
		go.SendMessage ("OnDestroy", null);
		Assert.Equal ("com.evvitec.analyze.TJAnalyze.onQuit()", calls.Last ());
	}

	[Fact]
	public void RunOnAndroidUiThread_RunsTheTarget () {
		bool ran = false;
		sdk.runOnAndroidUiThread (() => ran = true);
		Assert.True (ran);
		Assert.Equal ("com.unity3d.player.UnityPlayer.currentActivity.runOnUiThread(UnityEngine.AndroidJavaRunnable)", calls.Last ());
	}

	[Fact]
	public void RecieveLog_WithoutTjapAds_IsIgnored () {
		int before = log.ToString ().Length;
		sdk.OnRecieveLog ("initSuccess");
		sdk.OnRecieveLog ("initFail");
		Assert.Equal ("", log.ToString ().Substring (before));
	}

	[Fact]
	public void Tip1_FadesInForTheMainPlayerOnly_AndOutOnceWhenHeLeaves () {
		GameObject hint = new GameObject ("Tip1");
		Renderer renderer = hint.AddComponent<Renderer> ();
		Collider trigger = hint.AddComponent<Collider> ();
		hint.AddComponent<Tip1> ();
		GameData.MainPlayerID = 1;
		Collider other = PlayerCollider (2), main = PlayerCollider (1);
		hint.SendMessage ("OnTriggerEnter", other);
		Assert.Equal (0, renderer.material.color.a);
		hint.SendMessage ("OnTriggerEnter", main);
		Assert.Equal (1, renderer.material.color.a);
		hint.SendMessage ("OnTriggerExit", main);
		Assert.Equal (0, renderer.material.color.a);
		Assert.False (trigger.enabled);
	}

	static Collider PlayerCollider (int id) {
		GameObject player = new GameObject ("Player");
		player.tag = "Player";
		player.AddComponent<Player> ().PlayerID = id;
		return player.AddComponent<Collider> ();
	}
}
