using System;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Text.RegularExpressions;//trimMultipleSpaces
using System.Collections.Generic;//string charset
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Threading;

namespace BradaTo
{
    /// <summary>
    /// Logging and checking shortcuts usable from every object.
    /// </summary>
    public static class Debugging
    {
        public static void TODO(this object obj, string message)
        {
            // Logs the text unchanged. Braces in it are not treated as format items here.
            SDK.Log.Message(SDK.LogLevel.TODO, (SDK.UString)message);
        }

        /// <summary>
        /// The overloads that take args run string.Format first, so a literal brace in the message
        /// must be doubled (see ConvertForConsole), or a FormatException is thrown.
        /// </summary>
        public static void TODO(this object obj, string message, params object[] args)
        {
            string filled = string.Format(message, args);
            SDK.Log.Message(SDK.LogLevel.TODO, (SDK.UString)filled);
        }

        public static void Print(this object obj, string message)
        {
            SDK.Log.Message(SDK.LogLevel.Print, (SDK.UString)message);
        }

        public static void Print(this object obj, string message, params object[] args)
        {
            string filled = string.Format(message, args);
            SDK.Log.Message(SDK.LogLevel.Print, (SDK.UString)filled);
        }

        public static void Note(this object obj, string message)
        {
            SDK.Log.Message(SDK.LogLevel.Note, (SDK.UString)message);
        }

        public static void Note(this object obj, string message, params object[] args)
        {
            string filled = string.Format(message, args);
            SDK.Log.Message(SDK.LogLevel.Note, (SDK.UString)filled);
        }

        public static void Wrong(this object obj, string message)
        {
            SDK.Log.Message(SDK.LogLevel.Wrong, (SDK.UString)message);
        }

        public static void Wrong(this object obj, string message, params object[] args)
        {
            string filled = string.Format(message, args);
            SDK.Log.Message(SDK.LogLevel.Wrong, (SDK.UString)filled);
        }

        public static void Failed(this object obj, string message)
        {
            SDK.Log.Message(SDK.LogLevel.Failed, (SDK.UString)message);
        }

        public static void Failed(this object obj, string message, params object[] args)
        {
            string filled = string.Format(message, args);
            SDK.Log.Message(SDK.LogLevel.Failed, (SDK.UString)filled);
        }

        public static void Warn(this object obj, string message)
        {
            SDK.Log.Message(SDK.LogLevel.Warn, (SDK.UString)message);
        }

        public static void Warn(this object obj, string message, params object[] args)
        {
            string filled = string.Format(message, args);
            SDK.Log.Message(SDK.LogLevel.Warn, (SDK.UString)filled);
        }

        public static void Critical(this object obj, string message)
        {
            SDK.Log.Message(SDK.LogLevel.Critical, (SDK.UString)message);
        }

        public static void Critical(this object obj, string message, params object[] args)
        {
            string filled = string.Format(message, args);
            SDK.Log.Message(SDK.LogLevel.Critical, (SDK.UString)filled);
        }

        /// <summary>
        /// Delegates to ILog. A false expression throws from ILog.Critical instead of just logging.
        /// </summary>
        public static void Assert(this object obj, bool expression, string message, params object[] args)
        {
            SDK.ILog.Assert(expression, message, args);
        }

        public static void Assert(this object obj, bool expression)
        {
            SDK.ILog.Assert(expression);
        }

        /// <summary>
        /// Behaves the same as Assert and only produces a different message text when it fails.
        /// </summary>
        public static void Check(this object obj, bool expression, string message, params object[] args)
        {
            SDK.ILog.Check(expression, message, args);
        }

        public static void Check(this object obj, bool expression)
        {
            SDK.ILog.Check(expression);
        }
    }

    /// <summary>
    /// Helper functions for strings.
    /// </summary>
    public static class StringExtensions
    {
        public static bool IsEmpty(this string str)
        {
            return string.IsNullOrEmpty(str);
        }

        public static bool IsNotEmpty(this string str)
        {
            return !string.IsNullOrEmpty(str);
        }

        public static string ConvertBackslashes(this string str)
        {
            // Only backslashes are replaced. A null string throws NullReferenceException.
            return str.Replace('\\', '/');
        }

