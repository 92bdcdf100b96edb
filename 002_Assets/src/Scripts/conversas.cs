/*
 * Opens a dialogue panel and fills its text from the inspector string or, for battles, from the
 * static TimePatroller.descrConversa.
 */
using UnityEngine;
using UnityEngine.UI;

public class conversas : MonoBehaviour {
    public GameObject conversaAbrir;
    public Text textoConversa;
    public string textoFala;

    public void Conversar()
    {
        conversaAbrir.SetActive(true);
        textoConversa.text = textoFala;
    }

    public void ConversarBattle()
    {
        conversaAbrir.SetActive(true);
        textoConversa.text = TimePatroller.descrConversa;
        
    }
}
