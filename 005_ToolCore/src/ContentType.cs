/*
 * Six content kinds; members take default values zero through five in order.
 */
using System.Net.Http;
using System.Net.Http.Headers;

namespace ToolCore
{
    public enum ContentType
    {
        json,
        xwwwformurlencoded,
        texthtml,
        text,
        applicationxml,
        octetstream
    }
}
