namespace BellaPlayer
{
    /// <summary>
    /// The values that SettingsRepo saves to and loads from settings.ini.
    /// </summary>
    public class Settings
    {
        public string HomeDirectory { get; set; }
        public string ListenUri { get; set; }
        public string FileExtensions { get; set; }
    }
}
