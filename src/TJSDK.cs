/*
 * Builds every SDK module once, on Awake, and then serves as the single entry point the game
 * calls. It reads a JSON config from streaming assets, adds one component for each top-level key,
 * and then starts analytics, the region check, sharing, ads and payment in that order. Each step
 * has its own try, so a failing step is logged and the next one still runs. Settings are read by
 * reflection from public fields of SDKData, and a module is created only when its keys are
 * present. Ad calls choose among the networks in adsList and record the chosen index, so that
 * later string callbacks reach the network that showed the ad.
 */
using System.Collections.Generic;
using BelviNia.Tools;
using UnityEngine;
using BelviNia.Rate;
using BelviNia.EvviTec.Tools;
using BelviNia.EvviTec.Analyze;
using BelviNia.EvviTec.UmShare;
using BelviNia.EvviTec.Ads;
using BelviNia.EvviTec.Pay;
using BelviNia.EvviTec.Data;
using BelviNia.LANLANIA;
using LitJson;

/// <summary>
/// The TJSingleton&lt;TJSDK&gt; base supplies the static Instance that OnADLocCallBack reads back.
/// </summary>
public class TJSDK : TJSingleton<TJSDK> {
	/// <summary>
	/// When a rate is -1, the show methods rotate among the ready networks. Any other value is
	/// compared with a roll of 1..10 divided by 10 to pick between list slots 0 and 1. InsertRate
	/// drives ShowInsert and SplashRate drives ShowIncent.
	/// </summary>
	public static float BannerRate = -1;
	public static float InsertRate = -1;
	public static float SplashRate = -1;

	TJAnalyze analyze;
	AnalyzeBase channelAnalyza;
	UMShareAndroid share;
	PayBase pay;
	AdLocation adLocation;
	AwakeAds awakeHint;
	public JsonData SDKConfig;

	/// <summary>
	/// Holds networks in the order InitAds adds them. Every cur*, turn* and ready-list value is an
	/// index into this list.
	/// </summary>
	List<AdsBase> adsList = new List<AdsBase>();
	/// <summary>
	/// IsInsertReady and IsIncentReady refill these lists with the indices of networks that are
	/// ready at that moment. The show methods read them straight after that call, so a list is only
	/// current right after a refresh.
	/// </summary>
	List<int> bannerReadyList = new List<int>();
	List<int> insertReadyList = new List<int>();
	List<int> incentReadyList = new List<int>();
	/// <summary>
	/// Records the network that last showed each ad kind, and OnADCallBack uses it to route
	/// callbacks. A value of -1 means that kind has not been shown yet.
	/// </summary>
	int curBannerIndex = -1;
	int curInsertIndex = -1;
	int curIncentIndex = -1;
	int curVideoIndex = -1;
	int curNativeIndex = -1;

	/// <summary>
	/// Holds the position inside a ready list for rotation mode. A value of -1 makes the next show
	/// pick a random starting position.
	/// </summary>
	int turnBannerIndex = -1;
	int turnInsertIndex = -1;
	int turnIncentIndex = -1;
	int turnVideoIndex = -1;
	int turnNativeIndex = -1;



	/// <summary>
	/// Runs the singleton base Awake first, then builds every module on this same GameObject.
	/// </summary>
	private void Awake() {
		base.Awake ();
		Init ();
	}

	/// <summary>
	/// Becomes true once InitAds has added at least one network.
	/// </summary>
	public bool hasAds{
		get{
			return adsList.Count > 0;
		}
	}

	public bool hasShare{
		get{ return share != null; }
	}

	public bool hasPay{
		get{ return pay != null; }
	}

	public bool hasAnalyze{
		get{ return analyze != null; }
	}

	public string sharePath{
		get;
		set;
	}

	/// <summary>
	/// 读取配置文件
	/// </summary>
	void ReadConfig(){
		// If the read returns null, SDKConfig stays null and the method returns early. In that
		// case none of the config-driven components, nor the three fixed ones at the end, are
		// added.
		string file = Application.streamingAssetsPath + "/BelviNiaConfig.json";
		string resultString = ConfigUtil.ReadConfig(file);
		if (resultString == null) {
			Debug.LogError ("confing read error!");
			return;
		}

		SDKConfig = JsonMapper.ToObject (resultString);
		//遍历所有SDK
		foreach (string key in SDKConfig.Keys) {
			// Resolves each key to a type name in three tries: as written, then under the BelviNia
			// namespace, then under BelviNia.LANLANIA.
			System.Type t = System.Type.GetType (key);
			if (t == null) {
				t = System.Type.GetType ("BelviNia." + key);
			}
			if (t == null) {
				t = System.Type.GetType ("BelviNia.LANLANIA." + key);
			}
			Component _mb = base.gameObject.GetComponent (t);

			// Reuses a component of that type that is already present and only logs its name, so a
			// repeated key adds nothing.
			if (_mb == null) {
				_mb = base.gameObject.AddComponent (t);
			} else {
				Debug.Log (_mb.name);
			}
		}
		// Adds these three components whenever the config parsed, whatever keys it holds.
		base.gameObject.AddComponent<ApplePay> ();
		base.gameObject.AddComponent<LocalPush> ();
		base.gameObject.AddComponent<TJWebView> ();
	}
		
	/// <summary>
	/// IOS内购支付
	/// </summary>
	/// <param name="goodID">Good ID.</param>
	/// <param name="callBack">Call back.</param>
	public void PayIOS(string goodID, System.Action<string,bool> callBack){ }
		

