/*
 * Clears the accumulated sacrifice totals in Sacrificio. Awake zeroes and logs them when the
 * object loads; cancelar zeroes them again, writes the zeros into pnlTotal and resets every slot
 * of Value.codPersoSacrficar to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class cancelaPontos : MonoBehaviour {

	// Use this for initialization
	void Awake(){
		Sacrificio.totalHP = 0;
		Sacrificio.totalKI = 0;
		Sacrificio.totalAtaque = 0;
		Sacrificio.totalDefesa = 0;
		Sacrificio.totalPontos = 0;
		Debug.Log("TOTAL HP: "+Sacrificio.totalHP);
		Debug.Log("TOTAL KI: "+Sacrificio.totalKI);
		Debug.Log("TOTAL ATK: "+Sacrificio.totalAtaque);
		Debug.Log("TOTAL DEF: "+Sacrificio.totalDefesa);
		Debug.Log("TOTAL Pontos: "+Sacrificio.totalPontos);
		Debug.Log("FIM!");
	}

	public void cancelar(){
		Sacrificio.totalHP = 0;
		Sacrificio.totalKI = 0;
		Sacrificio.totalAtaque = 0;
		Sacrificio.totalDefesa = 0;
		Sacrificio.totalPontos = 0;
		// pnlTotal children 0 to 3 each hold a Text as their first child, for HP, KI, attack and
		// defense in that order; totalPontos is cleared but has no field here.
		GameObject.Find("pnlTotal").transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().text = Sacrificio.totalHP.ToString();
		GameObject.Find("pnlTotal").transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = Sacrificio.totalKI.ToString();
		GameObject.Find("pnlTotal").transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().text = Sacrificio.totalAtaque.ToString();
		GameObject.Find("pnlTotal").transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().text = Sacrificio.totalDefesa.ToString();
		// The array keeps its length and only its contents become 0; each slot is logged before
		// and after, so the log shows which Equipe_cod was dropped.
		for (int i = 0; i < Value.codPersoSacrficar.Length; i++) {
			Debug.Log ("Equipe_cod = " + Value.codPersoSacrficar [i]);
			Value.codPersoSacrficar [i] = 0;
			Debug.Log ("Equipe_cod = " + Value.codPersoSacrficar [i]);
		}
	}
}
