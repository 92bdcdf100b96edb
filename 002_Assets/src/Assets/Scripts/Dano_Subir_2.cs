/*
 * Rises like Dano_Subir, but Dano restarts the climb 20 units above Inicio_Batalha.posicaoInicial.
 */
using UnityEngine;

public class Dano_Subir_2 : MonoBehaviour
{
    void Awake()
    {
    }

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = transform.position + new Vector3(0, 25.0f * Time.deltaTime, 0);
    }

    public void Dano()
    {
        Debug.Log(Inicio_Batalha.posicaoInicial);
        transform.position = Inicio_Batalha.posicaoInicial;
        // The offset is applied after the reset, so a start at y 0 puts the object at y 20, and
        // Update keeps it rising from there.
        transform.position = transform.position + new Vector3(0, 20f, 0);
    }

    void SelfDestruction()
    {
        Debug.Log(Inicio_Batalha.posicaoInicial);
        transform.position = Inicio_Batalha.posicaoInicial;
        transform.position = transform.position + new Vector3(0, 20f, 0);
    }
}