	/// <summary>
	/// 恢复内购
	/// </summary>
	/// <param name="callBack">Call back.</param>
	public void RestorePay(System.Action<string,bool> callBack){ }
		
	/// <summary>
	/// 授权登录平台
	/// </summary>
	/// <param name="platform">Platform.</param>
	/// <param name="callBack">Call back.</param>
	public void AuthorizePlatform(Platform platform,System.Action<string,int,Dictionary<string,string>> callBack){
		// Calls the share singleton component directly rather than the share field, so
		// authorization does not depend on InitShare having built share.
		MonoSingleton<TJUmengShare>.Instance.AuthorizePlatform (platform, callBack);
	}
		
	/// <summary>
	/// 删除授权
	/// </summary>
	/// <param name="platform">Platform.</param>
	/// <param name="callBack">Call back.</param>
	public void DeleteAuthorizePlatform(Platform platform,System.Action<string,int,Dictionary<string,string>> callBack){
		MonoSingleton<TJUmengShare>.Instance.DeleteAuthorizePlatform (platform, callBack);
	}
		
	/// <summary>
	/// 判断是否通过平台授权
	/// </summary>
	/// <returns><c>true</c> if this instance is authorized the specified platform; otherwise, <c>false</c>.</returns>
	/// <param name="platform">Platform.</param>
	public bool IsAuthorized(Platform platform){
		return MonoSingleton<TJUmengShare>.Instance.IsAuthorized (platform);
	}

	/// <summary>
	/// 移除本地推送
	/// </summary>
	public void RemoveLocalNotification(){
		// Forwards to the LocalPush singleton, which is one of the components ReadConfig adds.
		MonoSingleton<LocalPush>.Instance.CancelLocalNotification ();
		}
		
	/// <summary>
	/// 添加本地推送
	/// </summary>
	/// <param name="notifyTime">Notify time.</param>
	/// <param name="message">Message.</param>
	public void AddLocalNotification(int notifyTime, string message){
		// Passes notifyTime and message to LocalPush unchanged.
		MonoSingleton<LocalPush>.Instance.RegisterLocalNotification (notifyTime, message);
		}

	/// <summary>
	/// 初始化SDK
	/// </summary>
	void Init(){
		// ReadConfig goes first so that the components exist before the modules start. Each later
		// step catches its own exceptions and logs them through TJLogError.
		try{
			ReadConfig ();
		}catch (System.Exception error){TJLogError ("配置读取错误:" + error.Message);}			//配置
		try{
			ShowSDKData ();
		}catch (System.Exception error){TJLogError ("打印数据错误:" + error.Message);}
		try{
			InitAnalyze ();
		}catch (System.Exception error){TJLogError ("统计初始化错误:" + error.Message);}			//统计
		try{
			InitAdLocation ();
		}catch (System.Exception error){TJLogError ("地区屏蔽初始化错误:" + error.Message);}		//地区屏蔽
		try{
			InitShare ();
		}catch (System.Exception error){TJLogError ("分享初始化错误:" + error.Message);}			//分享
		try{
			InitAds ();
		}catch (System.Exception error){TJLogError ("广告初始化错误:" + error.Message);}			//广告初始化
		try{
			InitPay ();
		}catch (System.Exception error){TJLogError ("支付初始化错误:" + error.Message);}			//支付初始化

	}

	/// <summary>
	/// 打印数据
	/// </summary>
	void ShowSDKData(){
		// Takes every public field of SDKData, labels it through DataType.GetDataTypeName, and
		// reads its value through GetFieldValue. All of them are logged as a single block.
		System.Reflection.FieldInfo[] infarr = typeof(SDKData).GetFields ();
		string logstr = "\n#################### 以下是SDK信息 ####################\n";
		foreach (System.Reflection.FieldInfo finfo in infarr) {
			logstr += string.Format ("### {0}: {1}\n", DataType.GetDataTypeName (finfo.Name), GetFieldValue (finfo.Name));
		}
		logstr += "#################### 以上是SDK信息 ####################\n";
		TJLog (logstr);
	}

	/// <summary>
	/// 通过字段名取值
	/// </summary>
	/// <returns>The field value.</returns>
	/// <param name="valueName">Value name.</param>
	string GetFieldValue(string valueName){
		// Returns null when SDKData has no field by that name, and the Init methods treat null as
		// "not configured". A field that exists is read statically with GetValue(null) and turned
		// into text with ToString; for example, an int field holding 24 yields "24".
		string value = null;
		if (typeof(SDKData).GetField (valueName) != null) {
			value = typeof(SDKData).GetField (valueName).GetValue (null).ToString ();						//取值
		}
		return value;
	}

	/// <summary>
	/// Whether SDKData has the field.
	/// </summary>
	/// <returns><c>true</c>, if SDKData has a field of that name, <c>false</c> otherwise.</returns>
	/// <param name="valueName">Value name.</param>
	bool HasFieldValue(string valueName){
		// Checks only whether the field exists, and does not look at its value.
		return typeof(SDKData).GetField (valueName) != null;
	}

