/*
 * Creates a COM object on a named machine through ole32's CoCreateInstanceEx, asking only for
 * IUnknown. The two structs mirror the native server-info and multi-query layouts.
 * CreateRemoteInstance fills them in, pins the IID so its address stays fixed during the call, and
 * returns the interface the call writes back.
 */
namespace SmartSystemsSendMessageTool
{
    using System;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
    internal struct COSERVERINFO
    {
        public uint dwReserved1;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwszName;
        public IntPtr pAuthInfo;
        public uint dwReserved2;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct MULTI_QI
    {
        public IntPtr pIID;
        [MarshalAs(UnmanagedType.IUnknown)]
        public object pItf;
        public int hr;
    }

    public class ComHelpers
    {
        private static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");
        /// <summary>
        /// With PreserveSig=false, a failing HRESULT becomes a thrown exception, so nothing is
        /// returned and the finally block still releases the pin.
        /// </summary>
        [DllImport("ole32.dll", EntryPoint="CoCreateInstanceEx", PreserveSig=false)]
        private static extern void CoCreateInstanceEx([MarshalAs(UnmanagedType.LPStruct)] Guid rclsid, [MarshalAs(UnmanagedType.IUnknown)] object punkOuter, uint dwClsCtx, [In] ref COSERVERINFO pServerInfo, uint cmq, [In, Out] MULTI_QI[] pResults);

        private const uint CLSCTX_LOCAL_SERVER = 4;
        private const uint CLSCTX_REMOTE_SERVER = 16;

        public static object CreateRemoteInstance(Guid clsid, string serverName)
        {
            COSERVERINFO serverInfo = new COSERVERINFO();
            serverInfo.pwszName = serverName;
            serverInfo.pAuthInfo = IntPtr.Zero;
            serverInfo.dwReserved1 = 0;
            serverInfo.dwReserved2 = 0;
            MULTI_QI[] queryInterface = new MULTI_QI[] { new MULTI_QI() };
            GCHandle guidHandle = new GCHandle();
            try
            {
                // Pinning stops the boxed GUID from moving while native code reads it through
                // pIID.
                guidHandle = GCHandle.Alloc(IID_IUnknown, GCHandleType.Pinned);
                queryInterface[0].pIID = guidHandle.AddrOfPinnedObject();
                // Both context flags let the server run locally or remotely. The count of 1
                // matches the one-element array.
                CoCreateInstanceEx(clsid, null, CLSCTX_REMOTE_SERVER | CLSCTX_LOCAL_SERVER, ref serverInfo, 1, queryInterface);

            }
            finally
            {
                if (guidHandle.IsAllocated)
                {
                    guidHandle.Free();
                }
            }
            // pItf holds what the call wrote back through the In/Out marshaled array.
            return queryInterface[0].pItf;
        }
    }
}
