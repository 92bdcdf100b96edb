/*
 * Switches the fighter on the battlefield to the party slot this button is set to, unless that
 * slot is already fighting. trocarPersonagem copies the slot's stats, skills and names from
 * Dados_Batalha into the shared static fields of Inicio_Batalha and records the slot in
 * qualPersonagemEstaLutando. It then destroys every Player-tagged and Skill_Buff-tagged object and
 * spawns the slot's prefab from Resources at ladoPersonagem's position. Next it zeroes the buff
 * counters, refreshes the name, power and bars, and hides the panel. Finally it asks the
 * GameController's Inicio_Batalha to recompute fighting power. Picking the slot already fighting
 * instead shows audioErro for half a second.
 */
using UnityEngine;
using UnityEngine.UI;

public class Troca_Personagem : MonoBehaviour
{
    /// <summary>
    /// Panel hidden at the end of a successful switch; it stays open when the choice is rejected.
    /// </summary>
    public GameObject fecharPainel;
    // QUAL PERSONAGEM ESTÁ NESSE CLONE ?
    public int qualPersonagemSeraAtivo;
    /// <summary>
    /// Character code of the chosen slot, taken from Dados._perso1 to Dados._perso6, used to build
    /// the prefab name. If qualPersonagemSeraAtivo is outside 1 to 6, no branch sets it and the
    /// shared steps below use its previous value, 0 on first use.
    /// </summary>
    private int estePErsonagem;
    // CLONE COMPARTILHADO
    public Sprite imagem1;
    /// <summary>
    /// Its world position, read after it is activated, becomes Inicio_Batalha.posicaoInicial and so
    /// the spawn point of the new fighter.
    /// </summary>
    public GameObject ladoPersonagem;
    public Text  nomePersonagem;
    public Text  poderLutaPersonagem;

    public Image barraVidaPersonagem;
    public Image barraKIPersonagem;
    public GameObject audioErro;



    private void Awake()
    {
        // Off from load so that only a rejected choice switches it on, and cancelar switches it
        // off again.
        audioErro.SetActive(false);
    }

