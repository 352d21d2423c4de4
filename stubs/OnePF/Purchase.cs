// Stand-in for OpenIAB's purchase record.
namespace OnePF
{
	public class Purchase
	{
		/// <summary>
		/// Only the SKU is kept; OpenIAB's purchase also carries order id, token and payload.
		/// </summary>
		public string Sku { get; private set; }

		public static Purchase CreateFromSku(string sku) { return new Purchase { Sku = sku }; }

		public override string ToString() { return "SKU:" + Sku; }
	}
}