        /// <summary>
        /// Commas are turned into points so that both "1,5" and "1.5" parse as 1.5. A value with a
        /// thousands separator such as "1,000.5" becomes "1.000.5" and fails to parse.
        /// </summary>
        public static double ToDouble(this string In)
        {
            return double.Parse(In.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Doubles all curly braces, so the text can be used as format string.
        /// </summary>
        public static string ConvertForConsole(this string str)
        {
            // The check runs before the loop because enumerating null would throw without a
            // readable message.
            SDK.ILog.Assert(str != null);

            // Builds the result by string concatenation, so each character allocates a new string.
            // For example "{a}" becomes "{{a}}".
            string converted = string.Empty;
            foreach (char character in str) {
                if ('{' == character) {
                    converted += "{{";
                } else if ('}' == character) {
                    converted += "}}";
                } else {
                    converted += character.ToString();
                }
            }
            return converted;
        }

        /// <summary>
        /// Splits off the leading characters contained in charset and returns the rest.
        /// </summary>
        public static string SeperateStartByCharset(this string str, char[] charset, out string seperation)
        {
            SDK.ILog.Assert(str != null);
            SDK.ILog.Assert(charset != null);

            char[] characters = str.ToCharArray();
            int index = 0;
            // The index check comes first, so an empty string or a string made only of charset
            // characters stops without reading past the end.
            while (index < characters.Length && ContainsChar(charset, characters[index])) {
                index++;
            }
            // Example: "  ab" with charset {' '} gives a separation of "  " and returns "ab". If
            // every character matches, the method returns empty and the whole string goes into
            // separation.
            seperation = str.Substring(0, index);
            if (index < characters.Length) {
                return str.Substring(index);
            }
            return string.Empty;
        }

        /// <summary>
        /// Splits off the trailing characters contained in charset and returns the rest.
        /// </summary>
        public static string SeperateEndByCharset(this string str, char[] charset, out string seperation)
        {
            SDK.ILog.Assert(str != null);
            SDK.ILog.Assert(charset != null);

            char[] characters = str.ToCharArray();
            int end = characters.Length;
            // Scans backwards. end is the length of the kept prefix, so it counts down to 0 when
            // every character matches.
            while (end > 0 && ContainsChar(charset, characters[end - 1])) {
                end--;
            }
            string rest = str.Substring(0, end);
            // Example: "ab12" with NumberCharset returns "ab" and gives a separation of "12". If
            // nothing matches, separation is empty.
            seperation = (end == characters.Length) ? string.Empty : str.Substring(end);
            return rest;
        }

        public static bool ContainsAnyChar(this string str, char[] charset)
        {
            // Null and empty strings return false before charset is touched, so a null charset
            // only throws when the string is not empty.
            if (IsEmpty(str)) {
                return false;
            }
            foreach (char character in str) {
                if (ContainsChar(charset, character)) {
                    return true;
                }
            }
            return false;
        }

        public static bool ContainsChar(char[] charset, char character)
        {
            foreach (char candidate in charset) {
                if (character == candidate) {
                    return true;
                }
            }
            return false;
        }

        public static string TrimMultipleSpaceChars(this string text)
        {
            // Collapses runs of plain spaces and non-breaking spaces (U+00A0) into one plain
            // space. Tabs and newlines are left as they are.
            return Regex.Replace(text, "[ \u00A0]+", " ");
        }

        /// <summary>
        /// These arrays are public and mutable. Changing them affects every caller that uses them.
        /// </summary>
        public static char[] GermanLetterCharset = "abcdefghijklmnopqrstuvwxyzäöüßABCDEFGHIJKLMNOPQRSTUVWXYZÄÖÜ".ToCharArray();
        public static char[] NumberCharset = "0123456789".ToCharArray();
    }
}

namespace BradaTo.SDK
{
    /// <summary>
    /// A basic factory implementation.
    /// </summary>
    /// <typeparam name="MANAGED"> </typeparam>
    public abstract class DjineeFactory<MANAGED> where MANAGED : class
    {
        /// <summary>
        /// Check, if an instance for that pointer already exists.
        /// Either create it or return reference to it.
        /// </summary>
        /// <param name="foundObject"> </param>
        /// <param name="native"> </param>
        internal MANAGED Get(out bool foundObject, IntPtr native)
        {
            // Double-checked lookup. The cheap read lock handles the common hit, and only a miss
            // takes the write lock.
            ILog.Assert(IntPtr.Zero != native);

            // Attempt 1: Reuse from read lock
            locker.EnterReadLock();
            MANAGED managed = default(MANAGED);
            foundObject = TryReuse(ref managed, native);
            // The read lock must be released before the write lock is entered.
            // ReaderWriterLockSlim does not allow an upgrade from a plain read lock by default.
            locker.ExitReadLock();

            if (!foundObject) {
                locker.EnterWriteLock();
                // Attempt again within write lock to avoid concurrent creation.
                foundObject = TryReuse(ref managed, native);
                if (!foundObject) {
                    // foundObject stays false on this path. Callers use that to tell a fresh
                    // wrapper from a reused one.
                    managed = CreateManagedAndRegister(native);
                }
                locker.ExitWriteLock();
            }

            return managed;
        }

