using BelviNia.EvviTec.Tools;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace BelviNia.GameCenter {
	public static class TJGameCenter {
		public static void AuthenticateGameCenter(CallBackInfo cb){
			Social.localUser.Authenticate (success => {
				Debug.Log ("游戏中心 验证:" + success);
				if (cb != null && cb.act != null) {
					cb.act (success);
				}
			});
		}

		public static void LoadAchievements(System.Action<IAchievement[]> onDone){
			Social.LoadAchievements (onDone);
		}

		public static void ReportProgress(string achievementId, double progress, System.Action<bool> onDone){
			Social.ReportProgress (achievementId, progress, onDone);
		}

		public static void ShowAchievements(){
			Social.ShowAchievementsUI ();
		}

		public static void ReportScore(string leaderboardId, long score){
			Social.ReportScore (score, leaderboardId, success => Debug.Log ("游戏中心 上传比分:" + success));
		}

		public static void ShowLeaderboard(){
			Social.ShowLeaderboardUI ();
		}
	}
}
