namespace SpamBlazerLicense.PreProcessor
{
    /// <summary>
    /// Who opened the licence dialog.
    /// </summary>
    public enum SB_EManageLicenseInput
    {
        emli_ImpossibleLicenseInput,
        emli_CalledAtInitialization,
        emli_CalledFromMenu
    }

    /// <summary>
    /// Whether the add-in's menu items follow a valid licence.
    /// </summary>
    public enum SB_EManageValidLicense
    {
        emvl_DisableMenuItems,
        emvl_EnableMenuItems
    }
}
