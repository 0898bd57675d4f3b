#pragma warning disable 1591
using System;
using System.Runtime.InteropServices;

namespace BradaTo.SDK
{
    internal static partial class Djinee
    {
        /// <summary>
        /// The Boolean return uses default delegate marshaling: a four-byte Win32 BOOL, where zero
        /// means false and any nonzero value means true. It is not a one-byte C++ bool.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate Boolean Bagel_CallbackFunc(IntPtr _handler, IntPtr _request);
        /// <summary>
        /// Every destroy delegate below has this shape, one IntPtr in and void out. The pairs
        /// differ only in their function delegate.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void Bagel_CallbackDestroy(IntPtr _handler);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate Boolean ADVParser_HandleObjectCallback_CallbackFunc(IntPtr _handler, IntPtr _advObject);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void ADVParser_HandleObjectCallback_CallbackDestroy(IntPtr _handler);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate Boolean AlignmentChanged_CallbackFunc(IntPtr _handler, IntPtr _change);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void AlignmentChanged_CallbackDestroy(IntPtr _handler);

        /// <summary>
        /// Changed_CallbackFunc is the only function delegate here whose sole parameter is the
        /// handler, so this event carries no argument pointer.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate Boolean Changed_CallbackFunc(IntPtr _handler);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void Changed_CallbackDestroy(IntPtr _handler);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate Boolean ElevationSection_LoadRequested_CallbackFunc(IntPtr _handler, IntPtr _self);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void ElevationSection_LoadRequested_CallbackDestroy(IntPtr _handler);

        /// <summary>
        /// Station and height arrive as pointers, not as values, so the callee reaches them only by
        /// dereferencing those addresses.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate Boolean GradienteTransform_CallbackFunc(IntPtr _handler, IntPtr station, IntPtr height, IntPtr _achse);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void GradienteTransform_CallbackDestroy(IntPtr _handler);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate Boolean ImportPoints_HandlePointsCallback_CallbackFunc(IntPtr _handler, IntPtr _points);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void ImportPoints_HandlePointsCallback_CallbackDestroy(IntPtr _handler);

        /// <summary>
        /// The runtime does no conversion of IntPtr arguments, so a null _sender or _reason reaches
        /// the callee unchanged as IntPtr.Zero.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate Boolean KNPTask_Failed_CallbackFunc(IntPtr _handler, IntPtr _sender, IntPtr _reason);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void KNPTask_Failed_CallbackDestroy(IntPtr _handler);

        /// <summary>
        /// KNPTask progress uses UInt32 bounds, unlike the Int32 in Progress_CallbackFunc. A native
        /// count of 3,000,000,000 fits here but would read as -1,294,967,296 through an Int32
        /// parameter.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate Boolean KNPTask_Progress_CallbackFunc(IntPtr _handler, IntPtr _sender, UInt32 min, UInt32 max, UInt32 current);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void KNPTask_Progress_CallbackDestroy(IntPtr _handler);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate Boolean KNPTask_Received_CallbackFunc(IntPtr _handler, IntPtr _task);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void KNPTask_Received_CallbackDestroy(IntPtr _handler);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate Boolean KNPTask_Result_CallbackFunc(IntPtr _handler, IntPtr _sender, IntPtr _result);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void KNPTask_Result_CallbackDestroy(IntPtr _handler);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate Boolean KNPTask_Started_CallbackFunc(IntPtr _handler, IntPtr _sender);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void KNPTask_Started_CallbackDestroy(IntPtr _handler);

        /// <summary>
        /// _logLevel arrives as a raw Int32. Casting it to an enum such as LogLevel succeeds even
        /// for a value outside 0 to 7, which leaves an unnamed member.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate Boolean LogMessage_CallbackFunc(IntPtr _handler, Int32 _logLevel, IntPtr _message);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void LogMessage_CallbackDestroy(IntPtr _handler);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate Boolean ObjectsChanged_CallbackFunc(IntPtr _handler, IntPtr _args);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void ObjectsChanged_CallbackDestroy(IntPtr _handler);

        /// <summary>
        /// The callee must convert _optionalMessage itself. When native code passes IntPtr.Zero,
        /// Marshal.PtrToStringAnsi returns null rather than an empty string.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate Boolean Progress_CallbackFunc(IntPtr _handler, Int32 progressID, Int32 min, Int32 max, Int32 current, IntPtr _optionalMessage);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void Progress_CallbackDestroy(IntPtr _handler);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate Boolean PropertiesChanged_CallbackFunc(IntPtr _handler, IntPtr _args);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void PropertiesChanged_CallbackDestroy(IntPtr _handler);

        /// <summary>
        /// The property name comes as a pointer rather than a marshaled string, so the runtime
        /// converts nothing and the callee decodes the text itself.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate Boolean PropertyChanged_CallbackFunc(IntPtr _handler, IntPtr _propertyName);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void PropertyChanged_CallbackDestroy(IntPtr _handler);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate Boolean RequestData_CallbackFunc(IntPtr _handler, IntPtr _data);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void RequestData_CallbackDestroy(IntPtr _handler);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate Boolean RequestObjects_CallbackFunc(IntPtr _handler, IntPtr _request);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void RequestObjects_CallbackDestroy(IntPtr _handler);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate Boolean RequestResource_CallbackFunc(IntPtr _handler, IntPtr _requestData);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void RequestResource_CallbackDestroy(IntPtr _handler);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate Boolean SqlConnection_OnCommand_CallbackFunc(IntPtr _handler, IntPtr _task);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void SqlConnection_OnCommand_CallbackDestroy(IntPtr _handler);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate Boolean SqlServer_OnConnection_CallbackFunc(IntPtr _handler, IntPtr _connection);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void SqlServer_OnConnection_CallbackDestroy(IntPtr _handler);

        /// <summary>
        /// Only a count and one xyz pointer are passed, so every access through xyz must be bounded
        /// by numPoints. With numPoints at zero, nothing may be read.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate Boolean Transform_CallbackFunc(IntPtr _handler, Int32 numPoints, IntPtr xyz);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void Transform_CallbackDestroy(IntPtr _handler);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate Boolean TreeChanged_CallbackFunc(IntPtr _handler, IntPtr _args);
        /// <summary>
        /// A marshaled instance of any of these delegates must stay referenced from managed code
        /// while native code holds its function pointer. Otherwise the garbage collector may
        /// reclaim it, and a later native call fails.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void TreeChanged_CallbackDestroy(IntPtr _handler);
    }
}
#pragma warning restore 1591
