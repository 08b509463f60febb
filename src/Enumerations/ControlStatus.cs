/*
 * Status values a control can report.
 */
namespace ZensaLix.CommandPlayer.Theme.Enumerations
{
    public enum ControlStatus
    {
        /// <summary>
        /// Zero, so a default ControlStatus is Ok.
        /// </summary>
        Ok = 0,
        Pending,
        Error
    }
}
