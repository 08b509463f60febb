/*
 * Three severity levels whose implicit values are 0, 1 and 2.
 */
namespace ZensaLix.CommandPlayer.Theme.Enumerations
{
    public enum Severity
    {
        Success,
        Warning,
        Error
    }
}
