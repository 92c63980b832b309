/*
 * Static wrappers around Convert's Base64 methods, using UTF-8 wherever text becomes bytes or
 * bytes become text. Invalid Base64 makes the decode methods throw FormatException, and nothing
 * here catches it.
 */
using System;
using System.Text;

namespace ToolCore
{
    public  class Base64Helper
    {
        //使用UTF-8将Base64字符串转换为原始字符串
        public static string ConvertFromBase64(string value)
        {
            byte[] bytes = Convert.FromBase64String(value);
            return Encoding.UTF8.GetString(bytes, 0, bytes.Length);
        }

        //使用UTF-8将字符串转换为Base64字符串
        public static string ConvertToBase64(string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            return Convert.ToBase64String(bytes, 0, bytes.Length);
        }

        //将字符数组转换为Base64字符串
        public static string ConvertToBase64(byte[] bytes, int bytesLength)
        {
            return Convert.ToBase64String(bytes, 0, bytesLength);
        }

        //将Base64字符数组转换为原始字符数组
        public static byte[] ConvertFromBase64ToBys(byte[] bytes)
        {
            // The byte array is read as ASCII Base64 text before it is decoded.
            return Convert.FromBase64String(Encoding.ASCII.GetString(bytes, 0, bytes.Length));
        }

        //将Base64字符串转换为原始字符数组
        public static byte[] ConvertFromBase64ToBys(string value)
        {
            return Convert.FromBase64String(value);
        }

    }
}
