using System.Collections.Generic;
using VideoNetSDK;

namespace ToolViewModels.ViewModel
{
    /// <summary>
    /// The SDK has one LAN probe for the process, while MainViewModel, MoreViewModel and
    /// ParameterConfigViewModel each keep an isDeviceProbeStart that decides whether their probe
    /// tick starts it or only refreshes it. A view model's flag holds from its own successful
    /// start until any of them stops the probe (Stop), so no flag outlives the probe.
    /// </summary>
    internal static class DeviceProbeFlags
    {
        private static readonly HashSet<object> started = new HashSet<object>();

        public static bool Get(object owner)
        {
            lock (started)
                return started.Contains(owner);
        }

        public static void Set(object owner, bool value)
        {
            lock (started)
            {
                if (value)
                    started.Add(owner);
                else
                    started.Remove(owner);
            }
        }

        public static void Stop()
        {
            GlobalMembersVideoNetClient.VideoNetClient_DeviceProbeStopV2();
            lock (started)
                started.Clear();
        }
    }
}
