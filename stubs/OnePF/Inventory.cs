// Stand-in for OpenIAB's inventory: the stand-in's store sells nothing, so nothing is owned.
using System.Collections.Generic;

namespace OnePF
{
	public class Inventory
	{
		public List<string> GetAllOwnedSkus() { return new List<string>(); }
	}
}
