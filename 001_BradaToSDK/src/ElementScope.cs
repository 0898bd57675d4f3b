/*
 * Wraps a native element-scope handle and sends each query (start index, end index, whether it is
 * entire, whether it is empty) to the Djinee native layer with the stored handle. Wrappers are
 * built through the nested factory, whose CreateManaged asserts the pointer is non-zero. The
 * finalizer releases the handle and then zeroes it.
 */
using System;

namespace BradaTo.SDK
{
public class ElementScope
{
    public int GetStartIndex()
    {
        // GC.KeepAlive after the native call keeps this wrapper reachable until the call has
        // returned, so the finalizer cannot release the handle while native code is still using
        // it; every getter here follows this pattern.
        var result = Djinee.ElementScope_GetStartIndex(this.instance);
        GC.KeepAlive(this);
        return result;
    }
    public int GetEndIndex()
    {
        var result = Djinee.ElementScope_GetEndIndex(this.instance);
        GC.KeepAlive(this);
        return result;
    }
    public bool IsEntirely()
    {
        var result = Djinee.ElementScope_IsEntirely(this.instance);
        GC.KeepAlive(this);
        return result;
    }
    public bool IsEmpty()
    {
        var result = Djinee.ElementScope_IsEmpty(this.instance);
        GC.KeepAlive(this);
        return result;
    }


	static volatile ElementScope.ElementScopeFactory factoryInstance = null;
	static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public static ElementScope.ElementScopeFactory Factory
	{
		get 
		{
			if (factoryInstance == null)
			{
				locker.EnterWriteLock();
				if (factoryInstance == null)
				{
					factoryInstance = new ElementScopeFactory();
				}
				locker.ExitWriteLock();
			}

			return factoryInstance;
		}
	}

	public class ElementScopeFactory : DjineeFactory<ElementScope>
	{
		internal override ElementScope CreateManaged(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			return new ElementScope(native);
		}
	}

	internal IntPtr instance = IntPtr.Zero;

	internal ElementScope(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		this.instance = native;
	}

	~ElementScope()
	{
		// The zero check skips the release for a handle that was never set.
		if (IntPtr.Zero != this.instance)
		{
			Djinee.ElementScope_Release(this.instance);
	        this.instance = IntPtr.Zero;
	    }
	}
}
} // namespace BradaTo.SDK
