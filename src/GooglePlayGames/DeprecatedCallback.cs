/*
 * Internal delegate that takes an id, a double progress and a bool continuation.
 */
namespace GooglePlayGames
{
	internal delegate void ReportProgress(string id, double progress, System.Action<bool> callback);
}
