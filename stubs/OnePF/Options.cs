// Stand-in for OpenIAB's init options: the store keys, kept and not checked.
using System.Collections.Generic;

namespace OnePF
{
	public class Options
	{
		public Dictionary<string, string> storeKeys = new Dictionary<string, string>();
	}
}
