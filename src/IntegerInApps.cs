using UnityEngine;

/// <summary>
/// This class will handle all the transactions. It will also make sure that your purchases are saved
/// in the apps preferences so that your stored DLCs and power-ups are always there for your user.
/// </summary>
public class IntegerInApps : MonoBehaviour {

	private static IntegerInApps _instance;
	// variables
	public string[] allSkus;         // An array which will contain all of the purchase IDs for our in-app items.
	public string key;

	//properties
	public static IntegerInApps Instance
	{
		get
		{
			// Returns null when no IntegerInApps is in the scene.
			if(_instance == null)
			{
				_instance = FindObjectOfType<IntegerInApps>();
				return _instance;
			}
			return _instance;
		}
	}

	void Start () {
	
	}

	/// <summary>
	/// Paired with OnDisable so a disabled object handles no purchases and re-enabling adds no
	/// duplicate handler.
	/// </summary>
	void OnEnable () {
		GoogleIABManager.purchaseSucceededEvent += purchaseSucessEvent;
	}

	void OnDisable () {
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucessEvent;
	}

	public void purchaseSucessEvent(GooglePurchase purchase)
	{
		Debug.Log( "Purchased successfully" );
		// Skus are matched by position, so allSkus order decides each reward. An unmatched product
		// is compared up to index 5, so the array needs six entries.
		if (purchase.productId == allSkus[0])
		{
			PromiseAdsManager.Instance.RemoveAds();
		}
		else if (purchase.productId == allSkus[1])
		{
			PlayerPrefs.SetString("IsHeliLock1","false");
			PlayerPrefs.SetString("IsHeliLock2","false");
			PlayerPrefs.SetString("IsHeliLock3","false");
			PlayerPrefs.SetString("IsHeliLock4","false");
			PlayerPrefs.SetString("IsHeliLock5","false");
		}
		else if (purchase.productId == allSkus[2])
		{
			PlayerPrefs.SetString("IsHeliLock1","false");
			PlayerPrefs.SetString("IsHeliLock2","false");
			PlayerPrefs.SetString("IsHeliLock3","false");
			PlayerPrefs.SetString("IsHeliLock4","false");
			PlayerPrefs.SetString("IsHeliLock5","false");
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,10);
		}
		else if (purchase.productId == allSkus[3])
		{
		}
		else if (purchase.productId == allSkus[4])
		{
		}
		else if (purchase.productId == allSkus[5])
		{
		}

	}
}
