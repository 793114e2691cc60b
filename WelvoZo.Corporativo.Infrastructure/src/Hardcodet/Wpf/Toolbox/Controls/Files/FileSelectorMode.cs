namespace Hardcodet.Wpf.Toolbox.Controls.Files
{
    /// <summary>
    /// The mode of the file selector, i.e. whether it's "Open" or "Save".
    /// </summary>
    public enum FileSelectorMode
    {
        /// <summary>
        /// Open expects an existing file. Save allows a new name.
        /// </summary>
        Open,
        Save
    }
}
