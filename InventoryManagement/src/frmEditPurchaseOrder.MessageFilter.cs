/*
 * Intercepts keyboard messages before they are dispatched and separates barcode scanner input from
 * ordinary typing. ScannerPrefix1, then ScannerPrefix2, then ScannerPrefix3 turn on the form's
 * mScanning flag. Later key-downs are turned into characters and added to mScanData until
 * ScannerSuffix1 arrives, when the text is passed to ScanDataReceived. All of this state lives on
 * the Main form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MixLogic;

namespace InventoryManagement
{
    public partial class frmEditPurchaseOrder : frmBase, IAcceptsProduct
    {
        #region Events

        /// <summary>
        /// Event arguments that carry a single AutoSubmit flag, fixed at construction.
        /// </summary>
        private class boolEventArgs : EventArgs
        {
            public bool AutoSubmit { get; }
            public boolEventArgs(bool AutoSubmit)
            {
                this.AutoSubmit = AutoSubmit;
            }
        }

        private class MessageFilter : System.Windows.Forms.IMessageFilter
        {
            #region Declarations     

            /// <summary>
            /// Win32 keyboard message identifiers compared against msg.Msg.
            /// </summary>
            private const Int32 WM_KEYDOWN = 0x100;
            private const Int32 WM_KEYUP = 0x101;
            private const Int32 WM_CHAR = 0x102;
            private const Int32 WM_SYSKEYDOWN = 0x104;
            private const Int32 WM_SYSKEYUP = 0x105;

            #endregion

            #region Properties

            /// <summary>
            /// The form whose scan state is read and updated on every message; it is dereferenced
            /// unconditionally, so it must be assigned before any message arrives.
            /// </summary>
            public frmEditPurchaseOrder Main { get; set; }

            #endregion

            #region Methods

            /// <summary>
            /// Returning true stops the message from being dispatched, so a swallowed key never
            /// reaches the form's controls.
            /// </summary>
            public bool PreFilterMessage(ref Message msg)
            {
                Boolean Filtered = false;
                if (msg.Msg == WM_KEYDOWN)
                {
                    // For WM_KEYDOWN the WParam holds the virtual key code, which is what the
                    // prefix and suffix settings are compared against.
                    Int32 KeyCode = msg.WParam.ToInt32();
                    if (!Main.mScanning)
                    {
                        #region Determine if this is a scanner prefix key
                        // Once prefix 1 has been seen, mInScanPrefix keeps later keys in this
                        // branch, so they are swallowed while the sequence is checked.
                        if (KeyCode == Main.ScannerPrefix1 || Main.mInScanPrefix)
                        {
                            Main.mInScanPrefix = true;
                            Filtered = true;
                            if (KeyCode == Main.ScannerPrefix1)
                            {
                                Main.InSeq[0] = KeyCode;
                            }
                            else if (KeyCode == Main.ScannerPrefix2)
                            {
                                //Prefix 2 is only accepted right after prefix 1
                                if (Main.InSeq[0] == Main.ScannerPrefix1)
                                    Main.InSeq[1] = KeyCode;
                            }
                            else if (KeyCode == Main.ScannerPrefix3)
                            {
                                //Prefix 3 is only accepted after prefix 1 and 2 in order
                                if (Main.InSeq[0] == Main.ScannerPrefix1 && Main.InSeq[1] == Main.ScannerPrefix2)
                                {
                                    //All prefixes match ok
                                    Main.mScanning = true;
                                    // After InSeq is cleared, the next scan needs a fresh prefix
                                    // 1. Filtered stays true, so the scanning block below does not
                                    // append the prefix 3 key itself.
                                    for (Int32 FillPos = 0; FillPos < 2; FillPos++)
                                        Main.InSeq[FillPos] = -1;
                                }
                            }
                            else
                            {
                                //Dont know what this prefix is so we need to drop the scan
                                for (Int32 FillPos = 0; FillPos < 2; FillPos++)
                                    Main.InSeq[FillPos] = -1;
                                // Any other key aborts the prefix. With Filtered false, it passes
                                // through to the form as normal typing.
                                Main.mInScanPrefix = false;
                                Filtered = false;
                            }
                        }
                        else
                        {
                            // An ordinary key outside a prefix clears any partial sequence.
                            for (Int32 FillPos = 0; FillPos < 2; FillPos++)
                                Main.InSeq[FillPos] = -1;
                        }
                        #endregion
                    }
                    else
                    {
                        for (Int32 FillPos = 0; FillPos < 2; FillPos++)
                            Main.InSeq[FillPos] = -1;
                    }

                    #region If we are in scanning mode, do custom handling

                    if (Main.mScanning && !Filtered)
                    {
                        if (Main.mScanning)
                        {
                            Filtered = true;
                            // The suffix ends the scan; the buffered text goes to
                            // ScanDataReceived, and the buffer is emptied for the next barcode.
                            if (KeyCode == Main.ScannerSuffix1)
                            {
                                Main.mScanning = false;
                                Main.ScanDataReceived(Main.mScanData.ToString());
                                Main.mScanData.Length = 0;
                            }
                            else if (KeyCode == (Int32)Keys.ShiftKey)
                            {
                                // Shift is tracked rather than appended, so the characters that
                                // follow keep their case; it is cleared on the matching key-up
                                // below.
                                Main.mScanShiftDown = true;
                            }
                            else
                            { //Add a letter to the string
                                //Convert the char
                                string CurChar = KeyCode >= (int)Keys.D0 && KeyCode <= (int)Keys.D9 ? ((char)KeyCode).ToString() : Main.mScanKeyConverter.ConvertToString(KeyCode);
                                // Keys.D0 to Keys.D9 share their codes with '0' to '9', so digits
                                // are cast directly, while other keys go through
                                // mScanKeyConverter. Without Shift the text is lowercased, so a
                                // scanned A becomes "a".
                                if (!Main.mScanShiftDown)
                                    CurChar = CurChar.ToLower();
                                Main.mScanData.Append(CurChar);
                            }
                        }
                    }
                    #endregion
                }
                if (msg.Msg == WM_KEYUP && msg.WParam.ToInt32() == (Int32)Keys.ShiftKey)
                    Main.mScanShiftDown = false;
                if (Main.mScanning || Main.mInScanPrefix)
                {
                    // During a scan or prefix, key-up and character messages are swallowed too, so
                    // stray scanner text never reaches the focused control.
                    if (msg.Msg == WM_KEYUP || msg.Msg == WM_CHAR)
                    {
                        return true;
                    }
                }
                return Filtered;
            }
            #endregion
        }

        #endregion
    }
}