        /// <summary>
        /// This is only called with locker set.
        /// </summary>
        /// <param name="aim"> </param>
        /// <param name="native"> </param>
        internal bool TryReuse(ref MANAGED aim, IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            ILog.Assert(instances != null);

            WeakReference existing;
            if (instances.TryGetValue(native, out existing)) {
                // The strong local keeps the target alive once it has been read, so it cannot be
                // collected between the null test and returning it.
                MANAGED reusable = (MANAGED)existing.Target;
                if (reusable == null) {//weak reference might be dead
                    return false;
                } else {
                    //can access object => Nobody dies during this method, thus just create the reference.
                    aim = reusable;
                    return true;
                }
            } else {
                return false;
            }
        }

        /// <summary>
        /// This is only called with locker set.
        /// </summary>
        /// <param name="native"> </param>
        internal MANAGED CreateManagedAndRegister(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            ILog.Assert(instances != null);

            // Clean up dead references.
            --cleanupCounter;
            // Dead entries are swept only every CLEANUP_RATE (32) creations, not on each call,
            // because the sweep walks the whole dictionary.
            if (0 >= cleanupCounter) {
                cleanupCounter = DjineeFactory<MANAGED>.CLEANUP_RATE;
                // ToArray copies the matches first because removing from a Dictionary while
                // enumerating it throws.
                var deadReferences = instances.Where(x => ! x.Value.IsAlive).ToArray();
                foreach (var entry in deadReferences) {
                    instances.Remove(entry.Key);
                }
            }


            MANAGED managed  = CreateManaged(native);
            WeakReference weak = new WeakReference(managed);

            // The key can already be present with a dead weak reference, so the entry is
            // overwritten instead of added. Add would throw on a duplicate key.
            if (instances.ContainsKey(native)) {
                instances[native] = weak;
            } else {
                instances.Add(native, weak);
            }

            return managed;
        }

        /// <summary>
        /// Create the new instance.
        /// </summary>
        /// <param name="native"> </param>
        abstract internal MANAGED CreateManaged(IntPtr native);

        private Dictionary<IntPtr, WeakReference> instances = new Dictionary<IntPtr, WeakReference>();
        /// <summary>
        /// Access to instances must be safe.
        /// </summary>
        private ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

        /// <summary>
        /// Every Nth access to Factory, clean up asap.
        /// </summary>
        private static int cleanupCounter = DjineeFactory<MANAGED>.CLEANUP_RATE;
        /// <summary>
        /// Every Nth access to Factory, clean up asap.
        /// </summary>
        private const int CLEANUP_RATE = 32;

    }

    /// <summary>
    /// Event argument signaling a Database change.
    /// </summary>
    public class Changed : EventArgs
    {
        public Changed()
        {
        }

    }

    /// <summary>
    /// Holds MethodInfo and WeakReference.
    /// </summary>
    internal class EventData
    {
        internal EventData(Delegate function)
        {
            ILog.Assert(function != null);

            // Only the method and a weak reference to the target are kept. The listener is
            // therefore never kept alive by this entry.
            this.Method    = function.Method;
            this.Reference = new WeakReference(function.Target);
            this.Forwarder = GetForwarder(Method);
        }

        internal bool IsAlive()
        {
            // A static method has no target (Target is null), so its entry never dies.
            if (this.IsStatic())
                return true;
            return Reference.IsAlive;
        }

        internal bool IsEqual(Delegate function)
        {
            ILog.Assert(function != null);

            // A static method matches by method alone, because both targets are null.
            if (Reference.Target == function.Target && Method == function.Method) {
                return true;
            } else {
                return false;
            }
        }

        internal bool TryRaise(EventArgs eventArgs)
        {
            // Returns false when the target has already been collected, and the listener is then
            // not called.
            return Forwarder(Reference, eventArgs);
        }

        private MethodInfo Method;
        private WeakReference Reference;
        /// <summary>
        /// A forwarding method to call the actual listener.
        /// </summary>
        private ForwarderDelegate Forwarder;

        /// <summary>
        /// Check, if this is a static method without self-reference.
        /// </summary>
        private bool IsStatic()
        {
            return this.Method.IsStatic;
        }

        /// <summary>
        /// A delegate to build a weak delegate.
        /// </summary>
        private delegate bool ForwarderDelegate(WeakReference weak, EventArgs e);

