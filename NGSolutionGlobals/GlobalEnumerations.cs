namespace NGSolutionGlobals
{
    public static class GlobalEnumerations
    {
        /// <summary>
        /// The kinds of file that the recent file list holds; AnyReadableFile marks blank rows.
        /// </summary>
        public enum FileTypes
        {
            AnyReadableFile,
            STAT,
            SMSP,
            Firmware,
            MoxiLite
        }

        /// <summary>
        /// The actions that controls raise for the host window to carry out.
        /// </summary>
        public enum GlobalActions
        {
            NewConfiguration,
            OpenConfiguration,
            LoadFromScanner,
            ModifyConnectedScanners,
            UpdateFirmware,
            Update123Scan,
            PrintBarCodes,
            ViewLocalUSBScanners,
            ViewLocalRS232Scanners,
            ModifyDataRulesLibrary,
            ShowHelp,
            QuitApplication,
            NewSMSPackage,
            OpenSMSPackage,
            OpenCodeStatistics,
            OpenFullCodeStatistics,
            OpenRecentItem,
            OpenRecentFirmware,
            OpenMoxiConfiguration
        }
    }
}
