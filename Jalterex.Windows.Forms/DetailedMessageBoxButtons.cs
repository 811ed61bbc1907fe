namespace Jalterex.Windows.Forms
{
    /// <summary>
    /// The button sets a DetailedMessageBox can show. OK is zero, so a box shown without a button
    /// set gets an OK button.
    /// </summary>
    public enum DetailedMessageBoxButtons
    {
        OK = 0,
        OKCancel,
        AbortRetryIgnore,
        YesNoCancel,
        YesNo,
        RetryCancel,
        AbortIgnore
    }
}