        /// <summary>
        /// Build a weak delegate by creating a forwarding delegate issuing a call to function.
        /// </summary>
        /// <param name="method"> </param>
        private static ForwarderDelegate GetForwarder(MethodInfo method)
        {
            ILog.Assert(null != method);

            // Compiler-generated declaring types come from closures. Their only reference would be
            // this weak one, so they would be collected almost at once.
            if (0 != method.DeclaringType.GetCustomAttributes(typeof(System.Runtime.CompilerServices.CompilerGeneratedAttribute), false).Length) {
                ILog.Critical("Cannot create weak event to anonymous method with closure.");
            }
            var parameters = method.GetParameters();

            ILog.Assert(GetTarget != null);

            //create the forwarder method
            var forwarder = new DynamicMethod("WeakEventForwardingDelegate", typeof(bool), ForwarderParameters, method.DeclaringType);
            var output    = forwarder.GetILGenerator();

            if (!method.IsStatic) {
                output.Emit(OpCodes.Ldarg_0);                           // stack is now [weak]
                output.EmitCall(OpCodes.Callvirt, GetTarget, null);     // stack is now [target]
                output.Emit(OpCodes.Dup);                               // stack is now [target][target]

                // Check (target != null) at runtime!
                var targetRef = output.DefineLabel();
                // Brtrue consumes one copy. The other copy is the call target if the branch is
                // taken, and is popped on the early-false path.
                output.Emit(OpCodes.Brtrue, targetRef);                 // stack is now [target]

                output.Emit(OpCodes.Pop);                               // stack is now []
                output.Emit(OpCodes.Ldc_I4_0);                          // stack is now [0] (false)
                output.Emit(OpCodes.Ret);

                output.MarkLabel(targetRef);
                // The target is typed object at this point and must be cast before the direct call
                // to the instance method.
                output.Emit(OpCodes.Castclass, method.DeclaringType);
            }

            output.Emit(OpCodes.Ldarg_1);                              // arg 1 == args
            // Expects the listener to take its EventArgs as the first parameter. A listener
            // without parameters would throw IndexOutOfRangeException.
            output.Emit(OpCodes.Castclass, parameters[0].ParameterType);    // cast args to the correct type
            // Call, not Callvirt. This invokes exactly the stored method, which matches how the
            // original delegate was bound.
            output.EmitCall(OpCodes.Call, method, null);            // call the original method
            output.Emit(OpCodes.Ldc_I4_1);                          // stack is now [1] (true)
            output.Emit(OpCodes.Ret);

            var newDelegate = (ForwarderDelegate)forwarder.CreateDelegate(typeof(ForwarderDelegate));

            return newDelegate;
        }
        private static readonly MethodInfo GetTarget = typeof(WeakReference).GetMethod("get_Target");
        private static readonly Type[] ForwarderParameters = { typeof(WeakReference), typeof(EventArgs) };

    }

	
    /// <summary>
    /// Implements debug functions.
    /// </summary>
    public class ILog
    {
        #region Log functions
        /// <summary>
        /// Critical error that will crash the program.
        /// </summary>
        public static void Critical(string message, params object[] args)
        {
            string filled = string.Format (message, args);
            Critical(filled);
        }

        /// <summary>
        /// Critical error that will crash the program.
        /// </summary>
        public static void Critical(string message)
        {
            //Get stack trace for the exception with source file information
            var st = new StackTrace(2, true);

            string text = "\n";
            // Only the first 8 frames are kept so the message stays short.
            int stackLevelCount = 8;
            for (int i = 0; i < stackLevelCount && i < st.FrameCount; i++) {
                StackFrame   framenode = st.GetFrame(i);
                text += framenode?.ToString();
            }
            // Debugger.Break stops here even with no debugger attached, which can bring up a
            // just-in-time debugger prompt.
            Debugger.Break();
            //Throw new Exception with additional text
            throw new Exception ("ERROR: " + message + "\n" + text);
        }
        #endregion //end Log functions

        #region Debugging functions

        /// <summary>
        /// Assertion that expression is true.
        /// </summary>
        public static void Assert(bool expression)
        {
            if (!expression) {
                Critical("*** ERROR ***\nAssertion failed!");
            }
        }

        ///<summary>
        /// Programmer's assertion that expression is true.
        /// Short form: <see cref="Assert(bool)"/>
        ///</summary>
        public static void Assert(bool expression, string message, params object[] args)
        {
            if (!expression) {
                var complete = string.Format(message, args);
                // The already formatted text is passed as an argument, not as the format, so
                // braces in it cannot break the second Format.
                Critical("*** ERROR ***\nAssertion failed!\nProgrammer says:\n{0}", complete);
            }
        }

        ///<summary>
        /// User's check that the function programmer thinks, they use, can actually work without further control.
        ///</summary>
        public static void Check(bool expression)
        {
            if (!expression) {
                Critical("*** ERROR ***\nCheck failed!");
            }
        }

        ///<summary>
        /// User's check that the function programmer thinks, they use, can actually work without further control.
        /// Short form: <see cref="Check(bool)"/>
        ///</summary>
        public static void Check(bool expression, string message, params object[] args)
        {
            if (!expression) {
                var complete = string.Format(message, args);
                Critical("*** ERROR ***\nCheck failed!\nProgrammer says:\n{0}", complete);
            }
        }

        #endregion //end Debugging functions
    }
}
