/*
 * Exposes native logging through static Log calls and wraps three native handler kinds:
 * LogHandler, MessageLogHandler and EventLogHandler. Log sends messages, installs or removes a
 * redirection handler, and hands out event handlers. Handler handles coming back from native go
 * through each type's lazily created factory, and when that factory reports the handle as found,
 * the handle just returned is released at once. MessageLogHandler reads stored messages back by
 * index, and EventLogHandler connects LogMessageCallback delegates to native through
 * LogMessageMap. Each wrapper releases its handle in its finalizer, and GC.KeepAlive after each
 * native call keeps that from happening mid-call.
 */
using System;

namespace BradaTo.SDK
{
#pragma warning disable CA1707 // Do not use _ in identifier-name
    public class Log
    {
        static public bool IsValid()
        {
            bool aimBool = Djinee.Log_IsValid();
            return aimBool;
        }

        static public EventLogHandler GetKFEventLogHandler()
        {
            System.IntPtr ret = Djinee.Log_GetKFEventLogHandler();
            // For a zero handle, null is returned without touching the factory.
            if(System.IntPtr.Zero == ret)
            {
                return null;
            }
            else
            {
                bool found = false;
                // The handle is released here only when the factory sets found; when found stays
                // false, this method leaves it unreleased. CreateManaged further down builds a new
                // wrapper whose finalizer releases the handle it holds.
                EventLogHandler aim = EventLogHandler.Factory.Get(out found, ret);
                if(found)
                    Djinee.EventLogHandler_Release(ret);
                return aim;
            }
        }

        static public EventLogHandler GetCLREventLogHandler()
        {
            // Same flow as GetKFEventLogHandler, but reading the other native getter.
            System.IntPtr ret = Djinee.Log_GetCLREventLogHandler();
            if(System.IntPtr.Zero == ret)
            {
                return null;
            }
            else
            {
                bool found = false;
                EventLogHandler aim = EventLogHandler.Factory.Get(out found, ret);
                if(found)
                    Djinee.EventLogHandler_Release(ret);
                return aim;
            }
        }

        static public void Message(LogLevel level, UString msg)
        {
            // Native code receives the enum's underlying integer, so LogLevel values must keep the
            // numbers native expects; a level whose value is 2 arrives as 2.
            int level_ = (int) level;
            System.IntPtr msg_instance = msg.instance;
            Djinee.Log_Message_LogLevel_UString(level_, msg_instance);
			System.GC.KeepAlive(msg);

        }

        static public void Critical(UString msg)
        {
            // Takes no level argument; the native Critical call receives only the message handle.
            System.IntPtr msg_instance = msg.instance;
            Djinee.Log_Critical_UString(msg_instance);
			System.GC.KeepAlive(msg);

        }

        static public void SetRedirection(LogHandler redirection)
        {
            // A null redirection is sent as a zero handle. Log keeps no managed reference to the
            // handler, and the KeepAlive spans only the native call.
            System.IntPtr redirection_instance = null != redirection ? redirection.instance : System.IntPtr.Zero;
            Djinee.Log_SetRedirection_LogHandler(redirection_instance);
			if(null != redirection)
				System.GC.KeepAlive(redirection);

        }

        static public void UnsetRedirection()
        {
            Djinee.Log_UnsetRedirection();
        }
    }

    public class LogHandler
    {
        public bool IsType_LogHandler()
        {
            bool aimBool = Djinee.LogHandler_IsType_LogHandler(this.instance);
			System.GC.KeepAlive(this);
            return aimBool;
        }
        public LogHandler AsType_LogHandler()
        {
            // Returns null for a zero handle; otherwise the handle goes through LogHandler.Factory
            // with the same found-and-release step as Log's getters.
            System.IntPtr ret = Djinee.LogHandler_AsType_LogHandler(this.instance);
            if(System.IntPtr.Zero == ret)
            {
				// Both branches keep this alive, so the native call finishes before this wrapper's
				// finalizer can release the handle it started from.
				System.GC.KeepAlive(this);
                return null;
            }
            else
            {
                bool found = false;
                LogHandler aim = LogHandler.Factory.Get(out found, ret);
                if(found)
                    Djinee.LogHandler_Release(ret);
				System.GC.KeepAlive(this);
                return aim;
            }
        }
        public bool IsType_MessageLogHandler()
        {
            bool aimBool = Djinee.LogHandler_IsType_MessageLogHandler(this.instance);
			System.GC.KeepAlive(this);
            return aimBool;
        }
        public MessageLogHandler AsType_MessageLogHandler()
        {
            System.IntPtr ret = Djinee.LogHandler_AsType_MessageLogHandler(this.instance);
            if(System.IntPtr.Zero == ret)
            {
				System.GC.KeepAlive(this);
                return null;
            }
            else
            {
                bool found = false;
                MessageLogHandler aim = MessageLogHandler.Factory.Get(out found, ret);
                if(found)
                    Djinee.MessageLogHandler_Release(ret);
				System.GC.KeepAlive(this);
                return aim;
            }
        }

