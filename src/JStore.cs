using UnityEngine;

public class JStore : MonoBehaviour {
	private GUITexture Store_Text;
	private GUITexture noads;
	private GUITexture unlockguns;
	private GUITexture unlockgunslevels;
	private GUITexture Exit_BT;


	public  GUITexture btn1;    
	public  GUITexture btn2;
	public  GUITexture btn3;
	public  GUITexture btn4;
	public  GUITexture btn5;
	
	public  GUITexture btn6;

	bool onTimeclick;


	bool mgamesclicked;



	public GameObject storeObj;
	
	
	
	void  Start () {
		checkLocks();

		onTimeclick=false;




	}
	void checkLocks()
	{
		if (PlayerPrefs.GetInt("TotalUnlockedlevels") >= 15) {
			
			btn6.gameObject.SetActive(false);
			
		}
		
		
		
	}

	

	#if UNITY_ANDROID && !UNITY_EDITOR


		void Update () {

		if (Input.GetMouseButtonDown(0)) 
		{ 
			StoreBtns(Input.mousePosition);
			
			
		}
		
		
	}
	
	
	void StoreBtns(Vector2 position)
	{	
				if (btn1.GetScreenRect().Contains(position))
		{
			Debug.Log ("Btn Click1");
			GoogleIAB.purchaseProduct(IGamesInApps.Instance.allSkus[0]);
			onTimeclick = true;
			
		}
				if (btn2.GetScreenRect().Contains(position))
		{
						Debug.Log ("Btn Click2");
						GoogleIAB.purchaseProduct(IGamesInApps.Instance.allSkus[1]);
			onTimeclick = true;
			
		}
				if (btn3.GetScreenRect().Contains(position))
		{
						Debug.Log ("Btn Click3");
						GoogleIAB.purchaseProduct(IGamesInApps.Instance.allSkus[2]);
			onTimeclick = true;
			
		}
				if (btn4.GetScreenRect().Contains(position))
		{
						Debug.Log ("Btn Click4");
						GoogleIAB.purchaseProduct(IGamesInApps.Instance.allSkus[3]);
			onTimeclick = true;
			
		}
				if (btn5.GetScreenRect().Contains(position))
		{
						Debug.Log ("Btn Click5");
						GoogleIAB.purchaseProduct(IGamesInApps.Instance.allSkus[4]);
			onTimeclick = true;
			
		}
				if (btn6.GetScreenRect().Contains(position))
		{
						Debug.Log ("Btn Click6");
						GoogleIAB.purchaseProduct(IGamesInApps.Instance.allSkus[5]);
			onTimeclick = true;
			
		}
	}   // function
	#endif


}
