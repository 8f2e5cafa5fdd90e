/*
 * Recipients and attachments are collected in lists until SendMailPopup runs. SendMail copies them
 * into unmanaged arrays, passes them in one MapiMessage to MAPISendMail, and frees them
 * afterwards. Failing to load the DLL or its entry point switches to the mailto path, which uses
 * only the recipient addresses.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;

namespace Zenrilin.Windows.Forms
{
    /// <summary>
    /// Opens a new e-mail in the user's mail program (Simple MAPI, MAPISendMail with its dialog),
    /// with recipients and attached files filled in. Where Simple MAPI is missing (no mapi32.dll,
    /// as off Windows) a "mailto:" link with the recipients, subject and body is opened instead,
    /// without the attachments.
    /// </summary>
    public class MAPI
    {
        /// <summary>
        /// Combined as 0x9 in SendMailPopup: MAPI may ask the user to log on, and it shows the
        /// compose window instead of sending silently.
        /// </summary>
        private const int MAPI_LOGON_UI = 0x00000001;
        private const int MAPI_DIALOG = 0x00000008;
        private const int MAPI_TO = 1;
        /// <summary>
        /// The mailto fallback returns this when no program opens the link, matching the "closed
        /// without sending" result.
        /// </summary>
        private const int MAPI_USER_ABORT = 1;

        private readonly List<MapiRecipDesc> _Recipients = new List<MapiRecipDesc>();
        private readonly List<string> _Attachments = new List<string>();
        /// <summary>
        /// Parallel to _Attachments: entry i names file i. AddAttachment adds to both lists, so
        /// their counts stay equal for GetAttachments.
        /// </summary>
        private readonly List<string> _AttachmentNames = new List<string>();

        public void AddRecipientTo(string aEmail)
        {
            MapiRecipDesc recipient = new MapiRecipDesc();
            recipient.recipClass = MAPI_TO;
            recipient.name = aEmail;
            // The name holds the bare address, which the mailto fallback uses; the address carries
            // the "SMTP:" type prefix.
            recipient.address = "SMTP:" + aEmail;
            _Recipients.Add(recipient);
        }

        /// <summary>
        /// Attaches the file, shown in the mail under aDisplayName (or its own name).
        /// </summary>
        public void AddAttachment(string aFilePath, string aDisplayName = null)
        {
            _Attachments.Add(aFilePath);
            // A null name is kept and marshalled as a null pointer.
            _AttachmentNames.Add(aDisplayName);
        }

        /// <summary>
        /// Shows the new mail to the user. Returns the Simple MAPI result: 0 when sent, 1 when the
        /// user closed it without sending, another code on an error.
        /// </summary>
        public int SendMailPopup(string aSubject, string aBody)
        {
            try
            {
                // The DLL and its entry point are resolved on this first call, which is where the
                // two exceptions below come from.
                return SendMail(aSubject, aBody, MAPI_LOGON_UI | MAPI_DIALOG);
            }
            catch (DllNotFoundException)
            {
                return SendMailTo(aSubject, aBody);
            }
            catch (EntryPointNotFoundException)
            {
                return SendMailTo(aSubject, aBody);
            }
        }

        private int SendMail(string aSubject, string aBody, int aHow)
        {
            MapiMessage msg = new MapiMessage();
            msg.subject = aSubject;
            msg.noteText = aBody;
            // The out arguments fill the count fields, so each count always matches its allocated
            // array.
            msg.recips = GetRecipients(out msg.recipCount);
            msg.files = GetAttachments(out msg.fileCount);
            try
            {
                // MapiMessage is a class, so it is marshalled as a pointer to its fields.
                return MAPISendMail(IntPtr.Zero, IntPtr.Zero, msg, aHow, 0);
            }
            finally
            {
                // Runs even when the call throws, so the unmanaged arrays and the strings inside
                // them are always released.
                FreeArray(msg.recips, typeof(MapiRecipDesc), msg.recipCount);
                FreeArray(msg.files, typeof(MapiFileDesc), msg.fileCount);
            }
        }

        private int SendMailTo(string aSubject, string aBody)
        {
            StringBuilder sb = new StringBuilder("mailto:");
            List<string> to = new List<string>();
            foreach (MapiRecipDesc recipient in _Recipients)
            {
                // Escaping keeps commas, spaces and other reserved characters in an address from
                // breaking the link.
                to.Add(Uri.EscapeDataString(recipient.name));
            }
            sb.Append(string.Join(",", to.ToArray()));
            sb.Append("?subject=").Append(Uri.EscapeDataString(aSubject ?? string.Empty));
            sb.Append("&body=").Append(Uri.EscapeDataString(aBody ?? string.Empty));
            try
            {
                // Success only means the link was handed to the shell. The Process is disposed at
                // once, and 0 is returned without knowing whether the mail was sent.
                using (Process.Start(sb.ToString()))
                {
                }
                return 0;
            }
            catch (Exception)
            {
                // No program opens mailto links here.
                return MAPI_USER_ABORT;
            }
        }

        private IntPtr GetRecipients(out int aCount)
        {
            aCount = _Recipients.Count;
            if (aCount == 0)
                return IntPtr.Zero;
            int size = Marshal.SizeOf(typeof(MapiRecipDesc));
            // One contiguous block: with a struct size of s, recipient k starts at k * s, the
            // array layout that lpRecips expects.
            IntPtr result = Marshal.AllocHGlobal(aCount * size);
            IntPtr ptr = result;
            foreach (MapiRecipDesc recipient in _Recipients)
            {
                // fDeleteOld is false because the block is freshly allocated and holds no earlier
                // structures to free.
                Marshal.StructureToPtr(recipient, ptr, false);
                // Adding through ToInt64 keeps full 64-bit addresses.
                ptr = new IntPtr(ptr.ToInt64() + size);
            }
            return result;
        }

        private IntPtr GetAttachments(out int aCount)
        {
            aCount = _Attachments.Count;
            if (aCount == 0)
                return IntPtr.Zero;
            int size = Marshal.SizeOf(typeof(MapiFileDesc));
            IntPtr result = Marshal.AllocHGlobal(aCount * size);
            IntPtr ptr = result;
            for (int i = 0; i < _Attachments.Count; i++)
            {
                MapiFileDesc file = new MapiFileDesc();
                // -1 leaves the placement of the attachment in the body to the mail program.
                file.position = -1;
                file.path = _Attachments[i];
                file.name = _AttachmentNames[i];
                Marshal.StructureToPtr(file, ptr, false);
                ptr = new IntPtr(ptr.ToInt64() + size);
            }
            return result;
        }

        private static void FreeArray(IntPtr aArray, Type aType, int aCount)
        {
            // GetRecipients and GetAttachments return a null pointer for zero items and allocate
            // nothing.
            if (aArray == IntPtr.Zero)
                return;
            int size = Marshal.SizeOf(aType);
            IntPtr ptr = aArray;
            for (int i = 0; i < aCount; i++)
            {
                // Frees the ANSI strings that StructureToPtr allocated for this element, before
                // the block itself is freed.
                Marshal.DestroyStructure(ptr, aType);
                ptr = new IntPtr(ptr.ToInt64() + size);
            }
            Marshal.FreeHGlobal(aArray);
        }

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPISendMail(IntPtr aSession, IntPtr aUiParam, MapiMessage aMessage, int aFlags, int aReserved);

        /// <summary>
        /// Field order and types must match the native Simple MAPI message struct; reordering them
        /// would corrupt the call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiMessage
        {
            public int reserved;
            public string subject;
            public string noteText;
            public string messageType;
            public string dateReceived;
            public string conversationID;
            public int flags;
            public IntPtr originator;
            public int recipCount;
            /// <summary>
            /// Points to recipCount consecutive MapiRecipDesc structs; it is null when recipCount
            /// is zero.
            /// </summary>
            public IntPtr recips;
            public int fileCount;
            public IntPtr files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiFileDesc
        {
            public int reserved;
            public int flags;
            /// <summary>
            /// A character index into noteText; GetAttachments always sets it to -1.
            /// </summary>
            public int position;
            public string path;
            public string name;
            public IntPtr type;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiRecipDesc
        {
            public int reserved;
            /// <summary>
            /// Set to MAPI_TO by AddRecipientTo, which is the only recipient class this class uses.
            /// </summary>
            public int recipClass;
            public string name;
            public string address;
            public int eIDSize;
            public IntPtr entryID;
        }
    }
}
