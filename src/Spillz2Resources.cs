// GENERATED CODE - DO NOT ALTER

public static class Spillz2Resources
{
	/// <summary>
	/// Leaderboard id for the highest score, referenced by name instead of by its raw string.
	/// </summary>
	public const string leaderboard_highest_score = "YOUR_LEADERBOARD_ID";
}
