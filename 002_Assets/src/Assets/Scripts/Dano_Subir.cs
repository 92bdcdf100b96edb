/*
 * Rises steadily every frame, and Dano sends it back to Inicio_Batalha.posicialInicialInimigo so
 * the climb starts over.
 */
using UnityEngine;

public class Dano_Subir : MonoBehaviour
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
        // Multiplying by deltaTime gives 25 units per second at any frame rate.
        transform.position = transform.position + new Vector3(0, 25.0f * Time.deltaTime, 0);
    }

    public void Dano()
    {
        Debug.Log(Inicio_Batalha.posicialInicialInimigo);
        transform.position = Inicio_Batalha.posicialInicialInimigo;
    }

    void SelfDestruction()
    {
        Debug.Log(Inicio_Batalha.posicialInicialInimigo);
        transform.position = Inicio_Batalha.posicialInicialInimigo;
    }
}
