/*
 * Gives static access to native traffic animation handling, with each call keyed by a file
 * Location. The calls check, load, fetch and unload an animation, test whether one can be saved,
 * save it, and shut the manager down. Every method forwards straight to a native function.
 * Returned animation handles become TrafficAnimation wrappers, and arguments are kept alive until
 * their call returns. The class also carries handle ownership through a finalizer and a factory
 * that is created lazily.
 */
using System;

#pragma warning disable CS0105 // The using directive for '*' appeared previously in this namespace
using BradaTo.SDK;
using System.Threading;
using System.IO;
using Newtonsoft.Json;
using Path = System.IO.Path;
using System.Xml.Serialization;

namespace BradaTo.SDK {
public class TrafficAnimationManagerProxy {

////////////////////////////////////////////////////////////////////////////////
/// POINTER MANAGEMENT: public, internal, static, construction, factory
////////////////////////////////////////////////////////////////////////////////

    internal IntPtr instance = IntPtr.Zero;

    /// <summary>
    /// Takes over a non-zero handle; the finalizer releases it with
    /// TrafficAnimationManagerProxy_Release and then zeroes the field.
    /// </summary>
    internal TrafficAnimationManagerProxy(IntPtr native) {
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
    }

    ~TrafficAnimationManagerProxy() {
        if (IntPtr.Zero != instance) {
            Djinee.TrafficAnimationManagerProxy_Release(instance);
            instance = IntPtr.Zero;
        }
    }

    private static TrafficAnimationManagerProxyFactory factoryInstance = null;
    private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

    public class TrafficAnimationManagerProxyFactory : DjineeFactory<TrafficAnimationManagerProxy> {
        /// <summary>
        /// Wraps a non-zero handle in a new proxy object that owns it.
        /// </summary>
        internal override TrafficAnimationManagerProxy CreateManaged(IntPtr native) {
            ILog.Assert(IntPtr.Zero != native);
            return new TrafficAnimationManagerProxy(native);
        }
    }

    /// <summary>
    /// Takes no arguments and touches no wrapper, so no KeepAlive is needed.
    /// </summary>
    public static void Shutdown() {
        Djinee.TrafficAnimationManagerProxy_Shutdown();
    }

    /// <summary>
    /// file must be non-null, because its handle is read directly; the same holds for every
    /// Location argument in this class.
    /// </summary>
    public static bool IsAnimationLoaded(Location file) {
        IntPtr native_file = file.instance;
        bool result = Djinee.TrafficAnimationManagerProxy_IsAnimationLoaded_Location(native_file);
        GC.KeepAlive(file);
        return result;
    }

    /// <summary>
    /// Only a success flag comes back; this call returns no animation wrapper.
    /// </summary>
    public static bool TryLoadAnimation(Location file) {
        IntPtr native_file = file.instance;
        bool result = Djinee.TrafficAnimationManagerProxy_TryLoadAnimation_Location(native_file);
        GC.KeepAlive(file);
        return result;
    }

    /// <summary>
    /// A zero handle gives null, so callers get null rather than an exception when native code
    /// returns no animation for the file.
    /// </summary>
    public static TrafficAnimation GetLoadedAnimation(Location file) {
        IntPtr native_file = file.instance;
        IntPtr native_result = Djinee.TrafficAnimationManagerProxy_GetLoadedAnimation_Location(native_file);
        TrafficAnimation result;
        if (IntPtr.Zero == native_result) {
            result = null;
        } else {
            bool found = false;
            // The factory may return an existing wrapper for this handle. When it does
            // so, the reference returned by this call is released right away.
            result = TrafficAnimation.Factory.Get(out found, native_result);
            if (found) {
                Djinee.TrafficAnimation_Release(native_result);
            }
        }
        GC.KeepAlive(file);
        return result;
    }

    public static void UnloadAnimation(Location file) {
        IntPtr native_file = file.instance;
        Djinee.TrafficAnimationManagerProxy_UnloadAnimation_Location(native_file);
        GC.KeepAlive(file);
    }

    /// <summary>
    /// A null animation is passed as a zero handle, both here and in TrySaveAnimation.
    /// </summary>
    public static bool CouldSaveAnimation(TrafficAnimation trafficAnimation) {
        IntPtr native_trafficAnimation = trafficAnimation?.instance ?? IntPtr.Zero;
        bool result = Djinee.TrafficAnimationManagerProxy_CouldSaveAnimation_TrafficAnimation(native_trafficAnimation);
        if (null != trafficAnimation) GC.KeepAlive(trafficAnimation);
        return result;
    }

    public static bool TrySaveAnimation(TrafficAnimation trafficAnimation, Location file) {
        IntPtr native_trafficAnimation = trafficAnimation?.instance ?? IntPtr.Zero;
        IntPtr native_file = file.instance;
        // Returns the native result unchanged; both the animation and the file are kept alive
        // until the call returns.
        bool result = Djinee.TrafficAnimationManagerProxy_TrySaveAnimation_TrafficAnimation_Location(native_trafficAnimation, native_file);
        if (null != trafficAnimation) GC.KeepAlive(trafficAnimation);
        GC.KeepAlive(file);
        return result;
    }

    /// <summary>
    /// The lock is taken only while the static field is still null, and the inner check stops two
    /// racing first callers from creating two factories.
    /// </summary>
    public static TrafficAnimationManagerProxyFactory Factory {
        get {
            TrafficAnimationManagerProxyFactory instance = TrafficAnimationManagerProxy.factoryInstance;
            if (null == instance) {
                locker.EnterWriteLock();
                if (null == TrafficAnimationManagerProxy.factoryInstance) {
                    TrafficAnimationManagerProxy.factoryInstance = new TrafficAnimationManagerProxyFactory();
                }
                instance = TrafficAnimationManagerProxy.factoryInstance;
                locker.ExitWriteLock();
            }
            return instance;
        }
    }
} // public class TrafficAnimationManagerProxy
} // namespace BradaTo.SDK
#pragma warning restore CS0105
