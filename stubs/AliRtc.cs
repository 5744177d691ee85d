// Stand-in for the Ali RTC SDK (ali_unity_rtc), not the SDK: one process-wide engine that writes
// each call it gets to the console. There is no network and no remote peer.
using System;

namespace ali_unity_rtc
{
    public class AliRTCAuthInfo
    {
        public string appId;
        public string userId;
    }

    public class IAliRtcEngine
    {
        public delegate void OnJoinChannelNotifyHandler(int result);
        public delegate void OnRemoteUserOnLineNotifyHandler(string uid);
        public delegate void OnRemoteUserOffLineNotifyHandler(string uid);
        public delegate void OnTryToReconnectNotifyHandler();
        public delegate void OnConnectionRecoveryNotifyHandler();
        public delegate void OnConnectionLostNotifyHandler();
        public delegate void OnSubscribeChangedNotifyHandler(string uid, int audioTrack, int videoTrack);
        public delegate void OnSubscribeNotifyHandler(string uid, int audioTrack, int videoTrack);
        public delegate void OnRemoteTrackAvailableNotifyHandler(string uid, int audioTrack, int videoTrack);

        public static OnJoinChannelNotifyHandler OnJoinChannelNotify;
        public static OnRemoteUserOnLineNotifyHandler OnRemoteUserOnLineNotify;
        public static OnRemoteUserOffLineNotifyHandler OnRemoteUserOffLineNotify;
        public static OnTryToReconnectNotifyHandler OnTryToReconnectNotify;
        public static OnConnectionRecoveryNotifyHandler OnConnectionRecoveryNotify;
        public static OnConnectionLostNotifyHandler OnConnectionLostNotify;
        public static OnSubscribeChangedNotifyHandler OnSubscribeChangedNotify;
        public static OnSubscribeNotifyHandler OnSubscribeNotify;
        public static OnRemoteTrackAvailableNotifyHandler OnRemoteTrackAvailableNotify;

        static IAliRtcEngine engine;

        IAliRtcEngine()
        {
        }

        public static string GetSdkVersion()
        {
            // The stub returns a fixed string; the SDK reports its own version.
            return "stand-in 1.0";
        }

        public static IAliRtcEngine QueryEngine()
        {
            return engine;
        }

        public static IAliRtcEngine GetEngine(string appId)
        {
            Log("GetEngine", appId);
            if (engine == null)
                engine = new IAliRtcEngine();
            return engine;
        }

        public static void Destroy()
        {
            engine = null;
        }

        public void ConfigExternalVideoRendering(bool enable)
        {
            Log("ConfigExternalVideoRendering", enable);
        }

        public void LeaveChannel()
        {
            Log("LeaveChannel");
        }

        public void SetAutoPublish(bool autoPublish, bool autoSubscribe)
        {
            Log("SetAutoPublish", autoPublish, autoSubscribe);
        }

        public void SetChannelProfile(int mod)
        {
            Log("SetChannelProfile", mod);
        }

        public void SetClientRole(int role)
        {
            Log("SetClientRole", role);
        }

        public int EnableSpeakerphone(bool enable)
        {
            Log("EnableSpeakerphone", enable);
            return 0;
        }

        public void JoinChannel(AliRTCAuthInfo authInfo, string channelId)
        {
            Log("JoinChannel", "user " + authInfo.userId, "channel " + channelId);
            // The stub reports success at once, inside JoinChannel and without a network; the SDK
            // reports the join result later, once the attempt completes.
            OnJoinChannelNotify?.Invoke(0);
        }

        static void Log(string call, params object[] args)
        {
            Console.WriteLine(call + "(" + string.Join(", ", args) + ")");
        }
    }
}