	/// <summary>
	/// 初始化统计模块
	/// </summary>
	void InitAnalyze(){
		// Creates analytics when at least one of the three keys exists. Keys that are missing go
		// into the array as null entries.
		string umengKey = GetFieldValue ("UMENG_APPKEY");
		string talkingdataKey = GetFieldValue ("TalkingDataKey");
		string reyunKey = GetFieldValue ("ReyunKey");
		if (umengKey != null || talkingdataKey != null || reyunKey != null) {														//友盟统计
			analyze = new TJAnalyze ();
			analyze.Init (new string[]{ "xiaomi", umengKey, talkingdataKey, reyunKey });										//通道（姑且叫做通道）：渠道名称（小米），友盟key，talkingdata key，热云key
			TJLog ("初始化统计完成");
		}
	}
	
	/// <summary>
	/// 初始化分享模块
	/// </summary>
	void InitShare(){
		// Sets sharePath even when no share module gets built. The share module exists only when
		// the app key is present, and the other six values are passed in a fixed order, possibly
		// as nulls.
		string umengKey = GetFieldValue ("UMENG_APPKEY");
		string wxKey = GetFieldValue ("WeixinKey");
		string wxSecret = GetFieldValue ("WeixinSecret");
		string qqKey = GetFieldValue ("QqKey");
		string qqSecret = GetFieldValue ("QqSecret");
		string sinaKey = GetFieldValue ("SinaKey");
		string sinaSecret = GetFieldValue ("SinaSecret");
		sharePath = GetFieldValue ("SharePath");
		if (umengKey != null) {																						//友盟分享
			share = new UMShareAndroid ();
			share.Init (new string[]{ umengKey, wxKey, wxSecret, qqKey, qqSecret, sinaKey, sinaSecret });
			TJLog ("初始化分享完成");
		}
	}
		
	/// <summary>
	/// 初始化广告模块
	/// </summary>
	void InitAds(){
		// Clearing first keeps the list from growing on a repeat call. The first network lands at
		// index 0 and the second at index 1, which are the two slots the rate mode in ShowInsert
		// and ShowIncent compares.
		adsList.Clear ();
		//初始化广点通
		AdsBase gdt_ad = new GdtAds ();
		string _gdtAppId = GetFieldValue ("GdtAppId");
		string _gdtBannerKey = GetFieldValue ("GdtBannerKey");
		string _gdtInsertKey = GetFieldValue ("GdtInsertKey");
		string _gdtSplashKey = GetFieldValue ("GdtSplashKey");
		string _gdtNativeKey = GetFieldValue ("GdtNativeKey");
		gdt_ad.SetBannerPos (AdsBase.BannerPos.down , AdsBase.BannerWidth.wrap);
		gdt_ad.Init (new string[]{ _gdtAppId, _gdtBannerKey, _gdtInsertKey, _gdtSplashKey, _gdtNativeKey });
		TJLog ("广点通 广告初始化完成");
		adsList.Add (gdt_ad);
		try{
			// The wake hint is optional: it is built only when SDKData has AwakeTime. Its own try
			// keeps a failure here from skipping the second network.
			if (HasFieldValue ("AwakeTime")) {
				awakeHint = new AwakeAds ();
				awakeHint.Init (GetFieldValue ("AwakeTime"));
				TJLog ("唤醒提示初始化完成");
			}
		} catch (System.Exception error) {
			TJLogError ("唤醒初始化错误:" + error.Message);
		}
		//初始化Xiaomi
		AdsBase xiaomi_ad = new XiaomiAds ();
		xiaomi_ad.SetBannerPos (AdsBase.BannerPos.down,AdsBase.BannerWidth.wrap);
		xiaomi_ad.Init (new string[]{ "YOUR_XIAOMI_APP_ID", "YOUR_XIAOMI_BANNER_ID", "YOUR_XIAOMI_INSERT_ID", "YOUR_XIAOMI_SPLASH_ID" });
		TJLog ("小米 广告初始化完成");
		adsList.Add (xiaomi_ad);

		// Starts one more ad module through its own singleton. It is not added to adsList, so the
		// routing in this class never selects it.
		BelviNia.EvviTec.TJMiniAd.TJMain.Instance.Init("YOUR_MINIAD_APP_ID" , null);
	}
		
	/// <summary>
	/// 初始化支付模块
	/// </summary>
	void InitPay(){
		// Payment is built unconditionally, unlike share and analytics, so hasPay is true whenever
		// this step does not throw.
		pay = new XiaomiPay ();
		pay.Init (new string[]{ "YOUR_XIAOMI_APP_ID", "YOUR_XIAOMI_APP_KEY" });
		TJLog ("小米 支付初始化完成");
	}
		
	/// <summary>
	/// 初始化地区屏蔽模块
	/// </summary>
	void InitAdLocation(){
		if (HasFieldValue ("TjAppKey")) {
			// The region state is filled in later, when OnADLocCallBack receives a result.
			adLocation = new AdLocation ();
			adLocation.Init (GetFieldValue ("TjAppKey"));
			TJLog ("地区屏蔽初始化完成");
		}
	}

	//---------------------------------------------- Analyze ---------------------------------
	/// <summary>
	/// 统计事件
	/// </summary>
	/// <param name="event_name">Event name.</param>
	/// <param name="dict">parameter dict.</param>
	public void AnalyzeEvent(string event_name,Dictionary<string,string> dict=null){
		// Logs the event before the null check, so every call is traced even when analytics was
		// never created. In that case the call does nothing further; the other Analyze methods
		// work the same way.
		TJLog ("统计事件:" + event_name);
		if (analyze == null) { return; }
		analyze.Events (event_name, dict);
	}
		
