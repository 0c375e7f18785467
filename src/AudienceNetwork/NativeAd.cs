/*
 * Native-ad callback signatures; the internal pair adds an int uniqueId ahead of the optional
 * error text.
 */
namespace AudienceNetwork
{
	public delegate void FBNativeAdBridgeCallback();
	public delegate void FBNativeAdBridgeErrorCallback(string error);
	internal delegate void FBNativeAdBridgeErrorExternalCallback(int uniqueId, string error);
	internal delegate void FBNativeAdBridgeExternalCallback(int uniqueId);
}
