/*
 * An empty MonoBehaviour; its Start and Update callbacks do nothing.
 */
using UnityEngine;

public class ComprarItens_Talentos : MonoBehaviour {

	void Start () {

	}
	void Update () {
	
	}
}