	/// <summary>
	/// 事件时长统计开始
	/// </summary>
	/// <param name="event_name">Event name.</param>
	public void AnalyzeEventBegin(string event_name){
		TJLog ("统计事件开始:" + event_name);
		if (analyze == null) { return; }
		analyze.EventsBegin (event_name);
	}
		
	/// <summary>
	/// 事件时长统计结束
	/// </summary>
	/// <param name="event_name">Event name.</param>
	public void AnalyzeEventEnd(string event_name){
		TJLog ("统计事件结束:" + event_name);
		if (analyze == null) { return; }
		analyze.EventsEnd (event_name);
	}
		
	/// <summary>
	/// 统计支付
	/// </summary>
	/// <param name="price">Price.</param>
	/// <param name="productDes">Product des.</param>
	/// <param name="productAmount">Product amount.</param>
	public void AnalyzePay(string price,string productDes,string productAmount=null){
		TJLog ("支付统计");
		if (analyze == null) { return; }
		analyze.Pay (price, productDes, productAmount);
	}
		
	/// <summary>
	/// 统计游戏货币交易
	/// </summary>
	/// <param name="itemName">Item name.</param>
	/// <param name="itemAmount">Item amount.</param>
	/// <param name="itemTotalPrice">Item total price.</param>
	public void AnalyzeEconomy(string itemName,string itemAmount,string itemTotalPrice){
		TJLog ("游戏货币交易");
		if (analyze == null) { return; }
		analyze.Economy (itemName, itemAmount, itemTotalPrice);
	}
		
	/// <summary>
	/// 统计玩家任务、关卡数据
	/// </summary>
	/// <param name="questId">Quest identifier.</param>
	/// <param name="questStatu">Quest statu.</param>
	/// <param name="questType">Quest type.</param>
	public void AnalyzeQuest(string questId,string questStatu,string questType){
		TJLog ("统计玩家任务、关卡数据");
		if (analyze == null) { return; }
		analyze.Quest (questId, questStatu, questType);
	}

	//---------------------------------------------- Ad ---------------------------------
	/// <summary>
	/// 接收广告回调
	/// </summary>
	/// <param name="result">Result.</param>
	void OnADCallBack(string result){
		TJLog ("广告回调:" + result);
		// With exactly one network, every callback goes to it. With two or more, a substring of
		// the result picks the ad kind, checked in this order: Banner, Insert, Incent or Splash
		// (which share the incentive index), Video, Native. A string containing both Banner and
		// Insert therefore goes to the banner network. If the matching cur index is still -1, the
		// indexer throws and the empty catch drops the callback.
		if (adsList.Count == 1) {
			adsList [0].OnADCallBack (result);
		} else if (adsList.Count >= 2) {
			try{
				if (result.Contains("Banner")) {
					adsList[curBannerIndex].OnADCallBack (result);
				} else	if (result.Contains("Insert")) {
					adsList[curInsertIndex].OnADCallBack (result);
				} else if (result.Contains("Incent") || result.Contains("Splash")) {
					adsList[curIncentIndex].OnADCallBack (result);
				} else if(result.Contains("Video")){
					adsList[curVideoIndex].OnADCallBack (result);
				}else if(result.Contains("Native")){
					adsList[curNativeIndex].OnADCallBack (result);
				}
			}catch(System.Exception){
			}
		}
	}

	public void OnRecieveLog(string logStr){
		// Finds the TjapAds entry by comparing full type names. Init messages reach it only when
		// such an entry is in adsList, and any other message is ignored.
		int _index = adsList.FindIndex (item => item.GetType ().ToString() == typeof(TjapAds).ToString());
		if (logStr.Contains ("initSuccess")) {
			if (_index >= 0) {
				adsList [_index].InitSuccess ();
			}
		} else if (logStr.Contains ("initFail")) {
			if (_index >= 0) {
				adsList [_index].InitFail ();
			}
		}
	}

	/// <summary>
	/// 判断 横幅广告状态
	/// </summary>
	/// <returns><c>true</c>, if banner ready was ised, <c>false</c> otherwise.</returns>
	public bool IsBannerReady(){
		TJLog ("判断 横幅 广告状态");
		// Answers only for a single network. With zero or several networks it returns false, and
		// ShowBanner does not rely on it.
		if (adsList.Count == 1) {
			return adsList [0].IsBannerReady ();
		}
		return false;
	}

	/// <summary>
	/// 展示原生广告
	/// </summary>
	public void ShowNative( System.Action<bool> act=null){
		TJLog ("展示 原生 广告");
		// Asks every GdtAds entry to show, without breaking out of the loop. curNativeIndex ends
		// at the last matching entry, and that is the one CloseNative uses.
		for (int i = 0; i < adsList.Count; i++) {
			if (adsList[i] is GdtAds) {
				curNativeIndex = i;
				adsList [i].ShowNative (act);
			}
		}
	}

	/// <summary>
	/// 关闭原生广告
	/// </summary>
	public void CloseNative(){
		TJLog ("关闭 原生 广告");
		// While the index is still -1, nothing has been shown and closing does nothing.
		if (curNativeIndex >= 0) {
			adsList [curNativeIndex].CloseNative ();
		}
	}


	/// <summary>
	/// 展示唤醒广告
	/// </summary>
	public void ShowAwake(System.Action<bool> act=null){
		TJLog ("展示 唤醒 广告");
		// Forwards to every GdtAds entry and records no index.
		for (int i = 0; i < adsList.Count; i++) {
			if (adsList[i] is GdtAds) {
				adsList [i].ShowAwake (act);
			}
		}
	}

