namespace NGHelp
{
    /// <summary>
    /// Help screens: the HOW_TO values each have a page of that name; the StartTab values tell
    /// which start tab section is open.
    /// </summary>
    public enum HelpScreenState
    {
        HOW_TO_SET_UP_A_NEW_CONFIGURATION,
        HOW_TO_USE_VIEW_SCANNERS,
        HOW_TO_OPEN_A_CONFIGURATION,
        HOW_TO_USE_SCANNER_CLONING,
        HOW_TO_USE_AUTO_DETECT_FEATURE,
        HOW_TO_UPGRADE_SCANNER_FIRMWARE,
        HOW_TO_USE_REPORTS,
        StartTab_Overview,
        StartTab_QuickStart,
        StartTab_Collapsed
    }

    public enum HelpTab
    {
        StartTab
    }

    public enum HelpGroup
    {
        StartScreen,
        GeneralLink,
        FirmwareLink
    }
}
