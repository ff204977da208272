namespace WinUI
{
    /// <summary>Buttons of WinUIHelper.msgbox; the values are those of MessageBoxButtons.</summary>
    public enum MsgButtonsEnum
    {
        OK = 0,
        YesNo = 4,
        YesNoButtons = YesNo
    }
}
