using System;
using System.Collections.Generic;

namespace BelnoLix
{
    /// <summary>
    /// State of the face-lock module that FaceLock keeps between frames: connection and busy flags,
    /// board identity, enrol directions, factory-test results, OTA and QA-test settings.
    /// </summary>
    public class FaceLockParameters
    {
        public bool board_connect_status;
        public bool board_work_status;
        public string board_name;
        public string board_name_default;
        public string version_num;
        public string serial_num;
        public string library_version;
        public int regesiter_user_num;

        public bool regesiter_up_status;
        public bool regesiter_down_status;
        public bool regesiter_left_status;
        public bool regesiter_right_status;
        public bool regesiter_middle_status;

        public bool factory_test_Enroll;
        public bool factory_test_Verify;
        public bool factory_test_DeleteAll;
        public bool factory_test_encrypt;
        public bool factory_test_camera;
        public bool factory_test_exposure;
        public bool factory_test_calibrate;
        public bool factory_test_readable;
        public bool factory_test_sn_number;
        public bool factory_test_time_out;
        public bool factory_test_board_connet;
        public bool factory_test_version;
        public bool factory_test_result;
        public bool factory_test_lock;
        public bool factory_batch_test;
        public int factory_test_success_number;
        public int factory_test_failures_number;
        public e_FACTORY_TEST_STATUS factory_test_status;
        public bool is_factory_test;
        public bool is_Verify_test;
        public bool is_factory_test_Enroll_pass;
        public bool is_factory_test_other_pass;
        public bool isC2v;

        public bool ota_enbale;
        public string ota_file_name;
        public e_OTA_STATUS ota_status;
        public TimeSpan ota_time;
        public int ota_baudrate_index;
        public List<string> ota_baudrate = new List<string>();

        public bool get_debug_info_enbale;
        public e_LOG_TYPE log_type_index;
        public List<string> log_type = new List<string>();

        public byte set_image_number;
        public byte set_start_number;
        public byte set_image_counts;

        public bool qa_test_enbale;
        public bool qa_test_loop_enable;
        public int qa_tested_number;
        public int qa_test_number;
        public List<string> qa_test_mode = new List<string>();
        public e_qa_test_mode qa_test_step_1;
        public e_qa_test_mode qa_test_step_2;
        public e_qa_test_mode qa_test_step_3;
        public e_qa_test_mode qa_test_step_4;
        public e_qa_test_mode qa_test_step_5;
    }
}
