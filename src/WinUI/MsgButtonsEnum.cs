namespace WinUI
{
    /// <summary>Buttons of WinUIHelper.msgbox; the values are those of MessageBoxButtons.</summary>
    public enum MsgButtonsEnum
    {
        OK = 0,
        OKCancel = 1,
        YesNoCancel = 3,
        YesNo = 4,
        YesNoButtons = YesNo
    }
}
