/*
 * Declares an internal delegate type taking no arguments and returning nothing.
 */
namespace AppodealAds.Unity.iOS
{
	internal delegate void AppodealNativeDelegate();
}
