using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Only holds a public float; Start and Update do nothing.
/// </summary>
public class bats_count : MonoBehaviour {

	public float bats_cuenta;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
