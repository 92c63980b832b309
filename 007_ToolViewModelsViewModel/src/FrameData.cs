/*
 * Two plain data holders: a probe configuration paired with a test item, and queued stream frame
 * headers.
 */
using System.Collections.Generic;
using ToolModels;
using VideoNetSDK;

namespace ToolViewModels.ViewModel
{
    public class tagDeviceTestitem
    {
        public tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp;


        public TestitemModel testitemModel;
    }

    public class FrameData
    {
        /// <summary>
        /// Headers dequeue in the order they were enqueued.
        /// </summary>
        public Queue<ZWP2P_STREAMMEDIA_FRAME_HEADER> m_VideoDataQueueP2P = new Queue<ZWP2P_STREAMMEDIA_FRAME_HEADER>();
        public CB_PARAM m_thisVideo = new CB_PARAM();
    }
}
