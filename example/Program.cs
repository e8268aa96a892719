/*
 * With exactly three arguments, saves them as home directory, listen URI and extensions, then
 * loads and prints the settings.
 */
using System;
using BellaPlayer;

var repo = new SettingsRepo();
if (args.Length == 3)
{
    repo.Save(new Settings { HomeDirectory = args[0], ListenUri = args[1], FileExtensions = args[2] });
}
var settings = repo.GetSettings();
Console.WriteLine("HomeDirectory=" + settings.HomeDirectory);
Console.WriteLine("ListenUri=" + settings.ListenUri);
Console.WriteLine("FileExtensions=" + settings.FileExtensions);
