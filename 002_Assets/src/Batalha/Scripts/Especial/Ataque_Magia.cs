/*
 * Battle skill handlers for the partial Ataque_Magia component, each run when one public Skill_
 * method is called. Most handlers spawn an effect prefab under the "Personagem" object and an
 * audio prefab under "Personagem_Skill". They then change static battle stats held on
 * Inicio_Batalha and raise its carregaEspecial counter. Next they call the bar and power refresh
 * helpers, and finally schedule voltarAtaque by name. Two handlers instead show painelAdivinhacao
 * with the sprite of Dados_Batalha._Inimigo_DropItemCod in ItemDrop, and hide the panel two
 * seconds later. Because the stats are static, repeated uses compound: each doubling acts on the
 * value left by the previous call.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Ataque_Magia : MonoBehaviour
{
    /// <summary>
    /// Spawns its effect and audio, makes the enemy status penalty grow and the player's KI shrink,
    /// adds special charge, refreshes the bars and returns to attack mode after 1.5 seconds.
    /// </summary>
    public void Skill_0392()
    {
        string codSkill = "0392";
        // The prefab path is built from codSkill. If no asset exists at that path, Resources.Load
        // returns null and Instantiate throws, so the steps after this line never run.
        GameObject objPrefab = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_" + codSkill), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        // GameObject.Find only sees active objects. The "Personagem" object must be active and
        // uniquely named, or the effect is attached to the wrong parent or Find returns null.
        objPrefab.transform.SetParent(GameObject.Find("Personagem").transform);
        // Scale is set after parenting, so it is relative to the parent's scale rather than to the
        // world.
        objPrefab.transform.localScale = new Vector3(1, 1, 1);
        // Position is assigned in world space after parenting, so the effect always lands 25 units
        // above posicaoInicial whatever the parent's transform is.
        objPrefab.transform.position = posicaoInicial;
        objPrefab.transform.position += new Vector3(0, 25, 0);

        // The audio object is parented with its world position kept at the origin. Only its parent
        // and scale are changed.
        GameObject objAudio = Instantiate(Resources.Load("Habilidades/Audio/Audio_" + codSkill), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        objAudio.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
        objAudio.transform.localScale = new Vector3(1, 1, 1);

        Debug.Log("Coord Skill: " + posicialInicialSkillPerso);

        decimal aumentoAtaque = 0;
        // Adds 15 percent of the enemy's attack to Inicio_Batalha._InimigoDiminuiStatus, using
        // decimal arithmetic so there is no integer truncation. For example, an enemy attack of 80
        // adds 12.
        aumentoAtaque = Dados_Batalha._Inimigo_Ataque * 15;
        aumentoAtaque = aumentoAtaque / 100;
        Inicio_Batalha._InimigoDiminuiStatus += aumentoAtaque;

        // Spends 30 percent of the current KI, and here there is no inityEnergy check. For
        // example, KI 200 has 60 deducted and drops to 140.
        aumentoAtaque = Inicio_Batalha._persoPrincipal_KI * 30;
        aumentoAtaque = aumentoAtaque / 100;
        Inicio_Batalha._persoPrincipal_KI -= aumentoAtaque;

        // The +2 only applies while the charge is at most 10, so the counter can end at 12 at most
        // through this path. For example, 10 becomes 12, while 11 stays 11.
        if (Inicio_Batalha.carregaEspecial <= 10)
        {
            Inicio_Batalha.carregaEspecial = Inicio_Batalha.carregaEspecial + 2;
        }

        // The helpers run after every stat change above, so whatever they read sees the updated
        // values.
        aumentarBarraEspecial();
        diminuirBarraKiPersonagem();
        diminuirBarraVidaPersonagem();
        poderLutaCalcula();
        Debug.Log("Usou kaioken!");

        // Invoke finds voltarAtaque by name at runtime, so renaming that method breaks this call
        // without a compile error.
        Invoke("voltarAtaque", 1.5f);
    }

    /// <summary>
    /// Target of the name-based Invoke calls in Skill_0463 and Skill_0571. It hides the panel those
    /// skills open.
    /// </summary>
    public void fecharpainelAdivinho()
    {
        painelAdivinhacao.SetActive(false);
    }

    /// <summary>
    /// Shows the panel with the enemy's drop item and plays audio loaded with code "0571". It also
    /// adds special charge but changes no other stat, and it calls only aumentarBarraEspecial among
    /// the refresh helpers.
    /// </summary>
    public void Skill_0463()
    {
        string codSkill = "0571";
        painelAdivinhacao.SetActive(true);

        // Schedules the panel to hide two seconds after it opened, using the same delay as the
        // voltarAtaque call at the end.
        Invoke("fecharpainelAdivinho", 2f);

        GameObject objAudio = Instantiate(Resources.Load("Habilidades/Audio/Audio_" + codSkill), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        objAudio.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
        objAudio.transform.localScale = new Vector3(1, 1, 1);

        Debug.Log("Coord Skill: " + posicialInicialSkillPerso);

        if (Inicio_Batalha.carregaEspecial <= 10)
        {
            Inicio_Batalha.carregaEspecial = Inicio_Batalha.carregaEspecial + 2;
        }

        {
            // Pads the drop item code to three digits to form the sprite name. For example, 7
            // gives "_007", 42 gives "_042" and 123 gives "_123". Codes of 1000 or more are used
            // unpadded.
            if (Dados_Batalha._Inimigo_DropItemCod < 10)
            {
                imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_00" + Dados_Batalha._Inimigo_DropItemCod.ToString());
                // If no sprite matches the name, Resources.Load<Sprite> yields null and ItemDrop
                // shows no image.
                ItemDrop.sprite = imagem1;
            }
            else if (Dados_Batalha._Inimigo_DropItemCod >= 10 && Dados_Batalha._Inimigo_DropItemCod < 100)
            {
                imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_0" + Dados_Batalha._Inimigo_DropItemCod.ToString());
                ItemDrop.sprite = imagem1;
            }
            else
            {
                imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_" + Dados_Batalha._Inimigo_DropItemCod.ToString());
                ItemDrop.sprite = imagem1;
            }
        }

        aumentarBarraEspecial();

        Debug.Log("Usou Oracle Vision!");

        Invoke("voltarAtaque", 2f);
    }

    /// <summary>
    /// Follows the same steps as Skill_0463: panel, audio "0571", +2 charge when the charge is at
    /// most 10, drop sprite and a two-second return. Only the log text differs.
    /// </summary>
    public void Skill_0571()
    {
        string codSkill = "0571";
        painelAdivinhacao.SetActive(true);

        Invoke("fecharpainelAdivinho", 2f);

        GameObject objAudio = Instantiate(Resources.Load("Habilidades/Audio/Audio_" + codSkill), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        objAudio.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
        objAudio.transform.localScale = new Vector3(1, 1, 1);

        Debug.Log("Coord Skill: " + posicialInicialSkillPerso);

        if (Inicio_Batalha.carregaEspecial <= 10)
        {
            Inicio_Batalha.carregaEspecial = Inicio_Batalha.carregaEspecial + 2;
        }

        {
            if (Dados_Batalha._Inimigo_DropItemCod < 10)
            {
                imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_00" + Dados_Batalha._Inimigo_DropItemCod.ToString());
                ItemDrop.sprite = imagem1;
            }
            else if (Dados_Batalha._Inimigo_DropItemCod >= 10 && Dados_Batalha._Inimigo_DropItemCod < 100)
            {
                imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_0" + Dados_Batalha._Inimigo_DropItemCod.ToString());
                ItemDrop.sprite = imagem1;
            }
            else
            {
                imagem1 = Resources.Load<Sprite>("Itens/ListaMeus_Itens_" + Dados_Batalha._Inimigo_DropItemCod.ToString());
                ItemDrop.sprite = imagem1;
            }
        }

        aumentarBarraEspecial();

        Debug.Log("Usou Divination!");

        Invoke("voltarAtaque", 2f);
    }

    /// <summary>
    /// Besides the usual effect and audio, it counts a use in Inicio_Batalha.genkidamaPoder and
    /// charges the special bar by 4 instead of 2.
    /// </summary>
    public void Skill_0572()
    {
        string codSkill = "0572";
        GameObject objPrefab = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_" + codSkill), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        objPrefab.transform.SetParent(GameObject.Find("Personagem").transform);
        objPrefab.transform.localScale = new Vector3(1, 1, 1);
        objPrefab.transform.position = posicaoInicial;
        objPrefab.transform.position += new Vector3(0, 25, 0);

        GameObject objAudio = Instantiate(Resources.Load("Habilidades/Audio/Audio_" + codSkill), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        objAudio.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
        objAudio.transform.localScale = new Vector3(1, 1, 1);

        Debug.Log("Coord Skill: " + posicialInicialSkillPerso);


        // A plain counter increment, so each call adds exactly one no matter how many uses came
        // before.
        Inicio_Batalha.genkidamaPoder++;

        decimal aumentoAtaque = 0;
        // Costs 30 percent of the current KI, again without checking inityEnergy.
        aumentoAtaque = Inicio_Batalha._persoPrincipal_KI * 30;
        aumentoAtaque = aumentoAtaque / 100;
        Inicio_Batalha._persoPrincipal_KI -= aumentoAtaque;

        if (Inicio_Batalha.carregaEspecial <= 10)
        {
            // With the at-most-10 check, the counter can reach 14 at most from this path. For
            // example, 10 becomes 14.
            Inicio_Batalha.carregaEspecial = Inicio_Batalha.carregaEspecial + 4;
        }

        aumentarBarraEspecial();
        diminuirBarraKiPersonagem();
        diminuirBarraVidaPersonagem();
        poderLutaCalcula();
        Debug.Log("Usou Give my Energy!");

        Invoke("voltarAtaque", 2f);
    } 

    /// <summary>
    /// Fills the special counter to 10 and burns most of the KI, with both the prefab and the scale
    /// fixed rather than taken from codSkill.
    /// </summary>
    public void Skill_0573()
    {
        string codSkill = "0573";
        // The prefab name is fixed here and not built from codSkill, while the audio below still
        // uses codSkill.
        GameObject objPrefab = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_KI_Full_Power"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        objPrefab.transform.SetParent(GameObject.Find("Personagem").transform);
        objPrefab.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
        objPrefab.transform.position = posicaoInicial;
        objPrefab.transform.position += new Vector3(0, 25, 0);

        GameObject objAudio = Instantiate(Resources.Load("Habilidades/Audio/Audio_" + codSkill), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        objAudio.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
        objAudio.transform.localScale = new Vector3(1, 1, 1);

        Debug.Log("Coord Skill: " + posicialInicialSkillPerso);


        decimal aumentoAtaque = 0;
        // The cost is 90 percent of the current KI. For example, KI 500 loses 450 and leaves 50.
        aumentoAtaque = Inicio_Batalha._persoPrincipal_KI * 90;
        aumentoAtaque = aumentoAtaque / 100;

        // While Inicio_Batalha.inityEnergy is true, the KI cost is computed but not charged.
        if (!Inicio_Batalha.inityEnergy)
        {
            Inicio_Batalha._persoPrincipal_KI -= aumentoAtaque;
        }

        if (Inicio_Batalha.carregaEspecial <= 10)
        {
            // Raises any charge at or below 10 straight to 10, so 3 becomes 10. A value above 10
            // is left as it is.
            Inicio_Batalha.carregaEspecial = 10;
        }



        aumentarBarraEspecial();
        diminuirBarraKiPersonagem();
        diminuirBarraVidaPersonagem();
        poderLutaCalcula();
        Debug.Log("Usou Kakarot!");

        Invoke("voltarAtaque", 2f);
    }

    /// <summary>
    /// Triples the player's attack and spends 30 percent of the KI, which is charged whatever
    /// inityEnergy holds.
    /// </summary>
    public void Skill_0574()
    {
        string codSkill = "0574";
        GameObject objPrefab = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_KI_Broly"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        objPrefab.transform.SetParent(GameObject.Find("Personagem").transform);
        objPrefab.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        objPrefab.transform.position = posicaoInicial;
        objPrefab.transform.position += new Vector3(0, 25, 0);

        GameObject objAudio = Instantiate(Resources.Load("Habilidades/Audio/Audio_" + codSkill), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        objAudio.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
        objAudio.transform.localScale = new Vector3(1, 1, 1);

        Debug.Log("Coord Skill: " + posicialInicialSkillPerso);


        decimal aumentoAtaque = 0;
        // Adding twice the value to itself triples it, so an attack of 100 becomes 300. Two uses
        // give 900.
        Inicio_Batalha._persoPrincipal_Ataque += (Inicio_Batalha._persoPrincipal_Ataque * 2);

        aumentoAtaque = Inicio_Batalha._persoPrincipal_KI * 30;
        aumentoAtaque = aumentoAtaque / 100;
        Inicio_Batalha._persoPrincipal_KI -= aumentoAtaque;

        if (Inicio_Batalha.carregaEspecial <= 10)
        {
            Inicio_Batalha.carregaEspecial = Inicio_Batalha.carregaEspecial + 2;
        }

        aumentarBarraEspecial();
        diminuirBarraKiPersonagem();
        diminuirBarraVidaPersonagem();
        poderLutaCalcula();
        Debug.Log("Usou Kakarot!");

        Invoke("voltarAtaque", 2f);
    }

    /// <summary>
    /// Has the same effects as Skill_0574 but with a 50 percent KI cost.
    /// </summary>
    public void Skill_0607()
    {
        string codSkill = "0607";
        GameObject objPrefab = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_KI_Broly"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        objPrefab.transform.SetParent(GameObject.Find("Personagem").transform);
        objPrefab.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        objPrefab.transform.position = posicaoInicial;
        objPrefab.transform.position += new Vector3(0, 25, 0);

        GameObject objAudio = Instantiate(Resources.Load("Habilidades/Audio/Audio_" + codSkill), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        objAudio.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
        objAudio.transform.localScale = new Vector3(1, 1, 1);

        Debug.Log("Coord Skill: " + posicialInicialSkillPerso);


        decimal aumentoAtaque = 0;
        Inicio_Batalha._persoPrincipal_Ataque += (Inicio_Batalha._persoPrincipal_Ataque * 2);

        // For example, KI 300 loses 150 and leaves 150.
        aumentoAtaque = Inicio_Batalha._persoPrincipal_KI * 50;
        aumentoAtaque = aumentoAtaque / 100;
        Inicio_Batalha._persoPrincipal_KI -= aumentoAtaque;

        if (Inicio_Batalha.carregaEspecial <= 10)
        {
            Inicio_Batalha.carregaEspecial = Inicio_Batalha.carregaEspecial + 2;
        }

        aumentarBarraEspecial();
        diminuirBarraKiPersonagem();
        diminuirBarraVidaPersonagem();
        poderLutaCalcula();
        Debug.Log("Usou Kakarot!");

        Invoke("voltarAtaque", 2f);
    }

    /// <summary>
    /// Doubles the attack and spends 90 percent of the KI unless inityEnergy is set. It also sets
    /// the special counter to 10 if it is at most 10. The prefab is fixed, and its audio is loaded
    /// with code "0573".
    /// </summary>
    public void Skill_0577()
    {
        string codSkill = "0573";
        GameObject objPrefab = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_KI_Power_Limit"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        objPrefab.transform.SetParent(GameObject.Find("Personagem").transform);
        objPrefab.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
        objPrefab.transform.position = posicaoInicial;
        objPrefab.transform.position += new Vector3(0, 25, 0);

        GameObject objAudio = Instantiate(Resources.Load("Habilidades/Audio/Audio_" + codSkill), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        objAudio.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
        objAudio.transform.localScale = new Vector3(1, 1, 1);

        Debug.Log("Coord Skill: " + posicialInicialSkillPerso);

        decimal aumentoAtaque = 0;
        // Adding the value to itself doubles it, so an attack of 100 becomes 200.
        Inicio_Batalha._persoPrincipal_Ataque += (Inicio_Batalha._persoPrincipal_Ataque);

        aumentoAtaque = Inicio_Batalha._persoPrincipal_KI * 90;
        aumentoAtaque = aumentoAtaque / 100;
        if (!Inicio_Batalha.inityEnergy)
        {
            Inicio_Batalha._persoPrincipal_KI -= aumentoAtaque;
        }

        if (Inicio_Batalha.carregaEspecial <= 10)
        {
            Inicio_Batalha.carregaEspecial = 10;
        }

        aumentarBarraEspecial();
        diminuirBarraKiPersonagem();
        diminuirBarraVidaPersonagem();
        poderLutaCalcula();
        Debug.Log("Usou Power Limit!");

        Invoke("voltarAtaque", 2f);
    }

    /// <summary>
    /// Doubles the defense instead of the attack, with an 80 percent KI cost that is skipped while
    /// inityEnergy is true.
    /// </summary>
    public void Skill_0578()
    {
        string codSkill = "0573";
        GameObject objPrefab = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_KI_Power_Limit"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        objPrefab.transform.SetParent(GameObject.Find("Personagem").transform);
        objPrefab.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
        objPrefab.transform.position = posicaoInicial;
        objPrefab.transform.position += new Vector3(0, 25, 0);

        GameObject objAudio = Instantiate(Resources.Load("Habilidades/Audio/Audio_" + codSkill), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        objAudio.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
        objAudio.transform.localScale = new Vector3(1, 1, 1);

        Debug.Log("Coord Skill: " + posicialInicialSkillPerso);


        decimal aumentoAtaque = 0;
        Inicio_Batalha._persoPrincipal_Defesa += (Inicio_Batalha._persoPrincipal_Defesa);

        // For example, KI 400 loses 320 and leaves 80.
        aumentoAtaque = Inicio_Batalha._persoPrincipal_KI * 80;
        aumentoAtaque = aumentoAtaque / 100;
        if (!Inicio_Batalha.inityEnergy)
        {
            Inicio_Batalha._persoPrincipal_KI -= aumentoAtaque;
        }

        if (Inicio_Batalha.carregaEspecial <= 10)
        {
            Inicio_Batalha.carregaEspecial = 10;
        }

        aumentarBarraEspecial();
        diminuirBarraKiPersonagem();
        diminuirBarraVidaPersonagem();
        poderLutaCalcula();
        Debug.Log("Usou Saiyan soul!");

        Invoke("voltarAtaque", 2f);
    }

    /// <summary>
    /// Triples the defense, spends 30 percent of the KI unless inityEnergy is set, and adds 2 to a
    /// charge at most 10.
    /// </summary>
    public void Skill_0502()
    {
        string codSkill = "0573";
        GameObject objPrefab = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_KI_Power_Limit"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        objPrefab.transform.SetParent(GameObject.Find("Personagem").transform);
        objPrefab.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
        objPrefab.transform.position = posicaoInicial;
        objPrefab.transform.position += new Vector3(0, 25, 0);

        GameObject objAudio = Instantiate(Resources.Load("Habilidades/Audio/Audio_" + codSkill), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        objAudio.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
        objAudio.transform.localScale = new Vector3(1, 1, 1);

        Debug.Log("Coord Skill: " + posicialInicialSkillPerso);


        decimal aumentoAtaque = 0;
        // For example, a defense of 50 becomes 150.
        Inicio_Batalha._persoPrincipal_Defesa += (Inicio_Batalha._persoPrincipal_Defesa * 2);

        aumentoAtaque = Inicio_Batalha._persoPrincipal_KI * 30;
        aumentoAtaque = aumentoAtaque / 100;
        if (!Inicio_Batalha.inityEnergy)
        {
            Inicio_Batalha._persoPrincipal_KI -= aumentoAtaque;
        }

        if (Inicio_Batalha.carregaEspecial <= 10)
        {
            Inicio_Batalha.carregaEspecial = Inicio_Batalha.carregaEspecial + 2;
        }

        aumentarBarraEspecial();
        diminuirBarraKiPersonagem();
        diminuirBarraVidaPersonagem();
        poderLutaCalcula();
        Debug.Log("Usou Saiyan soul!");

        Invoke("voltarAtaque", 2f);
    }

    /// <summary>
    /// Doubles both attack and defense and heals by 20 percent of the backed-up HP. It costs no KI
    /// at all.
    /// </summary>
    public void Skill_0603()
    {
        string codSkill = "0603";
        GameObject objPrefab = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_KI_Full_Power"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        objPrefab.transform.SetParent(GameObject.Find("Personagem").transform);
        objPrefab.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
        objPrefab.transform.position = posicaoInicial;
        objPrefab.transform.position += new Vector3(0, 25, 0);

        GameObject objAudio = Instantiate(Resources.Load("Habilidades/Audio/Audio_" + codSkill), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        objAudio.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
        objAudio.transform.localScale = new Vector3(1, 1, 1);

        Debug.Log("Coord Skill: " + posicialInicialSkillPerso);


        decimal aumentoAtaque = 0;
        Inicio_Batalha._persoPrincipal_Ataque += (Inicio_Batalha._persoPrincipal_Ataque);
        Inicio_Batalha._persoPrincipal_Defesa += (Inicio_Batalha._persoPrincipal_Defesa);

        // The heal comes from _persoPrincipalBackup_HP and not from the current HP, so it is the
        // same amount on every use. For example, a backup of 500 gives +100 each time. No upper
        // bound is applied here.
        aumentoAtaque = Inicio_Batalha._persoPrincipalBackup_HP * 2;
        aumentoAtaque = aumentoAtaque / 10;

        Inicio_Batalha._persoPrincipal_HP += aumentoAtaque;

        // Unlike the other skills, this +1 has no at-most-10 check, so repeated uses keep raising
        // the counter.
        Inicio_Batalha.carregaEspecial += 1;

        aumentarBarraEspecial();
        diminuirBarraKiPersonagem();
        diminuirBarraVidaPersonagem();
        poderLutaCalcula();
        Debug.Log("Usou protect the future!");

        Invoke("voltarAtaque", 2f);
    }

    /// <summary>
    /// Applies the same stat changes as Skill_0603 but spawns no effect prefab, only audio loaded
    /// with code "0181".
    /// </summary>
    public void Skill_0579()
    {
        string codSkill = "0181";

        GameObject objAudio = Instantiate(Resources.Load("Habilidades/Audio/Audio_" + codSkill), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        objAudio.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
        objAudio.transform.localScale = new Vector3(1, 1, 1);

        Debug.Log("Coord Skill: " + posicialInicialSkillPerso);


        decimal aumentoAtaque = 0;
        Inicio_Batalha._persoPrincipal_Ataque += (Inicio_Batalha._persoPrincipal_Ataque);
        Inicio_Batalha._persoPrincipal_Defesa += (Inicio_Batalha._persoPrincipal_Defesa);

        aumentoAtaque = Inicio_Batalha._persoPrincipalBackup_HP * 2;
        aumentoAtaque = aumentoAtaque / 10;

        Inicio_Batalha._persoPrincipal_HP += aumentoAtaque;

        Inicio_Batalha.carregaEspecial += 1;

        aumentarBarraEspecial();
        diminuirBarraKiPersonagem();
        diminuirBarraVidaPersonagem();
        poderLutaCalcula();
        Debug.Log("Usou protect the future!");

        Invoke("voltarAtaque", 2f);
    }

    /// <summary>
    /// Doubles attack and defense and spends 30 percent of the KI unless inityEnergy is set. It
    /// then adds 2 to a charge at most 10.
    /// </summary>
    public void Skill_0604()
    {
        string codSkill = "0573";
        GameObject objPrefab = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_KI_Dark"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        objPrefab.transform.SetParent(GameObject.Find("Personagem").transform);
        objPrefab.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        objPrefab.transform.position = posicaoInicial;
        objPrefab.transform.position += new Vector3(0, 25, 0);

        GameObject objAudio = Instantiate(Resources.Load("Habilidades/Audio/Audio_" + codSkill), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        objAudio.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
        objAudio.transform.localScale = new Vector3(1, 1, 1);

        Debug.Log("Coord Skill: " + posicialInicialSkillPerso);


        decimal aumentoAtaque = 0;
        Inicio_Batalha._persoPrincipal_Ataque += (Inicio_Batalha._persoPrincipal_Ataque);

        aumentoAtaque = 0;
        // Multiplying by 1 and adding doubles the defense, so 80 becomes 160.
        aumentoAtaque = Inicio_Batalha._persoPrincipal_Defesa * 1;
        Inicio_Batalha._persoPrincipal_Defesa += aumentoAtaque;

        aumentoAtaque = Inicio_Batalha._persoPrincipal_KI * 30;
        aumentoAtaque = aumentoAtaque / 100;
        if (!Inicio_Batalha.inityEnergy)
        {
            Inicio_Batalha._persoPrincipal_KI -= aumentoAtaque;
        }

        if (Inicio_Batalha.carregaEspecial <= 10)
        {
            Inicio_Batalha.carregaEspecial = Inicio_Batalha.carregaEspecial + 2;
        }

        aumentarBarraEspecial();
        diminuirBarraKiPersonagem();
        diminuirBarraVidaPersonagem();
        poderLutaCalcula();
        Debug.Log("Usou Kakarot!");

        Invoke("voltarAtaque", 2f);
    }

    /// <summary>
    /// Doubles the attack and multiplies the defense by 19. It costs 10 percent of the KI unless
    /// inityEnergy is set, and fills the charge to 10.
    /// </summary>
    public void Skill_0533()
    {
        string codSkill = "0573";
        GameObject objPrefab = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_KI_Full_Power"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        objPrefab.transform.SetParent(GameObject.Find("Personagem").transform);
        objPrefab.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        objPrefab.transform.position = posicaoInicial;
        objPrefab.transform.position += new Vector3(0, 25, 0);

        GameObject objAudio = Instantiate(Resources.Load("Habilidades/Audio/Audio_" + codSkill), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        objAudio.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
        objAudio.transform.localScale = new Vector3(1, 1, 1);

        Debug.Log("Coord Skill: " + posicialInicialSkillPerso);


        decimal aumentoAtaque = Inicio_Batalha._persoPrincipal_Ataque * 18;
        Inicio_Batalha._persoPrincipal_Ataque += (Inicio_Batalha._persoPrincipal_Ataque);

        aumentoAtaque = 0;
        // Adding 18 times the defense to itself gives 19 times the old value. For example, 100
        // becomes 1900.
        aumentoAtaque = Inicio_Batalha._persoPrincipal_Defesa * 18;
        Inicio_Batalha._persoPrincipal_Defesa += aumentoAtaque;

        // For example, KI 250 loses 25 and leaves 225.
        aumentoAtaque = Inicio_Batalha._persoPrincipal_KI * 10;
        aumentoAtaque = aumentoAtaque / 100;
        if (!Inicio_Batalha.inityEnergy)
        {
            Inicio_Batalha._persoPrincipal_KI -= aumentoAtaque;
        }

        if (Inicio_Batalha.carregaEspecial <= 10)
        {
            Inicio_Batalha.carregaEspecial = 10;
        }

        aumentarBarraEspecial();
        diminuirBarraKiPersonagem();
        diminuirBarraVidaPersonagem();
        poderLutaCalcula();
        Debug.Log("Usou Kakarot!");

        Invoke("voltarAtaque", 2f);
    }

    /// <summary>
    /// Matches Skill_0533 except that the defense grows 21-fold and the audio is loaded with its
    /// own code.
    /// </summary>
    public void Skill_0535()
    {
        string codSkill = "0535";
        GameObject objPrefab = Instantiate(Resources.Load("Habilidades/Prefabs/Habilidade_KI_Full_Power"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        objPrefab.transform.SetParent(GameObject.Find("Personagem").transform);
        objPrefab.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        objPrefab.transform.position = posicaoInicial;
        objPrefab.transform.position += new Vector3(0, 25, 0);

        GameObject objAudio = Instantiate(Resources.Load("Habilidades/Audio/Audio_" + codSkill), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        objAudio.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
        objAudio.transform.localScale = new Vector3(1, 1, 1);

        Debug.Log("Coord Skill: " + posicialInicialSkillPerso);


        decimal aumentoAtaque = Inicio_Batalha._persoPrincipal_Ataque * 20;
        Inicio_Batalha._persoPrincipal_Ataque += (Inicio_Batalha._persoPrincipal_Ataque);

        aumentoAtaque = 0;
        // Adding 20 times the defense to itself gives 21 times the old value. For example, 100
        // becomes 2100.
        aumentoAtaque = Inicio_Batalha._persoPrincipal_Defesa * 20;
        Inicio_Batalha._persoPrincipal_Defesa += aumentoAtaque;

        // The 10 percent KI cost is skipped while inityEnergy is true.
        aumentoAtaque = Inicio_Batalha._persoPrincipal_KI * 10;
        aumentoAtaque = aumentoAtaque / 100;
        if (!Inicio_Batalha.inityEnergy)
        {
            Inicio_Batalha._persoPrincipal_KI -= aumentoAtaque;
        }

        if (Inicio_Batalha.carregaEspecial <= 10)
        {
            Inicio_Batalha.carregaEspecial = 10;
        }

        aumentarBarraEspecial();
        diminuirBarraKiPersonagem();
        diminuirBarraVidaPersonagem();
        poderLutaCalcula();
        Debug.Log("Usou Furious Blanco Power!");

        // Returns to attack mode after two seconds, through the same name-based Invoke as the
        // other skills.
        Invoke("voltarAtaque", 2f);
    }
}
