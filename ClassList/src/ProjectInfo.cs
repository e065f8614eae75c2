namespace ClassList
{
    /// <summary>
    /// Project details the caller hands to ProjectPrizm3 when it writes the Ethernet settings file
    /// (CreateETH_SETTING) or copies the project files to the USB folder of a panel
    /// (CopyFileToUSBFolder_FlexiPanel). The Application only passes it on.
    /// </summary>
    public class ProjectInfo
    {
    }
}
