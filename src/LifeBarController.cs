using UnityEngine;
using UnityEngine.UI;

public class LifeBarController : MonoBehaviour {
	public Image fillbar;
	
	private float  specialLoaded;

	public void LoadSpecialBar() {
		// Five calls fill the bar; fillAmount clamps to 0..1 beyond that.
		specialLoaded += 0.2f;
		fillbar.fillAmount = specialLoaded;
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
