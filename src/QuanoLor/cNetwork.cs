/*
 * Lists the share names on a machine by calling NetShareEnum from Netapi32 at information level 0.
 * The unmanaged array it returns is read entry by entry and then freed, and the names come back on
 * a stack.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.InteropServices;

using System.Xml.Serialization;
using System.Net.NetworkInformation;

namespace QuanoLor
{
    class cNetwork

    {

        /// <summary>
        /// Interop for netapi32.dll methods
        /// </summary>
        public enum NET_API_STATUS : uint
        {
            /// <summary>
            /// Values are Win32 and network-management status codes. Only success and
            /// ERROR_MORE_DATA are handled specially below.
            /// </summary>
            NERR_Success = 0,
            NERR_InvalidComputer = 2351,
            NERR_NotPrimary = 2226,
            NERR_SpeGroupOp = 2234,
            NERR_LastAdmin = 2452,
            NERR_BadPassword = 2203,
            NERR_PasswordTooShort = 2245,
            NERR_UserNotFound = 2221,
            ERROR_ACCESS_DENIED = 5,
            ERROR_NOT_ENOUGH_MEMORY = 8,
            ERROR_INVALID_PARAMETER = 87,
            ERROR_INVALID_NAME = 123,
            ERROR_INVALID_LEVEL = 124,
            ERROR_MORE_DATA = 234,
            ERROR_SESSION_CREDENTIAL_CONFLICT = 1219,
        }



        /// <summary>
        /// The layout matches level-0 share information: a single pointer to a UTF-16 share name.
        /// </summary>
        public struct _SHARE_INFO_0
        {
            [MarshalAs(UnmanagedType.LPWStr)]
            public string shi0_netname;
        }


        [DllImport("Netapi32.dll", CharSet = CharSet.Unicode)]
        private static extern NET_API_STATUS NetShareEnum
        (
           StringBuilder serverName,
            int level,
            ref IntPtr bufPtr,
            uint prefMaxLen,
            ref int entriesRead,
            ref int totalEntries,
            ref int resumeHandle
        );

      

        [DllImport("Netapi32.dll", SetLastError = true)]
        private static extern int NetApiBufferFree(IntPtr Buffer);

        public static Stack<string> EnumNetShares(string remoteMachineName)
        {
            StringBuilder server = new StringBuilder(remoteMachineName);

            int Level = 0;
            IntPtr lpBuffer = IntPtr.Zero;
            // Unchecked -1 gives the maximum preferred length, asking the API to allocate a buffer
            // large enough for every entry.
            uint PrefMaxSize = unchecked((uint)-1);
            int EntriesRead = 0;
            int TotalEntries = 0;
            int Resume = 0;

            IntPtr ptrStart;

            int StructSize = Marshal.SizeOf(typeof(_SHARE_INFO_0));

            Stack<String> shares = new Stack<string>();



            NET_API_STATUS result = NetShareEnum(

                server,
                Level,
                ref lpBuffer,
                PrefMaxSize,
                ref EntriesRead,
                ref TotalEntries,
                ref Resume
       );



            switch (result)
            {
                case NET_API_STATUS.NERR_Success:
                    ptrStart = lpBuffer;


                    // PtrToStructure copies each name into a managed string, so the names stay
                    // valid after the buffer is freed. Each step advances by the struct size.
                    for (int i = 0; i < EntriesRead; i++)
                    {
                        _SHARE_INFO_0 info = (_SHARE_INFO_0)Marshal.PtrToStructure(ptrStart, typeof(_SHARE_INFO_0));

                        shares.Push(info.shi0_netname);

                        // ToInt64 holds a pointer in a 32-bit or a 64-bit process.
                        ptrStart = new IntPtr(ptrStart.ToInt64() + StructSize);
                    }
                    NetApiBufferFree(lpBuffer);
                    break;
                // On ERROR_MORE_DATA the buffer is freed and no names are returned. Any other
                // status also returns an empty stack.
                case NET_API_STATUS.ERROR_MORE_DATA:
                    NetApiBufferFree(lpBuffer);
                    break;
                default:
                    break;
            }

            // Being a stack, the last share enumerated is the first one popped.
            return shares;
        }



    }
}
