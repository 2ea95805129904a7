namespace CUSTPOS
{
    /// <summary>Hands serial caller-ID text to the form's thread (FrmMain and FrmOrder SetText).</summary>
    public delegate void SetTextDelegate(string value);
}
