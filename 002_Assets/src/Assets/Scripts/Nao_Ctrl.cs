/*
 * Makes the attached InputField read-only on a Ctrl+V key-down, which blocks paste, and editable
 * again on any key-up while Control is held.
 */
using UnityEngine;
using UnityEngine.UI;

public class Nao_Ctrl : MonoBehaviour {

	void OnGUI(){

		Event e = Event.current;

		if(e.control && e.keyCode == KeyCode.V && e.type == EventType.KeyDown){
			
			InputField input = GetComponent<InputField>();
			input.readOnly = true;
		}
		
		if(e.control && e.type == EventType.KeyUp){
			
			InputField input = GetComponent<InputField>();
			input.readOnly = false;
		}
	}
}
