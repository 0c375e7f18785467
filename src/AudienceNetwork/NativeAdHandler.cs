/*
 * Callback signature that reports a native-ad handler validation as one success flag.
 */
namespace AudienceNetwork
{
	public delegate void FBNativeAdHandlerValidationCallback(bool success);
}
