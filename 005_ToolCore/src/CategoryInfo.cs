/*
 * Name and value pair of two strings, both freely settable.
 */
namespace ToolCore
{
    public class CategoryInfo
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