        /// <summary>
        /// Native handle; set once by the constructor and cleared only by the finalizer.
        /// </summary>
        internal System.IntPtr instance = System.IntPtr.Zero;
        internal LogHandler(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            this.instance = native;
        }
        ~LogHandler()
        {
            if(System.IntPtr.Zero != this.instance)
            {
                Djinee.LogHandler_Release(this.instance);
                this.instance = System.IntPtr.Zero;
            }
        }

		/// <summary>
		/// CreateManaged turns a non-zero handle into a new LogHandler; the Get method that sets
		/// found is inherited from DjineeFactory.
		/// </summary>
		public class LogHandlerFactory : DjineeFactory<LogHandler>
		{
			internal override LogHandler CreateManaged(System.IntPtr native)
			{
				ILog.Assert(System.IntPtr.Zero != native);
                return new LogHandler(native);
			}

		}
        /// <summary>
        /// One shared factory per class, created on the first access to Factory.
        /// </summary>
        static private LogHandlerFactory factoryInstance = null;
        /// <summary>
        /// Used only to guard the first creation; after that, Factory reads the field without
        /// taking the lock.
        /// </summary>
        static private System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        static public LogHandlerFactory Factory
        {
            get{
                // The fast path reads the field once without the lock. The write lock and the
                // second null check give every concurrent first caller the same single factory
                // instance.
                LogHandlerFactory readInstance = factoryInstance;
                if(null == readInstance)
                {
                    locker.EnterWriteLock();
                    if(null == factoryInstance)
                    {
                        factoryInstance = new LogHandlerFactory();
                    }
                    readInstance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return readInstance;
            }
        }

    }

    public class MessageLogHandler
    {
        public int GetNumMessages()
        {
            int aimInt32 = Djinee.MessageLogHandler_GetNumMessages(this.instance);
			System.GC.KeepAlive(this);
            return aimInt32;
        }
        public void GetMessageAt(ref LogLevel aimLogLevel, out UString aimMessage, int index)
        {
            // The caller's incoming level is passed to native by reference and then replaced by
            // whatever native leaves there.
            int aimLogLevel_ = (int) aimLogLevel;
            // A fresh UString is created on every call and its handle is passed by reference, so
            // any object the caller held in aimMessage is replaced by this new one.
            aimMessage = UString.Factory.Get();
            System.IntPtr aimMessage_instance = aimMessage.instance;
            // index is passed unchanged; GetNumMessages reports how many messages there are.
            Djinee.MessageLogHandler_GetMessageAt_LogLevel_UString_IndexT(this.instance, ref aimLogLevel_, ref aimMessage_instance, index);
			System.GC.KeepAlive(this);
            aimLogLevel = (LogLevel) aimLogLevel_;
			System.GC.KeepAlive(aimMessage);

        }
        public UString Summarize()
        {
            System.IntPtr ret = Djinee.MessageLogHandler_Summarize(this.instance);
            // A zero handle gives null; otherwise the new UString wraps the returned handle.
            UString aimUString = System.IntPtr.Zero != ret ? new UString(ret) : null;
			System.GC.KeepAlive(this);
            return aimUString;
        }
        public void Clear()
        {
            Djinee.MessageLogHandler_Clear(this.instance);
			System.GC.KeepAlive(this);
        }
        public bool IsType_LogHandler()
        {
            bool aimBool = Djinee.MessageLogHandler_IsType_LogHandler(this.instance);
			System.GC.KeepAlive(this);
            return aimBool;
        }
        public LogHandler AsType_LogHandler()
        {
            System.IntPtr ret = Djinee.MessageLogHandler_AsType_LogHandler(this.instance);
            if(System.IntPtr.Zero == ret)
            {
				System.GC.KeepAlive(this);
                return null;
            }
            else
            {
                bool found = false;
                LogHandler aim = LogHandler.Factory.Get(out found, ret);
                if(found)
                    Djinee.LogHandler_Release(ret);
				System.GC.KeepAlive(this);
                return aim;
            }
        }

