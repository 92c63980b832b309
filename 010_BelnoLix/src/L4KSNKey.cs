/*
 * Plain data holder with one int and one string field, no behavior.
 */
namespace BelnoLix
{
      public class L4KSNKey
      {
            public int SNLong;
            public string SNHead;

      }
}
