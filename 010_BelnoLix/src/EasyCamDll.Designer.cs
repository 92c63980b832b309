using System;
using System.Runtime.InteropServices;
using ToolModels;
using ToolCore;

namespace BelnoLix
{
    public class EasyCamDll
    {
        public const string DllName = "EasyCamDll.dll";
        public const string DllName1 = @"D:\devuser\src\SelriBexSDK\WpfSELRIBEXApp1\bin\EasyCamDSK.dll";

        private static object _sLock = new object();
        private static EasyCamDll _instance = null;
        private static int handle = -1;
        private EC_GetVersion getVersion;

        private delegate void EC_GetVersion(System.Text.StringBuilder version);

        private EasyCamDll()
        {

        }

        public static EasyCamDll Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_sLock)
                    {
                        if (_instance == null)
                        {
                            _instance = new EasyCamDll();
                        }
                    }
                }
                return _instance;
            }
        }

        public int LoadLibrary()
        {
            handle = DLLWrapper.LoadLibrary(DllName);
            return handle;
        }
       
        public void FreeLibrary()
        {
            if (handle > 0)
            {
                DLLWrapper.FreeLibrary(handle);
            }
        }

        public void GetVersion(System.Text.StringBuilder version)
        {
            getVersion = (EC_GetVersion)DLLWrapper.GetFunctionAddress(handle, "EC_GetVersionEx", typeof(EC_GetVersion));
            getVersion(version);
        }

        public delegate void OnlineQueryResultCallback(int queryResult, string uid, int lastLoginSec);

    }

    public class DLLWrapper
    {
        [DllImport("Kernel32", EntryPoint = "LoadLibrary")]
        public static extern int LoadLibrary(string fileName);

        [DllImport("Kernel32", EntryPoint = "GetProcAddress")]
        public static extern int GetProcAddress(int handle, string funcname);

        [DllImport("Kernel32", EntryPoint = "FreeLibrary")]
        public static extern int FreeLibrary(int handle);

        public static Delegate GetFunctionAddress(int dllModule, string functionName, Type t)
        {
            int adr = DLLWrapper.GetProcAddress(dllModule, functionName);
            if (adr == 0)
            {
                return null;
            }
            return Marshal.GetDelegateForFunctionPointer(new IntPtr(adr), t);
        }

        public static Delegate GetDelegateFromIntPtr(IntPtr address, Type t)
        {
            if (address == IntPtr.Zero)
            {
                return null;
            }
            return Marshal.GetDelegateForFunctionPointer(address, t);
        }

        public static Delegate GetDelegateFromIntPtr(Int32 address, Type t)
        {
            if (address == 0)
            {
                return null;
            }
            return Marshal.GetDelegateForFunctionPointer(new IntPtr(address), t);
        }
    }
}
