// Stand-in for the games service: Unity's Social API and Google Play Games. Signing in always
// succeeds; each achievement report is kept in Social.reports, printed, and answered with success.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}
}

namespace UnityEngine
{
	public static class Social
	{
		/// <summary>Stand-in only: every report made, in order.</summary>
		public static readonly List<string> reports = new List<string>();

		public static ILocalUser localUser { get; } = new LocalUser();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Report("achievement " + achievementID + " progress " + progress);
			callback(true);
		}

		internal static void Report(string line)
		{
			reports.Add(line);
			Console.WriteLine("[games service stand-in] " + line);
		}

		class LocalUser : ILocalUser
		{
			public void Authenticate(Action<bool> callback)
			{
				Console.WriteLine("[games service stand-in] signed in");
				callback(true);
			}
		}
	}
}

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();

		public void IncrementAchievement(string achievementID, int steps, Action<bool> callback)
		{
			UnityEngine.Social.Report("achievement " + achievementID + " incremented by " + steps);
			callback(true);
		}
	}
}
