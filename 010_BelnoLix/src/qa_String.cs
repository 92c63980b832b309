namespace BelnoLix
{
}