        internal System.IntPtr instance = System.IntPtr.Zero;
        internal MessageLogHandler(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            this.instance = native;
        }
        ~MessageLogHandler()
        {
            if(System.IntPtr.Zero != this.instance)
            {
                Djinee.MessageLogHandler_Release(this.instance);
                this.instance = System.IntPtr.Zero;
            }
        }
		public class MessageLogHandlerFactory : DjineeFactory<MessageLogHandler>
		{
        public MessageLogHandler GetUserMessages(bool threadLocal)
        {
            // threadLocal is forwarded unchanged; the result goes through the same singleton
            // factory, with the same found-and-release step as Log's getters.
            System.IntPtr ret = Djinee.MessageLogHandler_Factory_GetUserMessages_bool(threadLocal);
            if(System.IntPtr.Zero == ret)
            {
                return null;
            }
            else
            {
                bool found = false;
                MessageLogHandler aim = MessageLogHandler.Factory.Get(out found, ret);
                if(found)
                    Djinee.MessageLogHandler_Release(ret);
                return aim;
            }
        }
			internal override MessageLogHandler CreateManaged(System.IntPtr native)
			{
				ILog.Assert(System.IntPtr.Zero != native);
                return new MessageLogHandler(native);
			}

		}
        static private MessageLogHandlerFactory factoryInstance = null;
        static private System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        static public MessageLogHandlerFactory Factory
        {
            get{
                MessageLogHandlerFactory readInstance = factoryInstance;
                if(null == readInstance)
                {
                    locker.EnterWriteLock();
                    if(null == factoryInstance)
                    {
                        factoryInstance = new MessageLogHandlerFactory();
                    }
                    readInstance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return readInstance;
            }
        }

    }

    public class EventLogHandler
    {
        public event LogMessageCallback OnMessage
        {
            add{
                // Converts the delegate into a native handler handle through LogMessageMap.
                System.IntPtr value_ = LogMessageMap.Create(value);
                Djinee.EventLogHandler_OnMessage_Append_DjineeLogMessageHandler(this.instance, value_);
                // Released right after the append, so this accessor keeps no handle of its own.
                Djinee.LogMessageHandler_Release(value_);
            }
            remove{
                // Looks up the handle for this delegate; a zero result makes remove a no-op, so
                // removing a delegate that was never added has no effect here.
                System.IntPtr value_ = LogMessageMap.TryGetHandler(value);
                if(System.IntPtr.Zero != value_)
                {
                    Djinee.EventLogHandler_OnMessage_Remove_DjineeLogMessageHandler(this.instance, value_);
                }
            }
        }
        public void AfterAttach()
        {
            Djinee.EventLogHandler_AfterAttach(this.instance);
			System.GC.KeepAlive(this);
        }

        internal System.IntPtr instance = System.IntPtr.Zero;
        internal EventLogHandler(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            this.instance = native;
        }
        ~EventLogHandler()
        {
            if(System.IntPtr.Zero != this.instance)
            {
                // Uses EventLogHandler_Release, the same function Log's getters call when the
                // factory reports a handle as found.
                Djinee.EventLogHandler_Release(this.instance);
                this.instance = System.IntPtr.Zero;
            }
        }
		public class EventLogHandlerFactory : DjineeFactory<EventLogHandler>
		{
			internal override EventLogHandler CreateManaged(System.IntPtr native)
			{
				ILog.Assert(System.IntPtr.Zero != native);
                return new EventLogHandler(native);
			}

		}
        static private EventLogHandlerFactory factoryInstance = null;
        static private System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        /// <summary>
        /// Same lazy, lock-guarded creation as the other factories in this file.
        /// </summary>
        static public EventLogHandlerFactory Factory
        {
            get{
                EventLogHandlerFactory readInstance = factoryInstance;
                if(null == readInstance)
                {
                    locker.EnterWriteLock();
                    if(null == factoryInstance)
                    {
                        factoryInstance = new EventLogHandlerFactory();
                    }
                    readInstance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return readInstance;
            }
        }

    }
#pragma warning restore CA1707 // Do not use _ in identifier-name
}
