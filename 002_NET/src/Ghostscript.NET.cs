/*
 * Wraps the native Ghostscript API as unmanaged delegate types and turns its integer return codes
 * into result objects. A caller binds the GhostscriptInternal delegates to native entry points and
 * passes the handle from gsapi_new_instance to each later call. Each returned int can go through
 * GhostscriptFunction.GetResult, which classifies it against the GhostscriptError constants.
 */
using System;
using System.Runtime.InteropServices;

namespace
Ghostscript
.NET
{
    /// <summary>
    /// Winapi resolves to the platform default calling convention, which is stdcall on Windows.
    /// </summary>
    internal
class
GhostscriptInternal
    {
        /// <summary>
        /// The pointer and count describe a native buffer that the handler reads from or fills.
        /// </summary>
        public
delegate
int
StdEventHandler(IntPtr handle, IntPtr pointer, int count);

        /// <summary>
        /// The args array is marshalled as native strings, and argc should equal its length.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Winapi)]
        public
delegate
int
gsapi_init_with_args
(IntPtr gsInstanceHandle, int argc, string[] args);

        /// <summary>
        /// The new native instance is written to gsInstanceHandle.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Winapi)]
        public
delegate
int
gsapi_new_instance(out IntPtr gsInstanceHandle, IntPtr caller_handle);

        /// <summary>
        /// Managed code must keep the delegates passed here referenced while the instance may call
        /// them, or the garbage collector can reclaim them.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Winapi)]
        public
delegate
int
gsapi_set_stdio
(IntPtr gsInstanceHandle, StdEventHandler gsdll_stdin, StdEventHandler gsdll_stdout, StdEventHandler gsdll_stderr);

        [UnmanagedFunctionPointer(CallingConvention.Winapi)]
        public
delegate
int
gsapi_exit
(IntPtr gsInstanceHandle);

        [UnmanagedFunctionPointer(CallingConvention.Winapi)]
        public
delegate
void
gsapi_delete_instance
(IntPtr gsInstanceHandle);
    }

    public
class
GhostscriptFunction
    {
        public static
GhostscriptResult
GetResult(int returnValue)
        {
            return
new
GhostscriptResult(returnValue);
        }
    }

    /// <summary>
    /// Codes of 0 and above succeed. For gs_Quit (-101), IsSuccess and ShouldQuit are true and
    /// IsError is false. gs_error_Fatal (-100) and lower, except -101, set IsError. Codes from -1
    /// to -99, such as -15, set neither flag.
    /// </summary>
    public
class
GhostscriptResult
    {
        private int _returnCode = 0;

        public
GhostscriptResult(int returnCode)
        {
            _returnCode = returnCode;
        }

        /// <summary>
        /// Gets the return code of Ghostscript operation.
        /// </summary>
        public int
ReturnCode { get { return _returnCode; } }

        /// <summary>
        /// Checks if the Ghostscript operation was successfull.
        /// </summary>
        public bool
IsSuccess { get { return _returnCode >= 0 || _returnCode == GhostscriptError.gs_Quit; } }

        /// <summary>
        /// Checks if the Ghostscirpt operation failed.
        /// </summary>
        public bool
IsError { get { return _returnCode <= GhostscriptError.gs_error_Fatal && !(_returnCode == GhostscriptError.gs_Quit); } }

        /// <summary>
        /// Checks if the Ghostscript operation got a signal to quit execution.
        /// </summary>
        public bool
ShouldQuit { get { return _returnCode == GhostscriptError.gs_Quit; } }

        /// <summary>
        /// Gets the status meesage from the Ghostscript operation.
        /// </summary>
        /// <remarks>
        /// At the moment just the integer error code is returned as string.
        /// </remarks>
        public string
ErrorMessage { get { return _returnCode.ToString(); } }
    }

    /// <summary>
    /// The result properties read gs_Quit and gs_error_Fatal on each call, so changing these static
    /// fields changes what they report.
    /// </summary>
    internal
class
GhostscriptError
    {
        public
static int
gs_error_unknownerror = -1
;
        public
static int
gs_error_interrupt = -6
;
        public
static int
gs_error_invalidaccess = -7
;
        public
static int
gs_error_invalidfileaccess = -9
;
        public
static int
gs_error_invalidfont = -10
;
        public
static int
gs_error_ioerror = -12
;
        public
static int
gs_error_limitcheck = -13
;
        public
static int
gs_error_nocurrentpoint = -14
;
        public
static int
gs_error_rangecheck = -15
;
        public
static int
gs_error_typecheck = -20
;
        public
static int
gs_error_undefined = -21
;
        public
static int
gs_error_undefinedfilename = -22
;
        public
static int
gs_error_undefinedresult = -23
;
        public
static int
gs_error_VMerror = -25
;
        public
static int
gs_error_unregistered = -28
;
        public
static int
gs_error_hit_detected = -99
;
        public
static int
gs_error_Fatal = -100
;
        public
static int
gs_Quit = -101
;
        public
static int
gs_error_Remap_Color = -107
;
    }

    internal
class
GhostscriptStdOutParser
    {
    }
}
