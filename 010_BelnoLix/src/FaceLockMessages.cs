namespace BelnoLix
{
    /// <summary>
    /// Frame payloads FaceLock names that carry no field: the command goes out with an empty
    /// payload (length 0), and the reply's content is not read.
    /// </summary>
    public partial class FaceLock
    {
        public struct rs_msg_reset_data { }
        public struct rs_msg_reply_reset_data { }
        public struct rs_msg_getstatus_data { }
        public struct rs_msg_get_save_image_data { }
        public struct rs_msg_get_save_C2V_data { }
        public struct rs_msg_reply_get_save_C2V_data { }
        public struct rs_msg_reply_send_AUTH_data { }
        public struct rs_msg_send_C2V_AUTH { }
        public struct rs_msg_reply_send_C2V_AUTH { }
        public struct rs_msg_reply_snap_image_data { }
        public struct rs_msg_reply_upload_image_data { }
        public struct rs_msg_reply_deluser_data { }
        public struct rs_msg_del_all_user_data { }
        public struct rs_msg_reply_del_all_user_data { }
        public struct rs_msg_face_reset_data { }
        public struct rs_msg_reply_face_reset_data { }
        public struct rs_msg_all_userid_data { }
        public struct rs_msg_getversion_data { }
        public struct rs_msg_reply_set_sn_number_data { }
        public struct rs_msg_get_sn_number_data { }
        public struct rs_msg_reply_start_ota_data { }
        public struct rs_msg_stop_ota_data { }
        public struct rs_msg_reply_stop_ota_data { }
        public struct s_msg_get_ota_status_data { }
        public struct rs_msg_reply_ota_header_data { }
        public struct rs_msg_reply_ota_packet_data { }
        public struct rs_msg_reply_config_baudrate_data { }
        public struct rs_msg_reply_release_enc_key_number_data { }
        public struct rs_msg_reply_debug_enc_key_number_data { }
        public struct rs_msg_factory_test_data { }
        public struct rs_msg_reply_set_threshold_level_data { }
        public struct rs_msg_power_down_data { }
        public struct rs_msg_reply_power_down_data { }
        public struct rs_msg_reply_debug_mode_data { }
        public struct rs_msg_get_debug_info_data { }
        public struct rs_msg_library_version_data { }
        public struct rs_msg_reply_demomode_data { }
        public struct rs_msg_reboot_data { }
        public struct rs_msg_reply_reboot_data { }
    }
}
