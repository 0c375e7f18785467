/*
 * Configuration enums for data source, video capture, leaderboards and popup gravity, plus an
 * invitation delegate that carries an auto-accept flag. Every video enum uses -1 for Unknown, and
 * VideoCaptureOverlayState skips 0. Gravity members are explicit, non-sequential constants, so
 * their values must stay exactly as they are.
 */
namespace GooglePlayGames.BasicApi
{
	public enum DataSource
	{
		ReadCacheOrNetwork = 0,
		ReadNetworkOnly = 1
	}

	public enum VideoCaptureMode
	{
		Unknown = -1,
		File = 0,
		Stream = 1
	}

	public enum VideoQualityLevel
	{
		Unknown = -1,
		SD = 0,
		HD = 1,
		XHD = 2,
		FullHD = 3
	}

	public enum VideoCaptureOverlayState
	{
		Unknown = -1,
		Shown = 1,
		Started = 2,
		Stopped = 3,
		Dismissed = 4
	}

	public enum Gravity
	{
		TOP = 48,
		BOTTOM = 80,
		LEFT = 3,
		RIGHT = 5,
		CENTER_HORIZONTAL = 1
	}

	public delegate void InvitationReceivedDelegate(GooglePlayGames.BasicApi.Multiplayer.Invitation invitation, bool shouldAutoAccept);

	public enum LeaderboardTimeSpan
	{
		Daily = 1,
		Weekly = 2,
		AllTime = 3
	}

	public enum LeaderboardCollection
	{
		Public = 1,
		Social = 2
	}

	public enum LeaderboardStart
	{
		TopScores = 1,
		PlayerCentered = 2
	}
}