    /// <summary>
    /// Called by the button. The six slot branches are copies that differ only in the Dados._persoN
    /// and Dados_Batalha._persoNN fields they read, so a change to one assignment has to be
    /// repeated in all six.
    /// </summary>
    public void trocarPersonagem()
    {
        //SÓ TROCA DE PERSONAGEM SE FOR DIFERENTE DO ATUAL
        if (qualPersonagemSeraAtivo != Inicio_Batalha.qualPersonagemEstaLutando)
        {
            // PERSONAGEM 1
            if (qualPersonagemSeraAtivo == 1)
            {
                // Destroys a single Skill_Buff object; the loop further down destroys every object
                // with that tag.
                Destroy(GameObject.FindWithTag("Skill_Buff"));
                Inicio_Batalha.qualPersonagemEstaLutando = 1;
                // estePErsonagem and _persoPrincipal_Cod receive the same code; the first is kept
                // locally for the resource path.
                estePErsonagem = Dados._perso1;
                Inicio_Batalha._persoPrincipal_Cod = Dados._perso1;
                Inicio_Batalha._PersoPrincipal_Nome = Dados_Batalha._Perso01_Nome.ToString();

                // Base attack of the slot plus Inicio_Batalha.kiTransfer, so the transfer value
                // boosts whichever fighter comes in; for example attack 50 with kiTransfer 10
                // gives 60.
                Inicio_Batalha._persoPrincipal_Ataque = Dados_Batalha._perso01_Ataque + Inicio_Batalha.kiTransfer;
                Inicio_Batalha._persoPrincipal_Defesa = Dados_Batalha._perso01_Defesa;
                // Current and backup HP get the same value, so the incoming fighter starts at full
                // health; KI below is set the same way.
                Inicio_Batalha._persoPrincipal_HP = Dados_Batalha._perso01_HP;
                Inicio_Batalha._persoPrincipalBackup_HP = Dados_Batalha._perso01_HP;
                Inicio_Batalha._persoPrincipalBackup_KI = Dados_Batalha._perso01_KI;
                Inicio_Batalha._persoPrincipal_KI = Dados_Batalha._perso01_KI;
                Inicio_Batalha._persoPrincipal_PoderLuta = Dados_Batalha._perso01_PoderLuta;            

                Inicio_Batalha._persoPrincipal_Hab01 = Dados_Batalha._perso01_Hab01; // NORMAL
                Inicio_Batalha._persoPrincipal_Hab02 = Dados_Batalha._perso01_Hab02; // ESPECIAL
                Inicio_Batalha._persoPrincipal_Hab03 = Dados_Batalha._perso01_Hab03; // DEFESA
                Inicio_Batalha._persoPrincipal_Hab04 = Dados_Batalha._perso01_Hab04; // SKILL
                // Only skills 2 and 4 carry KI values and names, and skills 2 to 4 carry codes;
                // skill 1 has just its value.
                Inicio_Batalha._persoPrincipal_Hab02_KI = Dados_Batalha._perso01_Hab02_KI;
                Inicio_Batalha._persoPrincipal_Hab04_KI = Dados_Batalha._perso01_Hab04_KI;
                Inicio_Batalha._persoPrincipal_Hab02_Cod = Dados_Batalha._perso01_Hab02_Cod;
                Inicio_Batalha._persoPrincipal_Hab03_Cod = Dados_Batalha._perso01_Hab03_Cod;
                Inicio_Batalha._persoPrincipal_Hab04_Cod = Dados_Batalha._perso01_Hab04_Cod;


                Inicio_Batalha._PersoPrincipal_NomeHab02 = Dados_Batalha._Perso01_NomeHab02;
                Inicio_Batalha._PersoPrincipal_NomeHab04 = Dados_Batalha._Perso01_NomeHab04;
            }
            // PERSONAGEM 2
            if (qualPersonagemSeraAtivo == 2)
            {
                Destroy(GameObject.FindWithTag("Skill_Buff"));
                Inicio_Batalha.qualPersonagemEstaLutando = 2;
                estePErsonagem = Dados._perso2;

                Inicio_Batalha._persoPrincipal_Cod = Dados._perso2;
                Inicio_Batalha._PersoPrincipal_Nome = Dados_Batalha._Perso02_Nome.ToString();

                Inicio_Batalha._persoPrincipal_Ataque = Dados_Batalha._perso02_Ataque + Inicio_Batalha.kiTransfer;
                Inicio_Batalha._persoPrincipal_Defesa = Dados_Batalha._perso02_Defesa;
                Inicio_Batalha._persoPrincipal_HP = Dados_Batalha._perso02_HP;
                Inicio_Batalha._persoPrincipalBackup_HP = Dados_Batalha._perso02_HP;
                Inicio_Batalha._persoPrincipalBackup_KI = Dados_Batalha._perso02_KI;
                Inicio_Batalha._persoPrincipal_KI = Dados_Batalha._perso02_KI;
                Inicio_Batalha._persoPrincipal_PoderLuta = Dados_Batalha._perso02_PoderLuta;

                Inicio_Batalha._persoPrincipal_Hab01 = Dados_Batalha._perso02_Hab01; // NORMAL
                Inicio_Batalha._persoPrincipal_Hab02 = Dados_Batalha._perso02_Hab02; // ESPECIAL
                Inicio_Batalha._persoPrincipal_Hab03 = Dados_Batalha._perso02_Hab03; // DEFESA
                Inicio_Batalha._persoPrincipal_Hab04 = Dados_Batalha._perso02_Hab04; // SKILL
                Inicio_Batalha._persoPrincipal_Hab02_KI = Dados_Batalha._perso02_Hab02_KI;
                Inicio_Batalha._persoPrincipal_Hab04_KI = Dados_Batalha._perso02_Hab04_KI;
                Inicio_Batalha._persoPrincipal_Hab02_Cod = Dados_Batalha._perso02_Hab02_Cod;
                Inicio_Batalha._persoPrincipal_Hab03_Cod = Dados_Batalha._perso02_Hab03_Cod;
                Inicio_Batalha._persoPrincipal_Hab04_Cod = Dados_Batalha._perso02_Hab04_Cod;

                Inicio_Batalha._PersoPrincipal_NomeHab02 = Dados_Batalha._Perso02_NomeHab02;
                Inicio_Batalha._PersoPrincipal_NomeHab04 = Dados_Batalha._Perso02_NomeHab04;
            }
            // PERSONAGEM 3
            if (qualPersonagemSeraAtivo == 3)
            {
                Destroy(GameObject.FindWithTag("Skill_Buff"));
                Inicio_Batalha.qualPersonagemEstaLutando = 3;
                estePErsonagem = Dados._perso3;

                Inicio_Batalha._persoPrincipal_Cod = Dados._perso3;
                Inicio_Batalha._PersoPrincipal_Nome = Dados_Batalha._Perso03_Nome.ToString();

                Inicio_Batalha._persoPrincipal_Ataque = Dados_Batalha._perso03_Ataque + Inicio_Batalha.kiTransfer;
                Inicio_Batalha._persoPrincipal_Defesa = Dados_Batalha._perso03_Defesa;
                Inicio_Batalha._persoPrincipal_HP = Dados_Batalha._perso03_HP;
                Inicio_Batalha._persoPrincipalBackup_HP = Dados_Batalha._perso03_HP;
                Inicio_Batalha._persoPrincipalBackup_KI = Dados_Batalha._perso03_KI;
                Inicio_Batalha._persoPrincipal_KI = Dados_Batalha._perso03_KI;
                Inicio_Batalha._persoPrincipal_PoderLuta = Dados_Batalha._perso03_PoderLuta;

                Inicio_Batalha._persoPrincipal_Hab01 = Dados_Batalha._perso03_Hab01; // NORMAL
                Inicio_Batalha._persoPrincipal_Hab02 = Dados_Batalha._perso03_Hab02; // ESPECIAL
                Inicio_Batalha._persoPrincipal_Hab03 = Dados_Batalha._perso03_Hab03; // DEFESA
                Inicio_Batalha._persoPrincipal_Hab04 = Dados_Batalha._perso03_Hab04; // SKILL
                Inicio_Batalha._persoPrincipal_Hab02_KI = Dados_Batalha._perso03_Hab02_KI;
                Inicio_Batalha._persoPrincipal_Hab04_KI = Dados_Batalha._perso03_Hab04_KI;
                Inicio_Batalha._persoPrincipal_Hab02_Cod = Dados_Batalha._perso03_Hab02_Cod;
                Inicio_Batalha._persoPrincipal_Hab03_Cod = Dados_Batalha._perso03_Hab03_Cod;
                Inicio_Batalha._persoPrincipal_Hab04_Cod = Dados_Batalha._perso03_Hab04_Cod;

                Inicio_Batalha._PersoPrincipal_NomeHab02 = Dados_Batalha._Perso03_NomeHab02;
                Inicio_Batalha._PersoPrincipal_NomeHab04 = Dados_Batalha._Perso03_NomeHab04;
            }
            // PERSONAGEM 4
            if (qualPersonagemSeraAtivo == 4)
            {
                Destroy(GameObject.FindWithTag("Skill_Buff"));
                Inicio_Batalha.qualPersonagemEstaLutando = 4;
                estePErsonagem = Dados._perso4;

                Inicio_Batalha._persoPrincipal_Cod = Dados._perso4;
                Inicio_Batalha._PersoPrincipal_Nome = Dados_Batalha._Perso04_Nome.ToString();

                Inicio_Batalha._persoPrincipal_Ataque = Dados_Batalha._perso04_Ataque + Inicio_Batalha.kiTransfer;
                Inicio_Batalha._persoPrincipal_Defesa = Dados_Batalha._perso04_Defesa;
                Inicio_Batalha._persoPrincipal_HP = Dados_Batalha._perso04_HP;
                Inicio_Batalha._persoPrincipalBackup_HP = Dados_Batalha._perso04_HP;
                Inicio_Batalha._persoPrincipalBackup_KI = Dados_Batalha._perso04_KI;
                Inicio_Batalha._persoPrincipal_KI = Dados_Batalha._perso04_KI;
                Inicio_Batalha._persoPrincipal_PoderLuta = Dados_Batalha._perso04_PoderLuta;

                Inicio_Batalha._persoPrincipal_Hab01 = Dados_Batalha._perso04_Hab01; // NORMAL
                Inicio_Batalha._persoPrincipal_Hab02 = Dados_Batalha._perso04_Hab02; // ESPECIAL
                Inicio_Batalha._persoPrincipal_Hab03 = Dados_Batalha._perso04_Hab03; // DEFESA
                Inicio_Batalha._persoPrincipal_Hab04 = Dados_Batalha._perso04_Hab04; // SKILL
                Inicio_Batalha._persoPrincipal_Hab02_KI = Dados_Batalha._perso04_Hab02_KI;
                Inicio_Batalha._persoPrincipal_Hab04_KI = Dados_Batalha._perso04_Hab04_KI;
                Inicio_Batalha._persoPrincipal_Hab02_Cod = Dados_Batalha._perso04_Hab02_Cod;
                Inicio_Batalha._persoPrincipal_Hab03_Cod = Dados_Batalha._perso04_Hab03_Cod;
                Inicio_Batalha._persoPrincipal_Hab04_Cod = Dados_Batalha._perso04_Hab04_Cod;

                Inicio_Batalha._PersoPrincipal_NomeHab02 = Dados_Batalha._Perso04_NomeHab02;
                Inicio_Batalha._PersoPrincipal_NomeHab04 = Dados_Batalha._Perso04_NomeHab04;
            }
            // PERSONAGEM 5
            if (qualPersonagemSeraAtivo == 5)
            {
                Destroy(GameObject.FindWithTag("Skill_Buff"));
                Inicio_Batalha.qualPersonagemEstaLutando = 5;
                estePErsonagem = Dados._perso5;

                Inicio_Batalha._persoPrincipal_Cod = Dados._perso5;
                Inicio_Batalha._PersoPrincipal_Nome = Dados_Batalha._Perso05_Nome.ToString();

                Inicio_Batalha._persoPrincipal_Ataque = Dados_Batalha._perso05_Ataque + Inicio_Batalha.kiTransfer;
                Inicio_Batalha._persoPrincipal_Defesa = Dados_Batalha._perso05_Defesa;
                Inicio_Batalha._persoPrincipal_HP = Dados_Batalha._perso05_HP;
                Inicio_Batalha._persoPrincipalBackup_HP = Dados_Batalha._perso05_HP;
                Inicio_Batalha._persoPrincipalBackup_KI = Dados_Batalha._perso05_KI;
                Inicio_Batalha._persoPrincipal_KI = Dados_Batalha._perso05_KI;
                Inicio_Batalha._persoPrincipal_PoderLuta = Dados_Batalha._perso05_PoderLuta;

                Inicio_Batalha._persoPrincipal_Hab01 = Dados_Batalha._perso05_Hab01; // NORMAL
                Inicio_Batalha._persoPrincipal_Hab02 = Dados_Batalha._perso05_Hab02; // ESPECIAL
                Inicio_Batalha._persoPrincipal_Hab03 = Dados_Batalha._perso05_Hab03; // DEFESA
                Inicio_Batalha._persoPrincipal_Hab04 = Dados_Batalha._perso05_Hab04; // SKILL
                Inicio_Batalha._persoPrincipal_Hab02_KI = Dados_Batalha._perso05_Hab02_KI;
                Inicio_Batalha._persoPrincipal_Hab04_KI = Dados_Batalha._perso05_Hab04_KI;
                Inicio_Batalha._persoPrincipal_Hab02_Cod = Dados_Batalha._perso05_Hab02_Cod;
                Inicio_Batalha._persoPrincipal_Hab03_Cod = Dados_Batalha._perso05_Hab03_Cod;
                Inicio_Batalha._persoPrincipal_Hab04_Cod = Dados_Batalha._perso05_Hab04_Cod;

                Inicio_Batalha._PersoPrincipal_NomeHab02 = Dados_Batalha._Perso05_NomeHab02;
                Inicio_Batalha._PersoPrincipal_NomeHab04 = Dados_Batalha._Perso05_NomeHab04;
            }
            // PERSONAGEM 6
            if (qualPersonagemSeraAtivo == 6)
            {
                Destroy(GameObject.FindWithTag("Skill_Buff"));
                Inicio_Batalha.qualPersonagemEstaLutando = 6;
                estePErsonagem = Dados._perso6;

                Inicio_Batalha._persoPrincipal_Cod = Dados._perso6;
                Inicio_Batalha._PersoPrincipal_Nome = Dados_Batalha._Perso06_Nome.ToString();

                Inicio_Batalha._persoPrincipal_Ataque = Dados_Batalha._perso06_Ataque + Inicio_Batalha.kiTransfer;
                Inicio_Batalha._persoPrincipal_Defesa = Dados_Batalha._perso06_Defesa;
                Inicio_Batalha._persoPrincipal_HP = Dados_Batalha._perso06_HP;
                Inicio_Batalha._persoPrincipalBackup_HP = Dados_Batalha._perso06_HP;
                Inicio_Batalha._persoPrincipalBackup_KI = Dados_Batalha._perso06_KI;
                Inicio_Batalha._persoPrincipal_KI = Dados_Batalha._perso06_KI;
                Inicio_Batalha._persoPrincipal_PoderLuta = Dados_Batalha._perso06_PoderLuta;

                Inicio_Batalha._persoPrincipal_Hab01 = Dados_Batalha._perso06_Hab01; // NORMAL
                Inicio_Batalha._persoPrincipal_Hab02 = Dados_Batalha._perso06_Hab02; // ESPECIAL
                Inicio_Batalha._persoPrincipal_Hab03 = Dados_Batalha._perso06_Hab03; // DEFESA
                Inicio_Batalha._persoPrincipal_Hab04 = Dados_Batalha._perso06_Hab04; // SKILL
                Inicio_Batalha._persoPrincipal_Hab02_KI = Dados_Batalha._perso06_Hab02_KI;
                Inicio_Batalha._persoPrincipal_Hab04_KI = Dados_Batalha._perso06_Hab04_KI;
                Inicio_Batalha._persoPrincipal_Hab02_Cod = Dados_Batalha._perso06_Hab02_Cod;
                Inicio_Batalha._persoPrincipal_Hab03_Cod = Dados_Batalha._perso06_Hab03_Cod;
                Inicio_Batalha._persoPrincipal_Hab04_Cod = Dados_Batalha._perso06_Hab04_Cod;

                Inicio_Batalha._PersoPrincipal_NomeHab02 = Dados_Batalha._Perso06_NomeHab02;
                Inicio_Batalha._PersoPrincipal_NomeHab04 = Dados_Batalha._Perso06_NomeHab04;
            }

            Debug.Log("Trocando de Personagem!");
            // TROCOU DE PERSONAGEM
            ladoPersonagem.SetActive(true);
            // These flags belong to other battle scripts; clearing them here means those scripts
            // read false after the switch.
            Inicio_Batalha.clone01 = false;
            Defesa.clone02 = false;
            Ataque_Especial.clone02 = false;
            Ataque_Normal.clone02 = false;
            // Read right after ladoPersonagem is activated and applied below as the new clone's
            // world position.
            Inicio_Batalha.posicaoInicial = ladoPersonagem.transform.position;

            string pathName = string.Empty;

            // Left-pads the code with zeros to four characters for the resource name: 7 gives
            // 0007, 42 gives 0042, 123 gives 0123, and 1234 or more is used as is.
            if(estePErsonagem <10)
            {  pathName = "000" + estePErsonagem.ToString();}
            else if (estePErsonagem >=10 && estePErsonagem <100)
            { pathName = "00" + estePErsonagem.ToString();  }
            else if (estePErsonagem >= 100 && estePErsonagem < 1000)
            { pathName = "0" + estePErsonagem.ToString(); }
            else
            { pathName = estePErsonagem.ToString();  }

            // Player objects are collected before the new clone is instantiated, so the new
            // fighter is not in this array and is not destroyed by the loop.
            GameObject[] objects = GameObject.FindGameObjectsWithTag("Player");
            for (int i = 0; i < objects.Length; i++)
            {
                Destroy(objects[i]);
                Debug.Log("Destruir Personagens");
            }
            // Instantiated at the origin, then parented under the object named Personagem with
            // unit local scale; the position is assigned last, so the fighter ends at
            // posicaoInicial in world space whatever the parent's transform is.
            GameObject clone3 = Instantiate(Resources.Load("Batalha/Guerreiros/" + pathName), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
            clone3.transform.SetParent(GameObject.Find("Personagem").transform);
            clone3.transform.localScale = new Vector3(1, 1, 1);
            clone3.transform.position = Inicio_Batalha.posicaoInicial;

            // CASO ELE MUDE DE PERSONAGEM NO MEIO DE UM PODEROSO SUPER TRIADICO FINAL
            Inicio_Batalha.qtdeBuff = 0;
            Inicio_Batalha.solarFlare = 0;
            Inicio_Batalha.genkidamaPoder = 0;

            // DADOS DO PERSONAGEM
            nomePersonagem.text = Inicio_Batalha._PersoPrincipal_Nome.ToString();
            poderLutaPersonagem.text = Inicio_Batalha._persoPrincipal_PoderLuta.ToString();
            // Both bars are refilled to full, matching HP and KI having been reset to the slot's
            // full values above.
            barraVidaPersonagem.fillAmount = 1.0f;
            barraKIPersonagem.fillAmount = 1.0f;


            fecharPainel.SetActive(false);
            // destroy BUFF ATIVO
            GameObject[] buff = GameObject.FindGameObjectsWithTag("Skill_Buff");
            for (int i = 0; i < buff.Length; i++)
            {
                Destroy(buff[i]);
                Debug.Log("Destruir Skill Buf");
            }

            // Runs last so poderLutaCalcula reads the stats just copied into Inicio_Batalha; it
            // needs a GameController-tagged object that carries an Inicio_Batalha component.
            GameObject.FindGameObjectWithTag("GameController").GetComponent<Inicio_Batalha>().poderLutaCalcula();
        }
        else
        {
            //PERSONAGEM JÁ ESTÁ LUTANDO
            audioErro.SetActive(true);
            // Invoke finds the method by its name, so renaming cancelar without updating this
            // string leaves audioErro switched on.
            Invoke("cancelar", 0.5f);
        }
    }

    /// <summary>
    /// Hides the error object half a second after a rejected choice, so the next rejection can
    /// activate it again.
    /// </summary>
    public void cancelar()
    {
        audioErro.SetActive(false);

    }
}