	/// <summary>
	/// 移除广告
	/// </summary>
	public void RemoveAd(){
		TJLog ("移除广告");
		// Stops at the first GdtAds entry.
		for (int i = 0; i < adsList.Count; i++) {
			if (adsList[i] is GdtAds) {
				adsList [i].RemoveAd ();
				break;
			}			
		}
	}
		
	/// <summary>
	/// Android版支付
	/// </summary>
	/// <param name="moneyAmount">Money amount.</param>		//钱数为"1"的整数倍
	/// <param name="productName">Product name.</param>
	/// <param name="productDesc">Product desc.</param>
	/// <param name="payCallBack">Pay call back.</param>
	public void PayAndroid(string moneyAmount,string productName,string productDesc,System.Action<bool> payCallBack){
		TJLog ("Android 支付金额:" + moneyAmount + ",商品名称:" + productName + ",商品描述:" + productDesc);
		// With no pay module the call only logs, and payCallBack is not invoked.
		if (pay != null) {
			pay.Pay (moneyAmount, productName, productDesc, payCallBack);	
		} else {
			TJLog ("支付未初始化");
		}
	}

	/// <summary>
	/// 接收支付回调
	/// </summary>
	/// <param name="result">Result.</param>
	void OnPayResult(string result){
		TJLog ("支付回调:" + result);
		pay.OnPayResult (result);
	}
		
	/// <summary>
	/// 登录
	/// </summary>
	public void LoginPayAccount(){
		TJLog ("登录");
		pay.OnLoginGame ();
	}
		
	/// <summary>
	/// 切换账号
	/// </summary>
	public void SwitchPayAccount(){
		TJLog ("切换账号");
		pay.OnSwitchAccount ();
	}
		
	/// <summary>
	/// 获取地区屏蔽状态
	/// </summary>
	/// <returns>The ad location state.</returns>
	public AdLocation.AdLocState GetAdLocState(){
		// Reads the state that the most recent region callback left in adLocation.
		if (adLocation != null) {
			return adLocation.GetAdLocState();
		}
		// Reported when the region module was never configured, which happens when SDKData lacks
		// TjAppKey.
		return AdLocation.AdLocState.UnUse;
	}
		
	/// <summary>
	/// 接收地区屏蔽回调
	/// </summary>
	/// <param name="result">Result.</param>
	void OnADLocCallBack(string result){
		// The region module first updates its state from the result, and only then is the state
		// read. A result that turns the state to Open therefore creates and initializes a
		// lock-screen ad object at once, and each later callback that finds Open creates another
		// one, which is not kept in a field.
		if (adLocation != null) {
			adLocation.OnADLocCallBack (result);
		}
		if (TJSDK.Instance.GetAdLocState () == AdLocation.AdLocState.Open) {
			LockAds lockAds = new LockAds ();
			lockAds.Init (new string[]{ "YOUR_LOCK_ADS_KEY" });
			TJLog ("锁屏 广告初始化完成");
		}
	}

	/// <summary>
	/// 设置唤醒时间(单位小时)
	/// </summary>
	/// <param name="time">Time.</param>
	public void SetAwakeTime(int time){
		// Works only when InitAds created the wake hint, which happens only if SDKData has
		// AwakeTime.
		awakeHint.SetTime (time);
	}
	
	/// <summary>
	/// 获取唤醒广告地点
	/// </summary>
	void OnAwakeResult(string result){
		awakeHint.OnAwakeResult (result);
	}
		
	/// <summary>
	/// 退出游戏(在生命周期结束调用，生命周期之外不要调用，会出现异常)
	/// </summary>
	public void QuitGame(){
		TJLog ("准备退出游戏");
		// When a pay module exists, exiting is handed to its exit flow. Otherwise the TJTools
		// singleton quits directly.
		if (pay != null) {
			pay.OnExitGame ();
		} else {
			TJTools.Instance.QuitGame ();
		}
	}
		
	/// <summary>
	/// 终结游戏
	/// </summary>
	void OnDestroy(){
		TJLog ("终结游戏");
		// Lets analytics run its quit handling when this object is destroyed.
		if (analyze != null) {
			analyze.QuitGame ();
		}
	}
		
	/// <summary>
	/// 发起评分请求
	/// </summary>
	/// <param name="channel">Channel.</param>
	public void RateGame(RateApp.Channel channel){
		RateApp.RateGame (RateApp.Channel.appstore);
	}

	/// <summary>
	/// 分享
	/// </summary>
	/// <param name="title">Title.</param>
	/// <param name="content">Content.</param>
	/// <param name="imagePath">Image path.</param>
	/// <param name="url">URL.</param>
	/// <param name="shareCallBack">Share call back.</param>
	/// <param name="closeCallBack">Close call back.</param>
	public void Share(string title,string content,string imagePath,string url,System.Action<bool> shareCallBack=null,System.Action closeCallBack=null){
		// share exists only if InitShare found its app key, so callers can check hasShare first.
		// All the Share overloads and SetShare forward to the same object.
		share.Share (title, content, imagePath, url, shareCallBack);
	}
		
	/// <summary>
	/// 分享(到各分享平台内容是否一致)
	/// </summary>
	/// <param name="title">Title.</param>
	/// <param name="content">Content.</param>
	/// <param name="imagePath">Image path.</param>
	/// <param name="url">URL.</param>
	/// <param name="isSame">If set to <c>true</c> is same.</param>
	public void Share(string title,string content,string imagePath,string url,bool isSame,System.Action<bool> act=null){
		share.Share (title, content, imagePath, url, isSame, act);
		}

