// Stand-in for the Google Play Games plug-in, whose namespace the scripts only name. The Social
// reports that go through it are printed by UnityEngine.Social. Compiled with the game's scripts,
// as the plug-in's sources are in a Unity project.
namespace GooglePlayGames
{
}
