namespace Common
{
    /// <summary>
    /// The state of a detail screen. The screens spell the same state differently; the extra spellings are aliases.
    /// </summary>
    public enum EntryEnum
    {
        New = 1,            // a new record is being entered
        Add = New,
        ADD = New,
        Normal = New,
        Modify = 2,         // a saved record is being changed
        MODIFY = Modify,
        Edit = Modify,
        ReEnter = Modify,
        View = 3,           // a saved record is shown
        VIEW = View,
        Verify = View
    }

    /// <summary>
    /// What the screen was opened for. Read (and its spellings) means: show the pending entry kept in modifiedDS
    /// instead of the saved record.
    /// </summary>
    public enum ActionEnum
    {
        None = 0,
        Read = 1,
        Modify = Read,
        Authorize = Read,
        VIEW = Read
    }

    /// <summary>
    /// How a screen saves: straight to the tables (Normal and its spellings) or kept as a pending entry (EntryMode and its spellings).
    /// </summary>
    public enum SaveModeEnum
    {
        Normal = 0,
        Default = Normal,
        PostInBackOffice = Normal,
        ApprovalMode = Normal,
        IgnoreDuplicate = Normal,
        Maker = Normal,
        DirectAuthor = Normal,
        NORMAL_MODE = Normal,
        WITHOUT_APPROVAL_M = Normal,
        EntryMode = 1,
        SaveInTempOnly = EntryMode,
        Post = EntryMode,
        Authorize = EntryMode,
        ENTRY_APPROVAL_M = EntryMode
    }

    /// <summary>
    /// ErrorData.Responsetype: 1 = an error that stops the save, 2 = a warning the user may override (post anyway).
    /// </summary>
    public enum ResponseType
    {
        ValidationError = 1,
        Information = ValidationError,
        Override = 2,
        Warning = Override
    }

    public enum EnumSetLanguages
    {
        English = 0,
        Kannada = 1
    }
}
