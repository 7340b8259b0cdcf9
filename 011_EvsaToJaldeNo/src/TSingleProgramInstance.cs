/*
 * Detects whether another copy of the program is already running by requesting initial ownership
 * of a system-wide named mutex during construction, and exposes the result through
 * IsSingleInstance. The mutex name is the executing assembly's name, optionally followed by a
 * caller-supplied suffix, so instances that use different suffixes do not block each other.
 * Dispose releases the mutex only when this instance owns it. RaiseOtherProcess lets a later copy
 * bring the earlier one's main window to the front. The remaining static and instance members
 * forward class and object queries to TObjectHelper.
 */
namespace EvsaTo.JaldeNo {
    using Elrevia.Delphi;
    using EvsaTo.JaldeNo.Units;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Threading;
    
    [TUnitName("EvsaTo.JaldeNo.SingleProgramInstance")] 
    public partial class TSingleProgramInstance : IDisposable {
        /// <summary>
        /// True only while this instance holds the mutex. The Mutex constructor's out argument sets
        /// it, and Release clears it.
        /// </summary>
        internal bool _owned;
        internal Mutex _processSync;
        
        /// <summary>
        /// Releasing a mutex that the current thread does not own throws, so the flag guards the
        /// call. Clearing the flag makes a second Dispose do nothing.
        /// </summary>
        private void Release() {
            if (this._owned) {
                this._processSync.ReleaseMutex();
                this._owned = false;
            }
        }
        
        static TSingleProgramInstance() {
            // Forces SingleProgramInstance's static initializer to run before this type is first
            // used, because RaiseOtherProcess calls its window helpers.
            RuntimeHelpers.RunClassConstructor(typeof(SingleProgramInstance).TypeHandle);
        }
        
        public TSingleProgramInstance() {
            // Asks for initial ownership; if another process already holds a mutex with this name,
            // _owned comes back false.
            this._processSync = new Mutex(true, Assembly.GetExecutingAssembly().GetName().Name, out this._owned);
        }
        
        public TSingleProgramInstance(string identifier) {
            // The identifier is appended directly, so assembly "App" with identifier "X" produces
            // the mutex name "AppX".
            this._processSync = new Mutex(true, Assembly.GetExecutingAssembly().GetName().Name + identifier, out this._owned);
        }
        
        public void Dispose() {
            this.Release();
            GC.SuppressFinalize(this);
        }
        
        public void RaiseOtherProcess() {
            // -------------------------------------------------------------------------------------------------------------------------------
            // <summary>
            // Raise the opposite process to the top of all other windows
            // </summary>
            // -------------------------------------------------------------------------------------------------------------------------------
            Process thisProcess;
            Process otherProcess;
            Process[] otherProcesses;
            int i;
            IntPtr WindowHandle;
            thisProcess = Process.GetCurrentProcess();
            // Looks up processes whose name equals the assembly name. The result can include the
            // current process, which is why each entry's Id is checked below.
            otherProcesses = Process.GetProcessesByName(Assembly.GetExecutingAssembly().GetName().Name);
            {
                int index;
                index = 0;
                // A null array counts as length 0, so the loop body never runs.
                while ((index < ((otherProcesses == null) 
                            ? 0
                            : otherProcesses.Length))) {
                    i = index;
                    otherProcess = otherProcesses[i];
                    if ((otherProcess.Id != thisProcess.Id)) {
                        WindowHandle = otherProcess.MainWindowHandle;
                        // A minimized window is first passed to ShowWindowAsync so it is shown
                        // again before SetForegroundWindow brings it to the front.
                        if (SingleProgramInstance.IsIconic(WindowHandle)) {
                            SingleProgramInstance.ShowWindowAsync(WindowHandle, 9);
                        }
                        SingleProgramInstance.SetForegroundWindow(WindowHandle);
                    }
                    index = (index + 1);
                }
            }
            otherProcesses = null;
        }
        
        [Browsable(false)]
        public bool IsSingleInstance {
            get {
                // Returns the ownership result from construction; the mutex state is not checked
                // again, so the value stays the same if the other process exits later.
                return this._owned;
            }
        }
        
        public void Free() {
            TObjectHelper.Free(this);
        }
        
        [return: TAliasType(typeof(TClass))]
        public TClass ClassType() {
            return TObjectHelper.ClassType(this);
        }
        
        /// <summary>
        /// Each static member casts the class reference Self to TClass and passes it to the
        /// TObjectHelper method of the same name, while the instance members pass this.
        /// </summary>
        [TMethod(4)]
        public static string ClassName(TSingleProgramInstance.MetaTSingleProgramInstance Self) {
            return ((TObjectHelper.ClassName(((TClass)(Self)))));
        }
        
        [TMethod(4)]
        public static bool ClassNameIs(TSingleProgramInstance.MetaTSingleProgramInstance Self, [In()] string Name) {
            return ((TObjectHelper.ClassNameIs(((TClass)(Self)), Name)));
        }
        
        [TMethod(4)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(TSingleProgramInstance.MetaTSingleProgramInstance Self) {
            return ((TObjectHelper.ClassParent(((TClass)(Self)))));
        }
        
        [TMethod(4)]
        public static Type ClassInfo(TSingleProgramInstance.MetaTSingleProgramInstance Self) {
            return ((TObjectHelper.ClassInfo(((TClass)(Self)))));
        }
        
        [TMethod(4)]
        public static bool InheritsFrom(TSingleProgramInstance.MetaTSingleProgramInstance Self, TClass AClass) {
            return ((TObjectHelper.InheritsFrom(((TClass)(Self)), AClass)));
        }
        
        [TMethod(4)]
        public static MemberInfo MethodAddress(TSingleProgramInstance.MetaTSingleProgramInstance Self, [In()] string AName) {
            return ((TObjectHelper.MethodAddress(((TClass)(Self)), AName)));
        }
        
        [TMethod(4)]
        public static string MethodName(TSingleProgramInstance.MetaTSingleProgramInstance Self, MemberInfo ACode) {
            return ((TObjectHelper.MethodName(((TClass)(Self)), ACode)));
        }
        
        public object FieldAddress([In()] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
