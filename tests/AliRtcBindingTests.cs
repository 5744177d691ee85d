/*
 * Checks the generated IAliRtcEngine binding by running each call through the app domain's
 * redirections and comparing what reaches the engine. xUnit builds a fresh instance for each test,
 * so each test gets its own domain and its own StringWriter as console, and Lines sees only that
 * test's logged calls. The engine and its handler fields are static, so GetEngine may hand back an
 * engine that an earlier test left alive.
 */
using System;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using ali_unity_rtc;
using ILRuntime.Runtime.Generated;
using Xunit;

// Each call is played as a script makes it: through CLRBindings.Initialize and the redirections.
public class AliRtcBindingTests
{
    readonly ILRuntime.Runtime.Enviorment.AppDomain domain = new ILRuntime.Runtime.Enviorment.AppDomain();
    readonly StringWriter console = new StringWriter();

    public AliRtcBindingTests()
    {
        // Must run before any Call; a method with no registered redirection makes Invoke throw
        // NotSupportedException.
        CLRBindings.Initialize(domain);
        Console.SetOut(console);
    }

    object Call(string method, object instance, params object[] args)
    {
        return domain.Invoke(typeof(IAliRtcEngine).GetMethod(method), instance, args);
    }

    [Fact]
    public void EngineIsMadeOnceQueriedAndDestroyed()
    {
        var engine = Call("GetEngine", null, "app");
        Assert.IsType<IAliRtcEngine>(engine);
        Assert.Same(engine, Call("GetEngine", null, "app"));
        Assert.Same(engine, Call("QueryEngine", null));
        // Compares the redirected result with a direct call, so the string must come through its
        // Object slot unchanged.
        Assert.Equal(IAliRtcEngine.GetSdkVersion(), Call("GetSdkVersion", null));
        Call("Destroy", null);
        // After Destroy the engine reference is null, so QueryEngine's result comes back from a
        // Null slot as null.
        Assert.Null(Call("QueryEngine", null));
    }

    [Fact]
    public void ChannelSetupArrivesInDeclaredOrderAndSpeakerphoneResultComesBack()
    {
        var engine = Call("GetEngine", null, "app");
        Call("SetChannelProfile", engine, 1);
        Call("SetClientRole", engine, 2);
        Call("SetAutoPublish", engine, true, false);
        Call("ConfigExternalVideoRendering", engine, false);
        // Invoke refuses a redirection that leaves any slot but the result on the stack.
        Assert.Equal(0, Call("EnableSpeakerphone", engine, true));
        // The logged True and False, rather than 1 and 0, show that the bools left their Integer
        // slots as bool.
        Assert.Equal(new[] { "GetEngine(app)", "SetChannelProfile(1)", "SetClientRole(2)", "SetAutoPublish(True, False)",
            "ConfigExternalVideoRendering(False)", "EnableSpeakerphone(True)" }, Lines());
    }

    [Fact]
    public void JoinGetsAuthInfoAndChannelEachInItsPlaceThenLeaves()
    {
        var engine = Call("GetEngine", null, "app");
        int? joined = null;
        IAliRtcEngine.OnJoinChannelNotify = result => joined = result;
        Call("JoinChannel", engine, new AliRTCAuthInfo { userId = "alice" }, "lobby");
        Call("LeaveChannel", engine);
        // Cleared before the asserts, so a failing assert does not leave the static handler set
        // for later tests.
        IAliRtcEngine.OnJoinChannelNotify = null;
        Assert.Equal(0, joined);
        Assert.Equal(new[] { "GetEngine(app)", "JoinChannel(user alice, channel lobby)", "LeaveChannel()" }, Lines());
    }

    [Fact]
    public void EachHandlerIsReadReplacedClearedAndRefusesAWrongType()
    {
        var fields = typeof(IAliRtcEngine).GetFields().Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)).ToList();
        // Nine, one for each handler delegate declared on IAliRtcEngine.
        Assert.Equal(9, fields.Count);
        foreach (var field in fields)
        {
            var parameters = field.FieldType.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType)).ToArray();
            // Builds a do-nothing delegate of exactly the field's type, whatever its parameters
            // are.
            var handler = Expression.Lambda(field.FieldType, Expression.Empty(), parameters).Compile();
            domain.SetStaticField(field, handler);
            Assert.Same(handler, domain.GetStaticField(field));
            // Reading the field back by reflection shows the setter wrote the real field.
            Assert.Same(handler, field.GetValue(null));
            Assert.Throws<InvalidCastException>(() => domain.SetStaticField(field, new Action(() => { })));
            domain.SetStaticField(field, null);
            Assert.Null(domain.GetStaticField(field));
        }
    }

    string[] Lines()
    {
        // RemoveEmptyEntries drops the empty piece after the last newline.
        return console.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }
}
