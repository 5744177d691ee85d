// Stand-in for the ILRuntime interpreter, not the interpreter: it loads and runs no IL. It keeps the
// registered redirections, field getters and setters, and plays the interpreter's part of a script's
// call: arguments onto a real StackObject stack, the redirection called, its result read back.
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.CLR.TypeSystem
{
    // Script and CLR types are told apart through this in ILRuntime; nothing here needs more.
    public interface IType
    {
    }
}

namespace ILRuntime.CLR.Method
{
    public class CLRMethod
    {
    }
}

namespace ILRuntime.CLR.Utils
{
    public static class Extensions
    {
        // Bools travel as Integer slots; every other value is passed on as it is.
        public static object CheckCLRTypes(this Type pt, object obj)
        {
            if (pt == typeof(bool) && obj is int value)
                return value == 1;
            return obj;
        }
    }
}

namespace ILRuntime.Runtime.Stack
{
    public enum ObjectTypes
    {
        Null,
        Integer,
        Object,
    }

    public struct StackObject
    {
        public ObjectTypes ObjectType;
        // An Integer's value, or an Object's index in the managed stack.
        public int Value;

        public static unsafe object ToObject(StackObject* esp, ILRuntime.Runtime.Enviorment.AppDomain appdomain, IList<object> mStack)
        {
            switch (esp->ObjectType)
            {
                case ObjectTypes.Integer:
                    return esp->Value;
                case ObjectTypes.Object:
                    return mStack[esp->Value];
                default:
                    return null;
            }
        }
    }
}

namespace ILRuntime.Runtime.Intepreter
{
    public unsafe class ILIntepreter
    {
        internal readonly List<object> ManagedStack = new List<object>();

        public ILIntepreter(ILRuntime.Runtime.Enviorment.AppDomain domain)
        {
            AppDomain = domain;
        }

        public ILRuntime.Runtime.Enviorment.AppDomain AppDomain { get; }

        public static StackObject* Minus(StackObject* a, int b)
        {
            return a - b;
        }

        public static StackObject* PushObject(StackObject* esp, IList<object> mStack, object obj)
        {
            if (obj == null)
            {
                esp->ObjectType = ObjectTypes.Null;
            }
            else if (obj is bool || obj is int)
            {
                esp->ObjectType = ObjectTypes.Integer;
                esp->Value = obj is bool flag ? (flag ? 1 : 0) : (int)obj;
            }
            else
            {
                esp->ObjectType = ObjectTypes.Object;
                esp->Value = mStack.Count;
                mStack.Add(obj);
            }
            return esp + 1;
        }

        // Releases the managed stack entry of an object slot popped off the top.
        public void Free(StackObject* esp)
        {
            if (esp->ObjectType == ObjectTypes.Object && esp->Value == ManagedStack.Count - 1)
                ManagedStack.RemoveAt(esp->Value);
        }
    }
}

namespace ILRuntime.Runtime.Enviorment
{
    public unsafe delegate StackObject* CLRRedirectionDelegate(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj);
    public delegate object CLRFieldGetterDelegate(ref object target);
    public delegate void CLRFieldSetterDelegate(ref object target, object value);

    public unsafe class AppDomain
    {
        readonly Dictionary<MethodBase, CLRRedirectionDelegate> redirections = new Dictionary<MethodBase, CLRRedirectionDelegate>();
        readonly Dictionary<FieldInfo, CLRFieldGetterDelegate> fieldGetters = new Dictionary<FieldInfo, CLRFieldGetterDelegate>();
        readonly Dictionary<FieldInfo, CLRFieldSetterDelegate> fieldSetters = new Dictionary<FieldInfo, CLRFieldSetterDelegate>();

        public void RegisterCLRMethodRedirection(MethodBase mi, CLRRedirectionDelegate func)
        {
            redirections[mi] = func;
        }

        public void RegisterCLRFieldGetter(FieldInfo f, CLRFieldGetterDelegate getter)
        {
            fieldGetters[f] = getter;
        }

        public void RegisterCLRFieldSetter(FieldInfo f, CLRFieldSetterDelegate setter)
        {
            fieldSetters[f] = setter;
        }

        // A script's call of a CLR method: only through its registered redirection, never by reflection.
        public object Invoke(MethodInfo method, object instance, params object[] args)
        {
            if (!redirections.TryGetValue(method, out var redirection))
                throw new NotSupportedException(method + " has no registered redirection");
            var intp = new ILIntepreter(this);
            var stack = new StackObject[args.Length + 2];
            fixed (StackObject* bottom = stack)
            {
                StackObject* esp = bottom;
                if (!method.IsStatic)
                    esp = ILIntepreter.PushObject(esp, intp.ManagedStack, instance);
                foreach (var arg in args)
                    esp = ILIntepreter.PushObject(esp, intp.ManagedStack, arg);
                esp = redirection(intp, esp, intp.ManagedStack, new CLRMethod(), false);
                int results = method.ReturnType == typeof(void) ? 0 : 1;
                if (esp - bottom != results)
                    throw new InvalidOperationException(method + " left " + (esp - bottom) + " slots on the stack, not " + results);
                return results == 0 ? null : method.ReturnType.CheckCLRTypes(StackObject.ToObject(esp - 1, this, intp.ManagedStack));
            }
        }

        // A script's read or write of a static field, through its registered getter or setter.
        public object GetStaticField(FieldInfo field)
        {
            object target = null;
            return fieldGetters[field](ref target);
        }

        public void SetStaticField(FieldInfo field, object value)
        {
            object target = null;
            fieldSetters[field](ref target, value);
        }
    }
}
