namespace VeltaLor
{
    /// <summary>
    /// Class that manage the data about the screenshot management
    /// </summary>
    public class ScreenshotManagement
    {
        /// <summary>
        /// Type of destination for screenshot
        /// </summary>
        public bool Type;

        /// <summary>
        /// Path of the folder that will be used to save screenshot
        /// </summary>
        public string Path;

        /// <summary>
        /// Base name of the file
        /// </summary>
        public string Name;

        /// <summary>
        /// Constructor of the screenshotManagement class
        /// </summary>
        /// <param name="Type">Clipboard(false) or File(true)</param>
        /// <param name="Path">path where the file will be saved</param>
        /// <param name="Name">base name of the file</param>
        public ScreenshotManagement(bool Type, string Path, string Name)
        {
            // Type true means a file in Path built from Name, and false means the clipboard. Path
            // and Name are not checked and may be null or empty. The parameterless constructor
            // leaves both strings null and Type false.
            this.Type = Type;
            this.Path = Path;
            this.Name = Name;              
        }

        /// <summary>
        /// Empty constructor
        /// </summary>
        public ScreenshotManagement()
        {
        }
        
    }
}
