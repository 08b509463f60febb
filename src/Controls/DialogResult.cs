/*
 * Holds a nullable boolean response together with a value of type T.
 */
namespace ZensaLix.CommandPlayer.Theme.Controls
{
    public class DialogResult<T>
    {
        public bool? response { get; set; }
        public T data { get; set; }
    }
}
