/*
 * Interstitial-ad callback signatures: the public ones take nothing or an error string, and the
 * internal ones put an int uniqueId first.
 */
namespace AudienceNetwork
{
	public delegate void FBInterstitialAdBridgeCallback();
	public delegate void FBInterstitialAdBridgeErrorCallback(string error);
	internal delegate void FBInterstitialAdBridgeErrorExternalCallback(int uniqueId, string error);
	internal delegate void FBInterstitialAdBridgeExternalCallback(int uniqueId);
}