	/// <summary>
	/// 定向分享
	/// </summary>
	/// <param name="platform">Platform.</param>
	/// <param name="title">Title.</param>
	/// <param name="content">Content.</param>
	/// <param name="imagePath">Image path.</param>
	/// <param name="url">URL.</param>
	public void Share(Platform platform,string title,string content,string imagePath,string url,System.Action<bool> act=null){
		share.Share (platform, title, content, imagePath, url,act);
	}


	public void SetShare(Platform platform,string title,string content,string imagePath,string url){
		share.SetShare (platform, title, content, imagePath, url);
	}


	/// <summary>
	/// 获取分享结果
	/// </summary>
	/// <param name="result">Result.</param>
	void OnShareResult(string result){
		share.OnShareResult(result);
	}

	/// <summary>
	/// 游戏中心 验证
	/// </summary>
	/// <param name="cb">Cb.</param>
	public void AuthenticateGameCenter (CallBackInfo cb = null){
		// The game-center methods below forward their arguments unchanged to the static
		// TJGameCenter helper and touch no state here.
		BelviNia.GameCenter.TJGameCenter.AuthenticateGameCenter (cb);
	}
	/// <summary>
	/// 游戏中心 加载成就
	/// </summary>
	/// <param name="onDone">On done.</param>
	public void LoadAchievements(System.Action<UnityEngine.SocialPlatforms.IAchievement[]> onDone = null){
		BelviNia.GameCenter.TJGameCenter.LoadAchievements (onDone);
	}
	/// <summary>
	/// 游戏中心 达成成就
	/// </summary>
	/// <param name="achievementId">Achievement identifier.</param>
	/// <param name="progress">Progress.</param>
	/// <param name="onDone">On done.</param>
	public void ReportProgress(string achievementId,double progress,System.Action<bool> onDone = null){
		BelviNia.GameCenter.TJGameCenter.ReportProgress (achievementId, progress, onDone);
	}
	/// <summary>
	/// 游戏中心 展示成就界面
	/// </summary>
	public void ShowAchievements(){
		BelviNia.GameCenter.TJGameCenter.ShowAchievements ();
	}
	/// <summary>
	/// 游戏中心 上传比分
	/// </summary>
	/// <param name="leaderboardId">ID.</param>
	/// <param name="score">Score.</param>
	public void ReportScore(string leaderboardId,long score){  
		BelviNia.GameCenter.TJGameCenter.ReportScore (leaderboardId, score);
	}
	/// <summary>
	/// 游戏中心 展示排行榜
	/// </summary>
	public void ShowLeaderboard(){ 
		BelviNia.GameCenter.TJGameCenter.ShowLeaderboard ();
	}

	/// <summary>
	/// 展示 横幅广告
	/// </summary>
	/// <param name="act">Act.</param> 
	public void ShowBanner(System.Action<bool> act=null, CallBackInfo cb = null){
		TJLog ("展示 横幅");
		// Banners take the first ready network in list order, so index 0 wins whenever it is
		// ready. The chosen index is saved for CloseBanner and for callback routing.
		int index = adsList.FindIndex (item => item.IsBannerReady ());
		if (index >= 0) {
			curBannerIndex = index;
			adsList [curBannerIndex].ShowBanner (act);
		} else {
			TJLogError ("无可用横幅");
		}
	}
		
	/// <summary>
	/// 关闭 横幅广告
	/// </summary>
	public void CloseBanner(){
		TJLog ("关闭 横幅");
		// While the index is still -1, no banner has been shown and the call does nothing.
		if (curBannerIndex >= 0) {
			adsList [curBannerIndex].CloseBanner ();
		}
	}

	/// <summary>
	/// 判断 插屏广告状态
	/// </summary>
	/// <returns><c>true</c>, if insert ready was ised, <c>false</c> otherwise.</returns>
	public bool IsInsertReady(){
		TJLog ("判断 插屏 广告状态");
		// Besides answering, with two or more networks this rebuilds insertReadyList, which
		// ShowInsert reads immediately afterwards. For example, if network 0 is not ready and
		// network 1 is, the list becomes [1] and the result is true. With one network the list is
		// left as it was.
		if (adsList.Count == 1) {
			return adsList [0].IsInsertReady ();
		} else if (adsList.Count >= 2) {
			insertReadyList.Clear ();	
			for (int i = 0; i < adsList.Count; i++) {
				if (adsList [i].IsInsertReady ()) {
					insertReadyList.Add (i);
				}
			}
			return insertReadyList.Count > 0;
		} else {
			return false;
		}
	}

	/// <summary>
	/// 判断 插屏广告状态
	/// </summary>
	public bool IsInsertReady(System.Type type){
		TJLog ("判断 插屏 广告状态");
		// Matches on the full type name, so a subclass of the requested type does not count. Only
		// the first matching entry is checked.
		int index = adsList.FindIndex (item => item.GetType ().ToString() == type.ToString());
		if (index >= 0) {
			return adsList [index].IsInsertReady ();
		} else {
			return false;
		}
	}
		
