// Does the hosts' part and no more: Unity's (a GameObject and its components), then ILRuntime's
// (the calls a hot-update script makes through the registered binding).
// Usage: dotnet run --project example -- [appId] [userId] [channelId]
using System;
using ali_unity_rtc;
using Client;
using ILRuntime.Runtime.Generated;
using UnityEngine;

// The plugin properties are read only once AddComponent has created NativePlugins on a GameObject;
// before that, device is null, which the first print guards against. After that, every engine call
// goes through Call and domain.Invoke, so each method must have a redirection registered by
// CLRBindings.Initialize, or Invoke throws NotSupportedException. The join handler is stored
// through the binding's field setter before JoinChannel, because the engine invokes it during that
// call.
Console.WriteLine("device before start: " + (NativePlugins.device?.ToString() ?? "none"));
new GameObject().AddComponent<NativePlugins>();
Console.WriteLine("media library: " + NativePlugins.mediaLibrary);
Console.WriteLine("device: " + NativePlugins.device);
Console.WriteLine("system dialog: " + NativePlugins.systemDialog);

string appId = args.Length > 0 ? args[0] : "example-app";
string userId = args.Length > 1 ? args[1] : "example-user";
string channelId = args.Length > 2 ? args[2] : "example-channel";
var domain = new ILRuntime.Runtime.Enviorment.AppDomain();
CLRBindings.Initialize(domain);
var rtc = typeof(IAliRtcEngine);
// Finds the method by name only; bool arguments travel on the stack as Integer slots holding 1 or
// 0.
object Call(string method, object instance, params object[] arguments) => domain.Invoke(rtc.GetMethod(method), instance, arguments);

domain.SetStaticField(rtc.GetField("OnJoinChannelNotify"), new IAliRtcEngine.OnJoinChannelNotifyHandler(result => Console.WriteLine("OnJoinChannelNotify: " + result)));
var engine = Call("GetEngine", null, appId);
Console.WriteLine("SDK version: " + Call("GetSdkVersion", null));
// This compares references on object, and it is true because GetEngine keeps a single engine.
Console.WriteLine("QueryEngine gives the same engine: " + (Call("QueryEngine", null) == engine));
Call("SetChannelProfile", engine, 1);
Call("SetClientRole", engine, 1);
Call("SetAutoPublish", engine, true, false);
Call("ConfigExternalVideoRendering", engine, true);
Console.WriteLine("EnableSpeakerphone gave: " + Call("EnableSpeakerphone", engine, true));
Call("JoinChannel", engine, new AliRTCAuthInfo { appId = appId, userId = userId }, channelId);
Call("LeaveChannel", engine);
Call("Destroy", null);
Console.WriteLine("QueryEngine after Destroy: " + (Call("QueryEngine", null) ?? "null"));
