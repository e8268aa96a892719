/*
 * Tests SettingsRepo through settings.ini in the base directory with a save then load, a file
 * lacking one key, and no file at all; each test writes or redirects the file it needs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace BellaPlayer
{
    /// <summary>
    /// Saves and loads settings.ini in the test program's base directory, one test at a time.
    /// </summary>
    public class SettingsRepoTests
    {
        private readonly string settingsFile = Path.Combine(AppContext.BaseDirectory, "settings.ini");

        [Fact]
        public void SaveThenLoadGivesEachValue()
        {
            var repo = new SettingsRepo();
            // The '=' inside the query string checks that a value holding the key-value separator
            // survives the round trip.
            repo.Save(new Settings { HomeDirectory = "/music", ListenUri = "http://localhost:8080/?a=b", FileExtensions = "mp3,ogg" });

            var settings = repo.GetSettings();

            Assert.Equal("/music", settings.HomeDirectory);
            Assert.Equal("http://localhost:8080/?a=b", settings.ListenUri);
            Assert.Equal("mp3,ogg", settings.FileExtensions);
        }

        [Fact]
        public void MissingKeyThrows()
        {
            // FileExtensions is left out, so loading must throw instead of filling in a default.
            File.WriteAllLines(settingsFile, new[] { "HomeDirectory=/music", "ListenUri=http://*:80/" });

            Assert.Throws<KeyNotFoundException>(() => new SettingsRepo().GetSettings());
        }

        [Fact]
        public void NoFileGivesDefaults()
        {
            var old = AppDomain.CurrentDomain.GetData("APP_CONTEXT_BASE_DIRECTORY");
            // Moves the base directory to a path without settings.ini, so the repo has to fall
            // back to defaults.
            AppDomain.CurrentDomain.SetData("APP_CONTEXT_BASE_DIRECTORY", "/BellaPlayer/");
            try
            {
                var settings = new SettingsRepo().GetSettings();

                Assert.Equal("/", settings.HomeDirectory);
                Assert.Equal("http://*:80/", settings.ListenUri);
                Assert.Equal("mp3,wav,ogg", settings.FileExtensions);
            }
            finally
            {
                // Restored in finally so later tests use the real base directory even after a
                // failed assertion.
                AppDomain.CurrentDomain.SetData("APP_CONTEXT_BASE_DIRECTORY", old);
            }
        }
    }
}
