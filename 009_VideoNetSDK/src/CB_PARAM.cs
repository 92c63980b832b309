/*
 * Plain mutable holder for a user ID, a native pointer and six unsigned integer fields, with no
 * behavior of its own.
 */
using System;

namespace VideoNetSDK;

public class CB_PARAM
{
    public uint userID;

    public IntPtr pUser;

    public uint m_nStreamIndex;

    public uint m_cb_data;

    public uint m_video_showtime;

    public uint m_video_last_showtime;

    public uint m_audio_showtime;

    public uint m_audio_last_showtime;
}
