/*
 * Declares an empty class named Forms in the System.Windows namespace.
 */
namespace System.Windows
{
    class Forms
    {
    }
}
