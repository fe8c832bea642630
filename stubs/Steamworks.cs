// Stand-in for Steamworks.NET and its SteamManager: Steam is a sign-in and achievements service
// and is not rebuilt here. Achievements are kept in memory for the run, none unlocked at first.
using System;
using System.Collections.Generic;

public static class SteamManager
{
	public static bool Initialized { get { return true; } }
}

namespace Steamworks
{
	public static class SteamUserStats
	{
		static HashSet<string> unlocked = new HashSet<string>();

		public static bool GetAchievement(string name, out bool achieved)
		{
			achieved = unlocked.Contains(name);
			return true;
		}

		// Says so when it first unlocks the achievement.
		public static bool SetAchievement(string name)
		{
			if (unlocked.Add(name))
				Console.WriteLine("Steam: achievement " + name + " unlocked");
			return true;
		}

		public static bool StoreStats()
		{
			return true;
		}
	}

	public static class SteamFriends
	{
		// The user's login name.
		public static string GetPersonaName()
		{
			return Environment.UserName;
		}
	}

	public static class SteamAPI
	{
		public static void Shutdown()
		{
			Console.WriteLine("Steam shut down");
		}
	}
}
