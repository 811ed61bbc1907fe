namespace Jalterex.Windows.Forms
{
    /// <summary>
    /// The icon a DetailedMessageBox shows beside its text. None is zero, so a box shown without an
    /// icon leaves its picture empty.
    /// </summary>
    public enum DetailedMessageBoxIcon
    {
        None = 0,
        Error,
        Question,
        Exclamation,
        Information,
        ConnectionError
    }
}
