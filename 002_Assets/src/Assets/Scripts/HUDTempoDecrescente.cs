/*
 * Counts a timer down, shown as mm:ss, from the seconds typed into txtMinuto.
 */
using UnityEngine;
using UnityEngine.UI;


public class HUDTempoDecrescente : MonoBehaviour {
    float tempo;
    public Text txtMinuto;
    public Text txtTempo;


    // Update is called once per frame
    void Update () {
        if (tempo >= 0f)
        {
            tempo -= Time.deltaTime;
            // For example, 125.4 seconds shows "02:05".
            txtTempo.text = ((int)tempo / 60).ToString("00") + ":" + ((int)tempo % 60).ToString("00");

        }
       
    }

    public void GerarTime()
    {
        float.TryParse(txtMinuto.text, out tempo);
    }
}
