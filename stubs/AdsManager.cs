// Stand-in for the ads and in-app purchase services, which are not rebuilt: the store's products, and a purchase
// that answers unpaid unless a test's own call has set it to answer paid.
using UnityEngine;

public class AdsManager : MonoBehaviour
{
	public static AdsManager Instance;

	/// <summary>One a store product, in the order the shop's price texts show them.</summary>
	public Product[] productIds = {
		new Product("removeads"), new Product("unlockalllevels"), new Product("unlockalltrains"), new Product("unlockalllevelsandtrains"),
		new Product("minipack"), new Product("boosterpack"), new Product("superpack"), new Product("propack"), new Product("megapack"), new Product("ultrapack")
	};

	static bool mb_AnswerPaid = false;

	void Awake()
	{
		Instance = this;
	}

	/// <summary>For tests alone: whether the store answers paid.</summary>
	public static void SetAnswerPaid(bool _isPaid)
	{
		mb_AnswerPaid = _isPaid;
	}

	public bool BuyProductID(string _productId)
	{
		Debug.Log("Purchase " + _productId + (mb_AnswerPaid ? " : paid" : " : unpaid"));
		return mb_AnswerPaid;
	}

	public class Product
	{
		public string id;

		public Product(string _id)
		{
			id = _id;
		}
	}
}
