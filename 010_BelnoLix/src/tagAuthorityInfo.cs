/*
 * Groups eleven public string fields into one record with no behaviour; each field is null until
 * assigned, and nothing here checks or combines them.
 */
using ToolModels;
using ToolCore;

namespace BelnoLix
{
    public class tagAuthorityInfo
    {
        public string product_type;
        public string product_id;
        public string model_id;
        public string app_key;
        public string app_secret;
        public string cmcc_sn;
        public string cmei;
        public string video_enc_key;
        public string auth_key;
        public string product_token;
        public string andlink_token;
    }
}
