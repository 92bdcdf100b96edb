/*
 * Plays a scene when a button handler runs: it sets the background sprite, swaps two panels and
 * enables the speech audio object. Six seconds later it shows the fade panel. Both public handlers
 * do exactly the same steps.
 */
using UnityEngine;
using Mono.Data.SqliteClient;
using UnityEngine.UI;

public class Pedido_Botao : MonoBehaviour {

    public GameObject painelFecha;
    public GameObject painelAbre;
    public Sprite imagem1;
    public Image fundo01;
    public GameObject audioFala;
    public GameObject audioPedidoConcedido;
    public GameObject painelFade;
	// Use this for initialization
    void Awake()
    {
        audioFala.SetActive(false);
        audioPedidoConcedido.SetActive(false);
    }


    public void Shenlong()
    {
        imagem1 = Resources.Load<Sprite>("Mapa/Pedido_Shenlong_002");
        fundo01.sprite = imagem1;
        painelFecha.SetActive(false);
        audioFala.SetActive(true);
        painelAbre.SetActive(true);
        // Invoke finds the method by its name string, so renaming abrePainel silently stops the
        // fade.
        Invoke("abrePainel", 6);
    }

    public void SuperShenlong()
    {
        imagem1 = Resources.Load<Sprite>("Mapa/Pedido_Shenlong_002");
        fundo01.sprite = imagem1;
        painelFecha.SetActive(false);
        audioFala.SetActive(true);
        painelAbre.SetActive(true);
        Invoke("abrePainel", 6);
    }

    public void abrePainel()
    {
        painelFade.SetActive(true);
    }
}