	/// <summary>
	/// 展示 插屏(这个方法主要是概率出-1情况，外部接口保留 概率 参数为 -1)
	/// </summary>
	/// <param name="act">Act.</param>
	public void ShowInsert(System.Action<bool> act=null, CallBackInfo cb = null){
		TJLog ("展示 插屏");
		// In rotation mode the first call picks a random start in the ready list, and each later
		// call steps one position ahead, wrapping at the end. For example, with ready list [0,1]
		// and turnInsertIndex 1, the step goes to 2, wraps to 0, and network 0 shows. Because the
		// list is rebuilt on every call, the rotation is over positions in the list, not over
		// fixed networks.
		if (InsertRate == -1f) {
			if (IsInsertReady ()) {
				if (adsList.Count == 1) {
					if (adsList [0].IsInsertReady ()) {
						adsList [0].ShowInsert (act);
					}
				} else if (adsList.Count >= 2) {
					if (turnInsertIndex == -1) {
						turnInsertIndex = UnityEngine.Random.Range (0, insertReadyList.Count);
					} else {
						turnInsertIndex++;
						if (turnInsertIndex >= insertReadyList.Count) {
							turnInsertIndex = 0;
						}
					}
					curInsertIndex = insertReadyList [turnInsertIndex];
					adsList [curInsertIndex].ShowInsert (act);
				}
			}
			else {
				// When nothing is ready in rotation mode, PromptCtrl.TipID is set to 5 and the
				// Prompt scene is opened in place of an ad.
				PromptCtrl.TipID = 5;
				GameManager.Instance.OpenScene(GameManager.SceneName.Prompt);
				TJLogError("无可用插屏");
			}
		}else {
			if (IsInsertReady ()) {
				if (adsList.Count == 1) {
					if (adsList [0].IsInsertReady ()) {
						adsList [0].ShowInsert (act);
					}
				} else if (adsList.Count >= 2) {
					//概率计算
					int _p = UnityEngine.Random.Range (1, 11);
					
					// Random.Range over ints excludes its upper bound, so _p runs from 1 to 10 and
					// _p/10 from 0.1 to 1.0. With InsertRate 0.3, rolls 4..10 (70%) prefer network
					// 0 and rolls 1..3 (30%) prefer network 1. Each branch falls back to the other
					// network if its preferred one is not ready, and only slots 0 and 1 are ever
					// considered.
					if (_p / 10f > InsertRate) {
						if (adsList [0].IsInsertReady ()) {
							curInsertIndex = 0;
							adsList [0].ShowInsert (act);
						} else if (adsList [1].IsInsertReady ()) {
							curInsertIndex = 1;
							adsList [1].ShowInsert (act);
						}
						else{
							PromptCtrl.TipID = 5;
							GameManager.Instance.OpenScene(GameManager.SceneName.Prompt);
							TJLogError("无可用插屏");
						}
					} else {
						if (adsList [1].IsInsertReady ()) {
							curInsertIndex = 1;
							adsList [1].ShowInsert (act);
						} else if (adsList [0].IsInsertReady ()) {
							curInsertIndex = 0;
							adsList [0].ShowInsert (act);
						}
						else{
							PromptCtrl.TipID = 5;
							GameManager.Instance.OpenScene(GameManager.SceneName.Prompt);
							TJLogError("无可用插屏");
						}
					}
				}
			}
		}
	}


	/// <summary>
	/// Uses the same rotation and rate rules as the overload above. When nothing is ready in rate
	/// mode, this version only logs the error and does not open the Prompt scene.
	/// </summary>
	public void ShowInsert(string str,System.Action<bool> act=null){
		TJLog ("展示 插屏");
		if (InsertRate == -1f) {
			if (IsInsertReady ()) {
				if (adsList.Count == 1) {
					if (adsList [0].IsInsertReady ()) {
						adsList [0].ShowInsert (act);
					}
				} else if (adsList.Count >= 2) {
					if (turnInsertIndex == -1) {
						turnInsertIndex = UnityEngine.Random.Range (0, insertReadyList.Count);
					} else {
						turnInsertIndex++;
						if (turnInsertIndex >= insertReadyList.Count) {
							turnInsertIndex = 0;
						}
					}
					curInsertIndex = insertReadyList [turnInsertIndex];
					adsList [curInsertIndex].ShowInsert (act);
				}
			}
			else {
				PromptCtrl.TipID = 5;
				GameManager.Instance.OpenScene(GameManager.SceneName.Prompt);
				TJLogError("无可用插屏");
			}
		}else {
			if (IsInsertReady ()) {
				if (adsList.Count == 1) {
					if (adsList [0].IsInsertReady ()) {
						adsList [0].ShowInsert (act);
					}
				} else if (adsList.Count >= 2) {
					//概率计算
					int _p = UnityEngine.Random.Range (1, 11);
					
					// This version stores the chosen slot in turnInsertIndex and shows through
					// curInsertIndex, so later Insert callbacks reach the network that was shown.
					if (_p / 10f > InsertRate) {
						if (adsList [0].IsInsertReady ()) {
							turnInsertIndex = 0;
						} 
						else if (adsList [1].IsInsertReady ()) {
							turnInsertIndex = 1;
						}
						else{
							PromptCtrl.TipID = 5;
							GameManager.Instance.OpenScene(GameManager.SceneName.Prompt);
							TJLogError("无可用插屏");
						}
					}else {
						if (adsList [1].IsInsertReady ()) {
							turnInsertIndex = 1;
						} 
						else if (adsList [0].IsInsertReady ()) {
							turnInsertIndex = 0;
						}
					}
					curInsertIndex = turnInsertIndex;
					adsList [curInsertIndex].ShowInsert (act);
				}
			} else {
				TJLogError("无可用插屏");
			}
		}
	}


