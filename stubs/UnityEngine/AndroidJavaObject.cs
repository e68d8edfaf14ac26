// Stand-in for Unity's Android bridge, and behind it for the device's activity with the 91 sign-in, billing and push SDK.
// It logs and keeps every call; it answers the object named in Init as the SDK would (UnitySendMessage).
// Pay answers unpaid ("fail"): only a test's own call sets payAnswer otherwise.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaClass
    {
        public AndroidJavaClass(string className) { }

        // com.unity3d.player.UnityPlayer's currentActivity
        public T GetStatic<T>(string fieldName) { return (T)(object)AndroidJavaObject.currentActivity; }
    }

    public class AndroidJavaObject
    {
        internal static AndroidJavaObject currentActivity = new AndroidJavaObject();

        internal readonly List<string> calls = new List<string>();
        internal string payAnswer = "fail";
        internal readonly string packageName = "com.example.game";
        private string unityObjectName;
        private string registrationID = string.Empty;

        public void Call(string methodName, params object[] args)
        {
            Call<object>(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            var call = methodName + "(" + string.Join(", ", args) + ")";
            Debug.Log("activity " + call);
            calls.Add(call);
            switch (methodName)
            {
                case "Init":
                    unityObjectName = (string)args[0];
                    break;
                case "Pay":
                    GameObject.Find(unityObjectName).SendMessage("PayCallBack", payAnswer);
                    break;
                case "StartJPush":
                    registrationID = Guid.NewGuid().ToString("N");
                    break;
                case "StopJPush":
                    registrationID = string.Empty;
                    break;
                case "QueryRegistrationID":
                    return (T)(object)registrationID;
                case "GetPackageName":
                    return (T)(object)packageName;
            }
            return default(T);
        }
    }
}
