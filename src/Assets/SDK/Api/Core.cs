using UnityEngine;
using SDK.Android;
using SDK.Common;

namespace SDK.Api
{
	public class Core : CoreClient
	{
		public void init()
		{
			AndroidJavaObject activity = new AndroidJavaClass (Utils.UnityActivityClassName).GetStatic<AndroidJavaObject> ("currentActivity");
			new AndroidJavaClass (Utils.SDKClassName).CallStatic ("init", activity);
		}
	}
}
