/*
 * Rewarded-video callback signatures; the internal ones add an int uniqueId before any error
 * string, and the public ones leave it out.
 */
namespace AudienceNetwork
{
	public delegate void FBRewardedVideoAdBridgeCallback();
	public delegate void FBRewardedVideoAdBridgeErrorCallback(string error);
	internal delegate void FBRewardedVideoAdBridgeErrorExternalCallback(int uniqueId, string error);
	internal delegate void FBRewardedVideoAdBridgeExternalCallback(int uniqueId);
}
