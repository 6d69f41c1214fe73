namespace telvoVia
{
    /// <summary>
    /// Paths of the images the code puts on controls, relative to the application's resources.
    /// </summary>
    public static class Constants
    {
        public const string IMG_PUTWITHPANEL = "Images/PutWithPanel.png";
        public const string IMG_PUTALLFLOORS = "Images/PutAllFloors.png";
    }
}
