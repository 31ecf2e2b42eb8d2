/*
 * Holds two fixed Java class names as string constants for Android.
 */
namespace SDK.Android {
	class Utils {

		public const string SDKClassName = "com.firebase.client.core.Core";
		public const string UnityActivityClassName = "com.unity3d.player.UnityPlayer";
	}
}
