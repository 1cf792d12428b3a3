using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace UiPath.Shared
{
    /// <summary>
    /// Wraps the Win32 MessageBox call from user32.
    /// </summary>
    public class NativeMessageBox
    {
        /// <summary>
        /// Values combine by bitwise OR: the low nibble picks the buttons, 0x10-0x80 the icon,
        /// 0x100-0x300 the default button and 0x1000-0x2000 the modality; the higher bits are
        /// independent flags.
        /// </summary>
        [Flags]
        public enum MessageBoxOptions : uint
        {
            OkOnly = 0x00000000,             // OK button only
            OkCancel = 0x00000001,           // OK and Cancel buttons
            AbortRetryIgnore = 0x00000002,   // Abort, Retry and Ignore buttons
            YesNoCancel = 0x00000003,        // Yes, No and Cancel buttons
            YesNo = 0x00000004,              // Yes and No buttons
            RetryCancel = 0x00000005,        // Retry and Cancel buttons
            CancelTryContinue = 0x00000006,  // Cancel, Try Again, Continue

            IconHand = 0x00000010,          // "X" in a red circle
            IconQuestion = 0x00000020,      // question-mark icon (not recommended)
            IconExclamation = 0x00000030,   // exclamation-point icon
            IconAsterisk = 0x00000040,      // letter "i" in a circle

            UserIcon = 0x00000080,   // User icon
            /// <summary>
            /// Aliases share numeric values, so ToString may print either name.
            /// </summary>
            IconWarning = IconExclamation,  // alias for IconExclamation
            IconError = IconHand,           // alias for IconHand
            IconInformation = IconAsterisk, // alias for IconAsterisk
            IconStop = IconHand,            // alias for IconHand

            DefButton1 = 0x00000000, // First button is the default button
            DefButton2 = 0x00000100, // Second button is the default button
            DefButton3 = 0x00000200, // Third button is the default button
            DefButton4 = 0x00000300, // Fourth button is the default button

            ApplicationModal = 0x00000000, // Application Modal, user must respond to the message box before continuing work in the window identified by the hWnd parameter
            SystemModal = 0x00001000,      // System Modal, all applications are suspended until the user responds to the message box

            TaskModal = 0x00002000, // Task Modal, all top-level windows belonging to the current task are disabled if the hWnd parameter is NULL.

            Help = 0x00004000, // Adds Help button to the message box. When the user clicks the Help button or presses F1, the system sends a WM_HELP message to the owner

            NoFocus = 0x00008000, // Adds WS_EX_NOACTIVATE and WS_EX_APPWINDOW style bits to message box

            SetForeground = 0x00010000, // The message box becomes the foreground window

            DefaultDesktopOnly = 0x00020000, // Same as desktop of the interactive window station

            Topmost = 0x00040000, // The message box is created with the WS_EX_TOPMOST window style.
            Right = 0x00080000,   // The text is right-justified
            RTLReading = 0x00100000, // Displays message and caption text using right-to-left reading order on Hebrew and Arabic systems
        }

        /// <summary>
        /// Error (0) is what the native call returns when it fails.
        /// </summary>
        public enum MessageBoxResult : uint
        {
            Error = 0,
            Ok = 1,      //The OK button was selected.
            Cancel = 2,  //The Cancel button was selected.
            Abort = 3,   //The Abort button was selected.
            Retry = 4,   //The Retry button was selected.
            Ignore = 5,  //The Ignore button was selected.
            Yes = 6,     //The Yes button was selected.
            No = 7,      //The No button was selected.
            Close = 8,   //The Close button was selected.
            Help = 9,    //The Help button was selected.
            TryAgain = 10, //The Try Again button was selected.
            Continue = 11, //The Continue button was selected.
            Timeout = 32000, //Timeout before the button was pressed
        }

        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern MessageBoxResult MessageBox(IntPtr hWnd, string text, string caption, MessageBoxOptions options);

        public static MessageBoxResult Show(string text, MessageBoxOptions options, string caption, IntPtr? hWnd = null, bool showTopMost = true)
        {
            // With no window given, the process's main window becomes the owner; IntPtr.Zero shows
            // the box without an owner.
            if (!hWnd.HasValue) { hWnd = MainWindowHandle(); }
            // SetForeground is always added so the box comes to the front.
            options |= MessageBoxOptions.SetForeground;
            if (showTopMost)
            {
                // showTopMost is applied through SystemModal, not through the Topmost flag.
                options |= MessageBoxOptions.SystemModal;
            }
            return MessageBox(hWnd.Value, text, caption, options);
        }

        public static MessageBoxResult ShowError(string text, string title, IntPtr? hWnd = null)
        {
            return Show(text, MessageBoxOptions.IconHand, title, hWnd);
        }

        public static MessageBoxResult ShowInfo(string text, string title = null, IntPtr? hWnd = null)
        {
            return Show(text, MessageBoxOptions.IconAsterisk, title, hWnd);
        }

        public static bool ShowQuestion(string text, string title = null, IntPtr? hWnd = null)
        {
            // True only for Yes; No or a failed call both give false.
            return Show(text, MessageBoxOptions.YesNo | MessageBoxOptions.IconQuestion, title, hWnd) == MessageBoxResult.Yes;
        }

        public static MessageBoxResult ShowWarning(string text, string title = null, IntPtr? hWnd = null)
        {
            return Show(text, MessageBoxOptions.IconExclamation, title, hWnd);
        }

        public static MessageBoxResult ShowYesNoCancelQuestion(string text, string title = null, IntPtr? hWnd = null)
        {
            return Show(text, MessageBoxOptions.YesNoCancel | MessageBoxOptions.IconAsterisk,
                title, hWnd);
        }

        private static IntPtr MainWindowHandle()
        {
            // Any failure falls back to IntPtr.Zero, so the box still shows, without an owner.
            try
            {
                // The Process object is disposed once the handle has been read; the window handle
                // does not depend on it.
                using var process = Process.GetCurrentProcess();
                return process.MainWindowHandle;
            }
            catch
            {
                return IntPtr.Zero;
            }
        }
    }
}