	/// <summary>
	/// 展示插屏(指定类型平台插屏 )
	/// </summary>
	public void ShowInsert(System.Type type,System.Action<bool> act=null){
		TJLog ("展示 插屏");
		// The readiness check and the index lookup use the same name match, so the index found is
		// the entry that was just checked.
		if (IsInsertReady (type)) {
			curInsertIndex = adsList.FindIndex (item => item.GetType ().ToString() == type.ToString());
			adsList [curInsertIndex].ShowInsert (act);
		} else {
			TJLogError ("无可用插屏");
		}
	}

	/// <summary>
	/// 判断 激励视频广告状态
	/// </summary>
	/// <returns><c>true</c>, if incent ready was ised, <c>false</c> otherwise.</returns>
	public bool IsIncentReady(){
		TJLog ("判断 激励 视频广告状态");
		// Same pattern as IsInsertReady. With two or more networks it rebuilds incentReadyList,
		// which ShowIncent reads straight afterwards.
		if (adsList.Count == 1) {
			return adsList [0].IsIncentReady ();
		} else if (adsList.Count >= 2) {
			incentReadyList.Clear ();
			for (int i = 0; i < adsList.Count; i++) {
				if (adsList [i].IsIncentReady ()) {
					incentReadyList.Add (i);
				}
			}
			return incentReadyList.Count > 0;
		} else {
			return false;
		}
	}

	/// <summary>
	/// 展示 激励视频广告
	/// </summary>
	/// <param name="act">Act.</param>
	public void ShowIncent(System.Action<bool> act=null, CallBackInfo cb = null){
		TJLog ("展示 激励 视频");
		// The mode depends on SplashRate. Rotation mirrors ShowInsert but uses incentReadyList and
		// turnIncentIndex.
		if (SplashRate == -1f) {
			if (IsIncentReady ()) {
				if (adsList.Count == 1) {
					if (adsList [0].IsIncentReady ()) {
						adsList [0].ShowIncent (act);
					}
				} else if (adsList.Count >= 2) {
					if (turnIncentIndex == -1) {
						turnIncentIndex = UnityEngine.Random.Range (0, incentReadyList.Count);
					} else {
						turnIncentIndex++;
						if (turnIncentIndex >= incentReadyList.Count) {
							turnIncentIndex = 0;
						}
					}
					curIncentIndex = incentReadyList [turnIncentIndex];
					adsList [curIncentIndex].ShowIncent (act);
				}
			}else {
				PromptCtrl.TipID = 5;
				GameManager.Instance.OpenScene(GameManager.SceneName.Prompt);
				TJLogError("无可用激励广告");
			}
		}else {
			if (IsIncentReady ()) {
				if (adsList.Count == 1) {
					if (adsList [0].IsIncentReady ()) {
						adsList [0].ShowIncent (act);
					}
				} else if (adsList.Count >= 2) {
					//概率计算
					int _p = UnityEngine.Random.Range (1, 11);
					
					// Rate mode stores the chosen slot in turnIncentIndex before showing through
					// curIncentIndex. Because of that, the same field serves as the rotation
					// position if SplashRate later goes back to -1.
					if (_p / 10f > SplashRate) {
						if (adsList [0].IsIncentReady ()) {
							turnIncentIndex = 0;
						} 
						else if (adsList [1].IsIncentReady ()) {
							turnIncentIndex = 1;
						}
						else{
							PromptCtrl.TipID = 5;
							GameManager.Instance.OpenScene(GameManager.SceneName.Prompt);
							TJLogError("无可用激励广告");
						}
					}else {
						if (adsList [1].IsIncentReady ()) {
							turnIncentIndex = 1;
						} 
						else if (adsList [0].IsIncentReady ()) {
							turnIncentIndex = 0;
						}
					}
					curIncentIndex = turnIncentIndex;
					adsList [curIncentIndex].ShowIncent (act);
				}
			}
			else{
				PromptCtrl.TipID = 5;
				GameManager.Instance.OpenScene(GameManager.SceneName.Prompt);
				TJLogError("无可用激励广告");
			}
		}
	}

	/// <summary>
	/// 支付
	/// </summary>
	/// <param name="moneyAmount">Money amount.</param>
	/// <param name="productName">Product name.</param>
	/// <param name="productDesc">Product desc.</param>
	/// <param name="payCallBack">Pay call back.</param>
	/// <param name="consumeCallBack">Consume call back.</param>
	public void Pay(string moneyAmount,string productName,string productDesc,System.Action<bool> payCallBack=null,string goodID=null,System.Action<string,bool> callBack = null){
		// Passes the amount, name, description and pay callback on to PayAndroid.
		PayAndroid (moneyAmount, productName, productDesc, payCallBack);
	}

	/// <summary>
	/// Runs the target on the Android UI thread.
	/// </summary>
	/// <param name="target">Target.</param>
	public void runOnAndroidUiThread(System.Action target) {
		// Gets the current activity from UnityPlayer and posts target to the Android UI thread as
		// a Java Runnable. The using blocks dispose both Java references once the post is made,
		// and target runs later on the UI thread rather than Unity's main thread.
		using(AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using(AndroidJavaObject javaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity")) {
				javaObject.Call("runOnUiThread", new object[] { new AndroidJavaRunnable(target)});
			}
		}
	}
}
