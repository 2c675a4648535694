// Stand-in for Mono.Android's Android.Runtime and Java.Interop: the JNI glue that the binding compiles against; with no Java VM here every call into Java throws NotSupportedException.
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable, IJavaPeerable
    {
        IntPtr Handle { get; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public struct JValue
    {
        IntPtr value;

        public JValue(IntPtr value)
        {
            this.value = value;
        }

        public JValue(int value)
        {
            this.value = (IntPtr)value;
        }
    }

    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg)
        {
            // This throws at once, whereas Mono.Android returns a wrapper delegate that passes
            // exceptions thrown in a callback on to the runtime.
            throw Jni.NoVm();
        }
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    public static class JNIEnv
    {
        public static string GetString(IntPtr value, JniHandleOwnership transfer) => throw Jni.NoVm();
        public static IntPtr NewString(string text) => throw Jni.NoVm();
        public static IntPtr ToLocalJniHandle(IJavaObject value) => throw Jni.NoVm();
        public static void DeleteLocalRef(IntPtr jobject) => throw Jni.NoVm();
        public static void DeleteGlobalRef(IntPtr jobject) => throw Jni.NoVm();
        public static IntPtr NewGlobalRef(IntPtr jobject) => throw Jni.NoVm();
        public static IntPtr GetObjectClass(IntPtr jobject) => throw Jni.NoVm();
        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => throw Jni.NoVm();
        public static string GetClassNameFromInstance(IntPtr jobject) => throw Jni.NoVm();
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => throw Jni.NoVm();
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => throw Jni.NoVm();
        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => throw Jni.NoVm();
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => throw Jni.NoVm();
        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => throw Jni.NoVm();
        public static IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature) => throw Jni.NoVm();
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature) => throw Jni.NoVm();
    }

    public class JavaList<T>
    {
        public static IntPtr ToLocalJniHandle(IList<T> items) => throw Jni.NoVm();
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => throw Jni.NoVm();
    }

    static class Jni
    {
        internal static NotSupportedException NoVm()
        {
            return new NotSupportedException("There is no Java VM on this phone stand-in.");
        }
    }
}

namespace Java.Interop
{
    using Android.Runtime;

    /// <summary>
    /// This interface declares none of Java.Interop's members, such as PeerReference.
    /// </summary>
    public interface IJavaPeerable
    {
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters)
        {
            TypeParameters = typeParameters;
        }

        public string[] TypeParameters { get; }
    }

    public struct JniObjectReference
    {
        /// <summary>
        /// No constructor or setter sets Handle here, so it is always IntPtr.Zero.
        /// </summary>
        public IntPtr Handle { get; }
    }

    public struct JniArgumentValue
    {
        long value;

        public JniArgumentValue(IntPtr value)
        {
            this.value = (long)value;
        }

        public JniArgumentValue(int value)
        {
            this.value = value;
        }

        public JniArgumentValue(IJavaPeerable value)
        {
            // A null peer gives a zero argument and any other peer throws, whereas Java.Interop
            // passes the peer's Java reference.
            this.value = value == null ? 0 : throw Jni.NoVm();
        }
    }

    public sealed class JniType
    {
        public JniObjectReference PeerReference => throw Jni.NoVm();
    }

    public class JniPeerMembers
    {
        readonly Type managedPeerType;

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            // The Java type name is dropped here, whereas Java.Interop keeps it as
            // JniPeerTypeName.
            this.managedPeerType = managedPeerType;
        }

        public JniType JniPeerType => throw Jni.NoVm();
        public Type ManagedPeerType => managedPeerType;
        public JniInstanceMethods InstanceMethods { get; } = new JniInstanceMethods();
        public JniStaticMethods StaticMethods { get; } = new JniStaticMethods();
        public JniStaticFields StaticFields { get; } = new JniStaticFields();

        public sealed unsafe class JniInstanceMethods
        {
            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) => throw Jni.NoVm();
            public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) => throw Jni.NoVm();
            public bool InvokeNonvirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw Jni.NoVm();
            public JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw Jni.NoVm();
            public void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw Jni.NoVm();
            public int InvokeNonvirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw Jni.NoVm();
            public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw Jni.NoVm();
            public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw Jni.NoVm();
            public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw Jni.NoVm();
        }

        public sealed unsafe class JniStaticMethods
        {
            public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => throw Jni.NoVm();
        }

        public sealed class JniStaticFields
        {
            public JniObjectReference GetObjectValue(string encodedMember) => throw Jni.NoVm();
        }
    }
}
