using UnityEngine;
using Ralvoro.Google.Billing;

namespace Ralvoro.Google.Billing
{
	public enum GooglePurchaseState
	{
		PURCHASED,
		CANCELED,
		REFUNDED
	}
}
