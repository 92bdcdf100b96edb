/*
 * Sets the tournament loading background to a Resources sprite chosen by
 * Escolha_Luta_Torneio.universoEscolha.
 */
using UnityEngine;
using Mono.Data.SqliteClient;
using UnityEngine.UI;

public class Loading_Torneio : MonoBehaviour {

    private Sprite imagem1;
    public Image fundo;

	// Use this for initialization
	void Start () {
        // Pads the number to three digits: 7 loads Mapa/Torneio_007, and 12 loads
        // Mapa/Torneio_012.
        if (Escolha_Luta_Torneio.universoEscolha < 10)
	    {
	        imagem1 = Resources.Load<Sprite>("Mapa/Torneio_00" + Escolha_Luta_Torneio.universoEscolha);
	        fundo.sprite = imagem1;
	    }
        else
        {
            imagem1 = Resources.Load<Sprite>("Mapa/Torneio_0" + Escolha_Luta_Torneio.universoEscolha);
            fundo.sprite = imagem1;
        }

	}
}
