using UnityEngine;
using UnityEngine.UI;

#pragma warning disable 108

public class NewBehaviourScript : MonoBehaviour {

	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {		
	}
}
