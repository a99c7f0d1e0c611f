using System;

namespace PhotoSlim
{
	/// <summary>
	/// The price of a licence, amount and currency as the server sends them.
	/// </summary>
	public class Price
	{
		public Price(string amount, string currency) {
			Amount = amount;
			Currency = currency;
		}
		
		public string Amount { get; private set; }
		public string Currency { get; private set; }
		
		public override string ToString() {
			return Amount + " " + Currency;
		}
	}
}
