// Stand-in for Google Play Games' events and saved-games namespaces, which scripts import and call nothing in.
namespace GooglePlayGames.BasicApi.Events
{
	// A namespace only exists for another assembly when it holds a type.
	static class NamespaceHolder
	{
	}
}

namespace GooglePlayGames.BasicApi.SavedGame
{
	static class NamespaceHolder
	{
	}
}
