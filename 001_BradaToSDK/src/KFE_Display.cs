using System;
using System.Threading;

namespace BradaTo.SDK
{
  //! Represents the GPU and is able to render various objects onto the given display.
  //!
  //! The display renders and subscribes to all kinds of notifications it needs to read resize events,
  //! set rendering flags and more.
  //!
  //! A display will create and hold resources that cannot be recreated individually.
  public class KFE_Display
  {
    //! [KFE]
    //! \brief Allows to subscribe to a display-specific callback.
    public event ChangedCallback OnChanged
    {
      add
      {
        // Wraps the delegate in a native handler and registers it.
        IntPtr val = ChangedMap.Create(value);
        Djinee.KFE_Display_OnChanged_Append_DjineeChangedHandler(this.instance, val);
        // The local reference is released only after the append, so the handler is not freed
        // before the display has registered it.
        Djinee.ChangedHandler_Release(val);
      }
      remove
      {
        // A delegate that was never added gives a zero pointer, and removing it then does nothing.
        IntPtr val = ChangedMap.TryGetHandler(value);
        if (IntPtr.Zero != val)
          Djinee.KFE_Display_OnChanged_Remove_DjineeChangedHandler(this.instance, val);
      }
    }

    //! [KFE]
    //! \brief Resizes the display to the given size.
    public void ChangeSize(int newWidth, int newHeight)
    {
      // The new size goes to the native display unchecked.
      Djinee.KFE_Display_ChangeSize_Int32_Int32(this.instance, newWidth, newHeight);
      GC.KeepAlive(this);
    }

    //! Obtains the used layer settings.
    public KFE_LayerSettings GetLayerSettings()
    {
      IntPtr val = Djinee.KFE_Display_GetLayerSettings(this.instance);
      bool callRelease = false;
      KFE_LayerSettings ret = (KFE_LayerSettings)(IntPtr.Zero == val? null : KFE_LayerSettings.Factory.Get(out callRelease, val));
      if (callRelease)
        Djinee.KFE_LayerSettings_Release(val);
      GC.KeepAlive(this);
      return ret;
    }

    //! Tries to obtain direct a 3D draw context which can be used to render custom 3D objects.
    public KFE_D3DrawContext TryGetD3DC()
    {
      // Null when no 3D draw context is available; callers must check for null.
      IntPtr val = Djinee.KFE_Display_TryGetD3DC(this.instance);
      bool callRelease = false;
      KFE_D3DrawContext ret = (KFE_D3DrawContext)(IntPtr.Zero == val? null : KFE_D3DrawContext.Factory.Get(out callRelease, val));
      if (callRelease)
        Djinee.KFE_D3DrawContext_Release(val);
      GC.KeepAlive(this);
      return ret;
    }

    //! Tries to obtain direct a 2D draw context which can be used to render custom 2D objects.
    public KFE_D2DrawContext TryGetD2DC()
    {
      // Null when no 2D draw context is available.
      IntPtr val = Djinee.KFE_Display_TryGetD2DC(this.instance);
      bool callRelease = false;
      KFE_D2DrawContext ret = (KFE_D2DrawContext)(IntPtr.Zero == val? null : KFE_D2DrawContext.Factory.Get(out callRelease, val));
      if (callRelease)
        Djinee.KFE_D2DrawContext_Release(val);
      GC.KeepAlive(this);
      return ret;
    }

    //!
    //! The factory singleton.
    //!
    public static KFE_DisplayFactory Factory
    {
      get
      {
        // The factory singleton is created lazily under the write lock.
        KFE_DisplayFactory value = factoryInstance;
        if (value == null)
        {
          locker.EnterWriteLock();
          // Checked again under the lock so that only one factory exists.
          if (factoryInstance == null)
            factoryInstance = new KFE_DisplayFactory();
          value = factoryInstance;
          locker.ExitWriteLock();
        }
        return value;
      }
    }

    //! The type decoupling pointer
    internal IntPtr instance = IntPtr.Zero;
    internal KFE_Display(IntPtr native)
    {
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
    }
    ~KFE_Display()
    {
      if (IntPtr.Zero == this.instance)
        return;
      // Releasing the wrapper frees the display's native reference and the resources that go with
      // it.
      Djinee.KFE_Display_Release(this.instance);
      this.instance = IntPtr.Zero;
    }
    
    public class KFE_DisplayFactory : DjineeFactory<KFE_Display>
    {
      public KFE_Display Get(uint sampleCount, IntPtr hwnd)
      {
        // hwnd must be a valid window handle; sampleCount is passed to the native side unchecked.
        IntPtr val = Djinee.KFE_Display_Factory_Get_UInt32_HWND(sampleCount, hwnd);
        bool callRelease = false;
        // A zero result gives null, so check it before use.
        KFE_Display ret = (KFE_Display)(IntPtr.Zero == val? null : KFE_Display.Factory.Get(out callRelease, val));
        if (callRelease)
          Djinee.KFE_Display_Release(val);
        return ret;
      }
      internal override KFE_Display CreateManaged(IntPtr native)
      {
				ILog.Assert(IntPtr.Zero != native);
				return new KFE_Display(native);
      }
    }
    private static KFE_DisplayFactory factoryInstance = null;
    private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
  }
}
