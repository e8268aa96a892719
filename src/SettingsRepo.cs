/*
 * Reads and writes three settings as key=value lines in a file beside the application. GetSettings
 * parses the file into a dictionary and copies the three known keys into a Settings object, or
 * supplies defaults when the file does not exist. Save writes the same three keys in the format
 * GetSettings expects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BellaPlayer
{
    public class SettingsRepo
    {
        private const string SettingsFilename = "settings.ini";
        /// <summary>
        /// Resolved against the application's base directory, not the current working directory.
        /// </summary>
        private string SettingsFile
        {
            get
            {
                var dir = AppDomain.CurrentDomain.BaseDirectory;
                return Path.Combine(dir, SettingsFilename);
            }
        }

        public Settings GetSettings()
        {
            var settings = new Settings();
            var lines = new Dictionary<string, string>();

            if (File.Exists(SettingsFile))
            {
                var text = File.ReadAllLines(SettingsFile);

                foreach (var line in text)
                {
                    // Only the first '=' separates key from value, so "ListenUri=a=b" yields value
                    // "a=b". A repeated key, including a second blank line, makes Add throw.
                    lines.Add(line.Split('=')[0], String.Join("=", line.Split('=').Skip(1).ToArray()));
                }

                // Throws KeyNotFoundException if the file lacks this key.
                settings.HomeDirectory = lines["HomeDirectory"];
                settings.ListenUri = lines["ListenUri"];
                settings.FileExtensions = lines["FileExtensions"];
            }
            else
            {
                // Automatically default to drive where BellaPlayer is running from...
                settings.HomeDirectory = Path.GetPathRoot(AppDomain
                    .CurrentDomain
                    .BaseDirectory);
                settings.ListenUri = "http://*:80/";
                settings.FileExtensions = "mp3,wav,ogg";
            }
            return settings;
        }

        public void Save(Settings settings)
        {
            // Creates the file or truncates an existing one.
            using (var stream = new StreamWriter(SettingsFile))
            {
                stream.WriteLine("HomeDirectory=" + settings.HomeDirectory);
                stream.WriteLine("ListenUri=" + settings.ListenUri);
                stream.WriteLine("FileExtensions=" + settings.FileExtensions);
            }
        }
    }
}
