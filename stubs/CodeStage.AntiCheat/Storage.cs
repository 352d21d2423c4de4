// Stand-in for the Code Stage Anti-Cheat Toolkit's storage namespace, which scripts import and call nothing in.
namespace CodeStage.AntiCheat.Storage
{
	// A namespace only exists for another assembly when it holds a type.
	static class NamespaceHolder
	{
	}
}
