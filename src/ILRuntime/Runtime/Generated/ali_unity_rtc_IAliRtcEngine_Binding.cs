/*
 * Lets scripts run by the ILRuntime interpreter call the IAliRtcEngine CLR type directly, without
 * going through reflection on each call. Register looks up each public method and field declared
 * on that type and hands the interpreter one static stub per member. Each method stub reads its
 * arguments from the interpreter's evaluation stack, starting at the top, which is the last
 * argument, and converts them to CLR values. It then calls the real member and leaves any result
 * where the first argument was. The field stubs read and write the engine's static callback
 * delegates.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds only static stubs, so it keeps no state of its own; everything it needs arrives
    /// through the interpreter pointers passed into each stub.
    /// </summary>
    unsafe class ali_unity_rtc_IAliRtcEngine_Binding
    {
        /// <summary>
        /// Must run on the AppDomain before scripts call any of these members; each GetMethod or
        /// GetField result is paired with the stub whose name carries the same suffix number.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on IAliRtcEngine itself, so
            // inherited members are not matched. Instance and Static together cover both the
            // per-engine calls and the static ones such as GetEngine and Destroy.
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(ali_unity_rtc.IAliRtcEngine);
            // The args array selects the overload by exact parameter types; an empty array matches
            // only the parameterless version.
            args = new Type[]{};
            method = type.GetMethod("GetSdkVersion", flag, null, args, null);
            // From here on, an interpreted call to GetSdkVersion runs GetSdkVersion_0 instead of
            // being dispatched through reflection.
            app.RegisterCLRMethodRedirection(method, GetSdkVersion_0);
            args = new Type[]{};
            method = type.GetMethod("QueryEngine", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, QueryEngine_1);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("ConfigExternalVideoRendering", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ConfigExternalVideoRendering_2);
            args = new Type[]{};
            method = type.GetMethod("LeaveChannel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, LeaveChannel_3);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("GetEngine", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetEngine_4);
            args = new Type[]{typeof(System.Boolean), typeof(System.Boolean)};
            method = type.GetMethod("SetAutoPublish", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetAutoPublish_5);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("SetChannelProfile", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetChannelProfile_6);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("SetClientRole", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetClientRole_7);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("EnableSpeakerphone", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, EnableSpeakerphone_8);
            // JoinChannel is matched as (AliRTCAuthInfo, String) in that order, which is why
            // JoinChannel_9 finds the string on top of the stack and the auth info beneath it.
            args = new Type[]{typeof(ali_unity_rtc.AliRTCAuthInfo), typeof(System.String)};
            method = type.GetMethod("JoinChannel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, JoinChannel_9);
            args = new Type[]{};
            method = type.GetMethod("Destroy", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Destroy_10);

            // Each callback field gets both a getter and a setter, so scripts can read the current
            // delegate and also replace it.
            field = type.GetField("OnJoinChannelNotify", flag);
            app.RegisterCLRFieldGetter(field, get_OnJoinChannelNotify_0);
            app.RegisterCLRFieldSetter(field, set_OnJoinChannelNotify_0);
            field = type.GetField("OnRemoteUserOnLineNotify", flag);
            app.RegisterCLRFieldGetter(field, get_OnRemoteUserOnLineNotify_1);
            app.RegisterCLRFieldSetter(field, set_OnRemoteUserOnLineNotify_1);
            field = type.GetField("OnRemoteUserOffLineNotify", flag);
            app.RegisterCLRFieldGetter(field, get_OnRemoteUserOffLineNotify_2);
            app.RegisterCLRFieldSetter(field, set_OnRemoteUserOffLineNotify_2);
            field = type.GetField("OnTryToReconnectNotify", flag);
            app.RegisterCLRFieldGetter(field, get_OnTryToReconnectNotify_3);
            app.RegisterCLRFieldSetter(field, set_OnTryToReconnectNotify_3);
            field = type.GetField("OnConnectionRecoveryNotify", flag);
            app.RegisterCLRFieldGetter(field, get_OnConnectionRecoveryNotify_4);
            app.RegisterCLRFieldSetter(field, set_OnConnectionRecoveryNotify_4);
            field = type.GetField("OnConnectionLostNotify", flag);
            app.RegisterCLRFieldGetter(field, get_OnConnectionLostNotify_5);
            app.RegisterCLRFieldSetter(field, set_OnConnectionLostNotify_5);
            field = type.GetField("OnSubscribeChangedNotify", flag);
            app.RegisterCLRFieldGetter(field, get_OnSubscribeChangedNotify_6);
            app.RegisterCLRFieldSetter(field, set_OnSubscribeChangedNotify_6);
            field = type.GetField("OnSubscribeNotify", flag);
            app.RegisterCLRFieldGetter(field, get_OnSubscribeNotify_7);
            app.RegisterCLRFieldSetter(field, set_OnSubscribeNotify_7);
            field = type.GetField("OnRemoteTrackAvailableNotify", flag);
            app.RegisterCLRFieldGetter(field, get_OnRemoteTrackAvailableNotify_8);
            app.RegisterCLRFieldSetter(field, set_OnRemoteTrackAvailableNotify_8);
        }


        /// <summary>
        /// Static call with no arguments: nothing is popped, and the returned object is pushed onto
        /// the current top.
        /// </summary>
        static StackObject* GetSdkVersion_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Minus by zero makes the result slot equal to the stack top, so the stack grows by
            // exactly one slot for the return value.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = ali_unity_rtc.IAliRtcEngine.GetSdkVersion();

            // PushObject writes the result into the slot and returns the pointer just past it,
            // which becomes the caller's new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same shape as GetSdkVersion_0: a static call with no arguments whose object result is
        /// pushed at the current top.
        /// </summary>
        static StackObject* QueryEngine_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = ali_unity_rtc.IAliRtcEngine.QueryEngine();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Instance call with one bool: the stack holds the engine reference at esp-2 and the flag
        /// at esp-1.
        /// </summary>
        static StackObject* ConfigExternalVideoRendering_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result slot is the lowest consumed slot, so returning it pops both the instance
            // and the argument.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // A bool arrives as an integer slot; only a value of exactly 1 counts as true, and
            // every other value reads as false.
            System.Boolean _enable = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The object is fetched from the managed stack and converted to the CLR type; if the
            // slot holds null, the later call throws NullReferenceException.
            ali_unity_rtc.IAliRtcEngine instance_of_this_method = (ali_unity_rtc.IAliRtcEngine)typeof(ali_unity_rtc.IAliRtcEngine).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Releases the slot's reference into the managed stack once the instance has been
            // read.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ConfigExternalVideoRendering(_enable);

            // A void method returns the slot where the arguments began, so the stack shrinks by
            // the two consumed slots.
            return __ret;
        }

        /// <summary>
        /// No arguments besides the instance, so one slot is consumed and the stack drops by one.
        /// </summary>
        static StackObject* LeaveChannel_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            ali_unity_rtc.IAliRtcEngine instance_of_this_method = (ali_unity_rtc.IAliRtcEngine)typeof(ali_unity_rtc.IAliRtcEngine).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.LeaveChannel();

            return __ret;
        }

        /// <summary>
        /// Static call with one string: the result slot is the string's own slot, so the returned
        /// engine replaces the argument and the stack height is unchanged.
        /// </summary>
        static StackObject* GetEngine_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // A reference-type argument is read from the managed stack and cast; a null string
            // passes through as null.
            System.String _appId = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = ali_unity_rtc.IAliRtcEngine.GetEngine(_appId);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Three slots are consumed: the instance at esp-3, autoPublish at esp-2 and autoSubscribe
        /// at esp-1.
        /// </summary>
        static StackObject* SetAutoPublish_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            // Arguments are read from the top down, so the last parameter comes first. For
            // example, SetAutoPublish(true, false) leaves 0 at esp-1, which gives autoSubscribe
            // false, and 1 at esp-2, which gives autoPublish true.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean _autoSubscribe = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Boolean _autoPublish = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            ali_unity_rtc.IAliRtcEngine instance_of_this_method = (ali_unity_rtc.IAliRtcEngine)typeof(ali_unity_rtc.IAliRtcEngine).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The values are passed back in declaration order, undoing the reversed read above.
            instance_of_this_method.SetAutoPublish(_autoPublish, _autoSubscribe);

            return __ret;
        }

        /// <summary>
        /// An Int32 argument is taken straight from the slot's Value with no conversion; the range
        /// is whatever the caller pushed.
        /// </summary>
        static StackObject* SetChannelProfile_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 _mod = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            ali_unity_rtc.IAliRtcEngine instance_of_this_method = (ali_unity_rtc.IAliRtcEngine)typeof(ali_unity_rtc.IAliRtcEngine).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetChannelProfile(_mod);

            return __ret;
        }

        /// <summary>
        /// Same layout as SetChannelProfile_6: the int at esp-1, the instance at esp-2, and no
        /// result.
        /// </summary>
        static StackObject* SetClientRole_7(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 _role = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            ali_unity_rtc.IAliRtcEngine instance_of_this_method = (ali_unity_rtc.IAliRtcEngine)typeof(ali_unity_rtc.IAliRtcEngine).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetClientRole(_role);

            return __ret;
        }

        /// <summary>
        /// Unlike the other instance stubs, this one returns a value: two slots go in and one
        /// integer slot comes out.
        /// </summary>
        static StackObject* EnableSpeakerphone_8(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean _enable = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            ali_unity_rtc.IAliRtcEngine instance_of_this_method = (ali_unity_rtc.IAliRtcEngine)typeof(ali_unity_rtc.IAliRtcEngine).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.EnableSpeakerphone(_enable);

            // The int result is written in place into the lowest consumed slot, tagged as Integer
            // so the interpreter reads it as a primitive rather than an object.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Returning one past the result slot keeps the int on the stack. For example, with esp
            // at 10 the instance sits at 8 and the flag at 9; the result lands at 8 and the new
            // top is 9.
            return __ret + 1;
        }

        /// <summary>
        /// Two reference arguments plus the instance: each one is read and its slot freed before
        /// the call, and nothing is pushed afterwards.
        /// </summary>
        static StackObject* JoinChannel_9(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            // The channel id is read first because it was the last argument pushed.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String _channelId = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The auth info is converted to its CLR type; a value of any other type makes the cast
            // throw InvalidCastException.
            ali_unity_rtc.AliRTCAuthInfo _authInfo = (ali_unity_rtc.AliRTCAuthInfo)typeof(ali_unity_rtc.AliRTCAuthInfo).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            ali_unity_rtc.IAliRtcEngine instance_of_this_method = (ali_unity_rtc.IAliRtcEngine)typeof(ali_unity_rtc.IAliRtcEngine).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.JoinChannel(_authInfo, _channelId);

            return __ret;
        }

        /// <summary>
        /// Static teardown with no arguments; the stack is returned unchanged.
        /// </summary>
        static StackObject* Destroy_10(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            ali_unity_rtc.IAliRtcEngine.Destroy();

            return __ret;
        }


        /// <summary>
        /// The field is static, so the ref object o that would carry an instance is ignored.
        /// </summary>
        static object get_OnJoinChannelNotify_0(ref object o)
        {
            return ali_unity_rtc.IAliRtcEngine.OnJoinChannelNotify;
        }
        /// <summary>
        /// The incoming value is cast to the field's delegate type: null clears the callback, and
        /// an object of any other type makes the cast throw.
        /// </summary>
        static void set_OnJoinChannelNotify_0(ref object o, object v)
        {
            ali_unity_rtc.IAliRtcEngine.OnJoinChannelNotify = (ali_unity_rtc.IAliRtcEngine.OnJoinChannelNotifyHandler)v;
        }
        /// <summary>
        /// Getter and setter pairs from here to the end follow the same pattern, each bound to one
        /// static callback field of the engine.
        /// </summary>
        static object get_OnRemoteUserOnLineNotify_1(ref object o)
        {
            return ali_unity_rtc.IAliRtcEngine.OnRemoteUserOnLineNotify;
        }
        static void set_OnRemoteUserOnLineNotify_1(ref object o, object v)
        {
            ali_unity_rtc.IAliRtcEngine.OnRemoteUserOnLineNotify = (ali_unity_rtc.IAliRtcEngine.OnRemoteUserOnLineNotifyHandler)v;
        }
        static object get_OnRemoteUserOffLineNotify_2(ref object o)
        {
            return ali_unity_rtc.IAliRtcEngine.OnRemoteUserOffLineNotify;
        }
        static void set_OnRemoteUserOffLineNotify_2(ref object o, object v)
        {
            ali_unity_rtc.IAliRtcEngine.OnRemoteUserOffLineNotify = (ali_unity_rtc.IAliRtcEngine.OnRemoteUserOffLineNotifyHandler)v;
        }
        static object get_OnTryToReconnectNotify_3(ref object o)
        {
            return ali_unity_rtc.IAliRtcEngine.OnTryToReconnectNotify;
        }
        static void set_OnTryToReconnectNotify_3(ref object o, object v)
        {
            ali_unity_rtc.IAliRtcEngine.OnTryToReconnectNotify = (ali_unity_rtc.IAliRtcEngine.OnTryToReconnectNotifyHandler)v;
        }
        static object get_OnConnectionRecoveryNotify_4(ref object o)
        {
            return ali_unity_rtc.IAliRtcEngine.OnConnectionRecoveryNotify;
        }
        static void set_OnConnectionRecoveryNotify_4(ref object o, object v)
        {
            ali_unity_rtc.IAliRtcEngine.OnConnectionRecoveryNotify = (ali_unity_rtc.IAliRtcEngine.OnConnectionRecoveryNotifyHandler)v;
        }
        static object get_OnConnectionLostNotify_5(ref object o)
        {
            return ali_unity_rtc.IAliRtcEngine.OnConnectionLostNotify;
        }
        static void set_OnConnectionLostNotify_5(ref object o, object v)
        {
            ali_unity_rtc.IAliRtcEngine.OnConnectionLostNotify = (ali_unity_rtc.IAliRtcEngine.OnConnectionLostNotifyHandler)v;
        }
        static object get_OnSubscribeChangedNotify_6(ref object o)
        {
            return ali_unity_rtc.IAliRtcEngine.OnSubscribeChangedNotify;
        }
        static void set_OnSubscribeChangedNotify_6(ref object o, object v)
        {
            ali_unity_rtc.IAliRtcEngine.OnSubscribeChangedNotify = (ali_unity_rtc.IAliRtcEngine.OnSubscribeChangedNotifyHandler)v;
        }
        static object get_OnSubscribeNotify_7(ref object o)
        {
            return ali_unity_rtc.IAliRtcEngine.OnSubscribeNotify;
        }
        static void set_OnSubscribeNotify_7(ref object o, object v)
        {
            ali_unity_rtc.IAliRtcEngine.OnSubscribeNotify = (ali_unity_rtc.IAliRtcEngine.OnSubscribeNotifyHandler)v;
        }
        static object get_OnRemoteTrackAvailableNotify_8(ref object o)
        {
            return ali_unity_rtc.IAliRtcEngine.OnRemoteTrackAvailableNotify;
        }
        /// <summary>
        /// Assigning replaces any earlier delegate stored in the field rather than adding to it.
        /// </summary>
        static void set_OnRemoteTrackAvailableNotify_8(ref object o, object v)
        {
            ali_unity_rtc.IAliRtcEngine.OnRemoteTrackAvailableNotify = (ali_unity_rtc.IAliRtcEngine.OnRemoteTrackAvailableNotifyHandler)v;
        }
    }
}
