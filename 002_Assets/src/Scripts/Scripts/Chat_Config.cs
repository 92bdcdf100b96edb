using UnityEngine;

public class Chat_Config : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Needs one object tagged Login_Chat carrying an InputField, or this throws.
        GameObject.FindGameObjectWithTag("Login_Chat").GetComponent<UnityEngine.UI.InputField>().text = Dados._nomeEquipe;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
