using UnityEngine;

public class chamarEquips : MonoBehaviour {
    public GameObject abrirEquip;
    // Use this for initialization
    void Start ()
    {
    }

    //Quando a mensagem for clicada, abrir o popup
    public void abrirTela()
    {
		// Opens the equipment popup. Nothing in this class closes it.
		abrirEquip.SetActive (true); 
	}

}
