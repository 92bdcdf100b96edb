/*
 * Runs one turn of a turn-based fight: the player's magic attack, then the enemy's reply. atacar
 * checks the player's KI and either works out the damage itself and goes on to iniciarAtaque, or
 * calls a Skill_NNNN method by name. Each step is scheduled with Invoke, so the order comes from
 * delays: attack, then voltarAtaque, then the enemy attack, the next enemy, or victory. The steps
 * share static fields on Inicio_Batalha and Dados_Batalha and the instance field somar.
 * TrocaInimigo reads a new enemy's stats from a SQLite file copied into persistent storage.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;



#region Using Directives

using System.Data;
using Mono.Data.SqliteClient;
using UnityEngine;
using UnityEngine.UI;

#endregion
public partial class Ataque_Magia : MonoBehaviour
{
	#region Methods

	/// <summary>
	/// Reached from atacar through Invoke("Skill_" + code formatted as "0000"), so this method's
	/// name must match a skill whose code is 590 and whose power is below 30. It plays the skill's
	/// audio prefab, rolls a blind effect, spends half the player's maximum KI and charges the
	/// special bar. It skips iniciarAtaque and the damage formula, and schedules voltarAtaque
	/// itself after 1.5 s.
	/// </summary>
	public void Skill_0590()
	{           
		string nomeResource = "0590";
		solarFlare.SetActive(true);
		Invoke("usarSolarFlare", 0.6f);
		// The audio prefab is loaded by path from Resources as "Habilidades/Audio/Audio_0590" and
		// parented to the "Personagem_Skill" object; the local scale is reset to 1 after
		// parenting.
		GameObject nomeSkill = (GameObject)Instantiate(Resources.Load("Habilidades/" + "Audio" + "/" + "Audio_" + nomeResource),new Vector3(0,0,0),Quaternion.identity);
		nomeSkill.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
		nomeSkill.transform.localScale = new Vector3(1,1,1);
		Debug.Log("Coord Skill: " + posicialInicialSkillPerso);
		
		danoInimigoOK.SetActive(true);
		danoInimigoOK.GetComponent<Dano_Subir>().Dano();
		
		// SOLAR FLARE TEM PROBABILIDADE DE ACERTAR
		Inicio_Batalha.solarFlare = Random.Range(0, 11);
		// Random.Range(0, 11) returns an integer from 0 to 10, so values 6 to 10 blind the enemy:
		// 5 of the 11 outcomes. The roll is kept in a static field, and atacarInimigo reads it to
		// zero the enemy's damage while it stays above 5.
		if (Inicio_Batalha.solarFlare > 5)
		{
			danoInimigo.text = "Está cego!";
			solarFlareAnimacao.SetActive(true);
		}
		else
		{
			danoInimigo.text = "Errou!";
			solarFlareAnimacao.SetActive(false);
		}
			
		// The cost is half of the stored maximum KI, not the skill's listed KI cost. Example: a
		// maximum of 2000 takes 1000 from the current KI, unless inityEnergy is set.
		decimal descKI = 0;
		descKI = Inicio_Batalha._persoPrincipalBackup_KI * 50;
		descKI = descKI / 100;
		
		if (!Inicio_Batalha.inityEnergy)
		{
			Inicio_Batalha._persoPrincipal_KI -= descKI; 
		}
		// The check runs before the +2, so a charge of 10 becomes 12. The special bar can
		// therefore be handed a fill above 1.
		if(Inicio_Batalha.carregaEspecial <= 10)
			Inicio_Batalha.carregaEspecial += 2;
		
		aumentarBarraEspecial();
		diminuirBarraKiPersonagem();
		diminuirBarraVidaPersonagem();
		Debug.Log("Usou Sexy Turn!");
		// Skill_0590 hands back to the shared end-of-attack step after 1.5 s, the same way
		// iniciarAtaque does after 1.2 s.
		Invoke("voltarAtaque", 1.5f);
	}
	
	/// <summary>
	/// Undoes the not-enough-KI warning that atacar shows: it hides the balloon and the failure
	/// sound and clears the required-KI text.
	/// </summary>
	public void cancelar() {
		audioFalha.SetActive(false);
		balaoSkill.SetActive(false);
		qtdeSkill.text = string.Empty;
	}

	/// <summary>
	/// Entry point of the player's magic attack. If KI is short it only shows a warning. Otherwise
	/// it saves the starting positions that later steps reuse, starts the "magia" animation, and
	/// takes one of two paths by skill power. Power 30 or more: the damage is applied now and
	/// iniciarAtaque plays the effect 0.7 s later. Lower power: the matching Skill_NNNN method is
	/// invoked by name instead.
	/// </summary>
	public void atacar()
	{
		// Infinite energy (inityEnergy) skips the KI check. The text shows how much KI the skill
		// needs so the player can compare it.
		if (Inicio_Batalha._persoPrincipal_KI < Inicio_Batalha._persoPrincipal_Hab02_KI && !Inicio_Batalha.inityEnergy)
		{
			balaoSkill.SetActive(true);
			audioFalha.SetActive(true);
			qtdeSkill.text = Inicio_Batalha._persoPrincipal_Hab02_KI.ToString();
			return;
		}
		painelEsperar.SetActive(true);
		// These four positions are read later: posicialInicialSkillPerso is where the enemy moves
		// for its normal attack, and posicialInicialInimigo is where a replacement enemy prefab is
		// placed.
		posicaoInicial = ladoPersonagem.transform.position;
		posicialInicialInimigo = ladoInimigo.transform.position;
		posicialInicialSkillPerso = ladoPersonagemSkill.transform.position;
		posicialInicialSkillInimigo = ladoInimigoSkill.transform.position;
		animador = GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>();
		animadorInimigo = GameObject.FindGameObjectWithTag("Inimigo").GetComponent<Animator>();
		animador.SetBool("magia", true);
		nomeSkill.text = Inicio_Batalha._PersoPrincipal_NomeHab02;
		Inicio_Batalha.qtdeBuff++;
		if (Inicio_Batalha._persoPrincipal_Hab02 >= 30)
		{
			// Example of the damage formula: attack 1000, skill power 36 and enemy defense 1100
			// give 36000 / 18 = 2000, then 2000 - 1100 = 900, then 900 / 18 = 50, then 50 * 82 /
			// 100 = 41. A random 0 to 9 is added, so the damage is 41 to 50. Enemy HP drops right
			// away, before the animation. voltarAtaque later checks that HP.
			somar = (Inicio_Batalha._persoPrincipal_Ataque * Inicio_Batalha._persoPrincipal_Hab02 / 18 - Dados_Batalha._Inimigo_Defesa) / 18 * 82 / 100 + Random.Range(0, 10);
			if (somar < 0)
				somar = 0;
			// Any result above 10^21 is capped at 999,999,999,999,999,999,999. A negative result
			// is raised to 0, which iniciarAtaque displays as a miss.
			if (somar > 1000000000000000000000m)
				somar = 999999999999999999999m;
			Inicio_Batalha._danoCausado = somar;
			Dados_Batalha._Inimigo_HP -= somar;
			animadorInimigo.SetBool("defesa", true);
			Invoke("iniciarAtaque", 0.7f);
		}
		else
		{
			// The "0000" format pads the code to four digits. Code 590 becomes "Skill_0590", so
			// each low-power skill needs a public method with exactly that name on this component.
			Invoke("Skill_" + Inicio_Batalha._persoPrincipal_Hab02_Cod.ToString("0000"), 0.7f);
		}
	}

	/// <summary>
	/// Second half of a high-power attack. It spawns the skill's visual and audio prefabs, takes
	/// the skill's KI cost and shows the damage already stored in somar. That means atacar must
	/// have run first in the same turn. It hands over to voltarAtaque after 1.2 s.
	/// </summary>
	public void iniciarAtaque()
	{ 
		string nomeResource = string.Empty;
		// Pads the code to four digits for the resource names: 7 becomes "0007", 42 becomes
		// "0042", 590 becomes "0590". Any code of 100 or more gets exactly one leading zero.
		if(Inicio_Batalha._persoPrincipal_Hab02_Cod < 10){
			nomeResource = "000"+Inicio_Batalha._persoPrincipal_Hab02_Cod.ToString();
		}else if(Inicio_Batalha._persoPrincipal_Hab02_Cod > 9 && Inicio_Batalha._persoPrincipal_Hab02_Cod < 100){
			nomeResource = "00"+Inicio_Batalha._persoPrincipal_Hab02_Cod.ToString();
		}else{
			nomeResource = "0"+Inicio_Batalha._persoPrincipal_Hab02_Cod.ToString();
		}
		GameObject teste = GameObject.Find("Personagem_Skill").gameObject;
		RectTransform personagem = teste.GetComponent<RectTransform>();

	   GameObject nomeSkill = (GameObject)Instantiate(Resources.Load("Habilidades/" + "Prefabs" + "/" + "Habilidade_" + nomeResource), new Vector3(0, 0, 0), Quaternion.identity);
       // The effect is parented under "Principal" and given the anchored position of
       // "Personagem_Skill", so it starts where the player's skill anchor sits.
       nomeSkill.transform.parent = GameObject.Find("Principal").transform;
       nomeSkill.GetComponent<RectTransform>().anchoredPosition = personagem.anchoredPosition;
		// After that it is shifted 245 units to the right in world space, which places the effect
		// ahead of the player.
		nomeSkill.transform.position = new Vector3(nomeSkill.transform.position.x + 245, nomeSkill.transform.position.y, nomeSkill.transform.position.z);
	


		GameObject audioSkill = (GameObject)Instantiate(Resources.Load("Habilidades/" + "Audio" + "/" + "Audio_" + nomeResource),new Vector3(0,0,0),Quaternion.identity);
		audioSkill.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
		audioSkill.transform.localScale = new Vector3(1,1,1);

		// Unlike Skill_0590, this path charges the skill's own listed KI cost (Hab02_KI), again
		// skipped when inityEnergy is set.
		if (!Inicio_Batalha.inityEnergy)
			Inicio_Batalha._persoPrincipal_KI -= Inicio_Batalha._persoPrincipal_Hab02_KI;
		
		// "{0:N0}" shows the decimal damage with group separators and no fraction digits, so
		// fractional damage is rounded for display only.
		string danoFormatado = string.Format("{0:N0}" , somar);
		danoInimigo.text = danoFormatado.ToString();

		if(Inicio_Batalha.carregaEspecial <= 10)
			Inicio_Batalha.carregaEspecial += 2;
		aumentarBarraEspecial();      
		// This check runs after the formatted text is set, so a zero result replaces the number
		// with "ERROU!".
		if(somar <= 0)
		{
			danoInimigo.text = "ERROU!";
		}
		Debug.Log("Dano Causado no inimigo foi: " + danoFormatado);
		Invoke("voltarAtaque", 1.2f);
	}
	
	/// <summary>
	/// Maps the special charge onto a 0-to-1 fill. Charge * 100 / 10 * 0.01 is simply charge / 10:
	/// a charge of 4 gives 0.4. A charge of 12 gives 1.2, which Unity's Image.fillAmount clamps to
	/// 1.
	/// </summary>
	public void aumentarBarraEspecial()
	{         
		decimal single = 0;
		single = Inicio_Batalha.carregaEspecial * 100;
		single = single / 10;
		float x=0;
		x = (float)single * 0.01f;
		
		barraEspecialPersonagem.fillAmount = x;
	}

	/// <summary>
	/// Enemy HP bar fill is current HP divided by Inicio_Batalha._InimigoBackup_HP. Example: 250 of
	/// 1000 gives 25, then 0.25. voltarAtaque resets that backup value whenever a new enemy is
	/// loaded, so the bar is relative to each enemy's own starting HP.
	/// </summary>
	public void diminuirBarraVidaInimigo()
	{         
	
		decimal single = 0;
		single = Dados_Batalha._Inimigo_HP * 100;   
		single = single / Inicio_Batalha._InimigoBackup_HP;
		
		
		float x=0;
		x = (float)single * 0.01f;
		
		barraVidainimigo.fillAmount = x;
		
			
	}
	
	/// <summary>
	/// Same percentage scheme for the player's KI bar, measured against the stored maximum KI.
	/// Spending 1000 of 2000 leaves a fill of 0.5.
	/// </summary>
	public void diminuirBarraKiPersonagem()
	{         
	
		decimal single = 0;
		single = Inicio_Batalha._persoPrincipal_KI * 100;   
		single = single / Inicio_Batalha._persoPrincipalBackup_KI;                   
		
		float x=0;
		x = (float)single * 0.01f;
		
		barraKiPersonagem.fillAmount = x;
	}
	
	/// <summary>
	/// Refreshes both fight-power labels. The player's value is max HP / 5 + defense + attack. The
	/// enemy's value is read from Dados_Batalha._Inimigo_PoderLuta as TrocaInimigo set it.
	/// </summary>
	public void poderLutaCalcula()
	{
		decimal soma = 0;
		
		soma = (Inicio_Batalha._persoPrincipalBackup_HP / 5) + Inicio_Batalha._persoPrincipal_Defesa + Inicio_Batalha._persoPrincipal_Ataque;
		
		string SomaFormatado = string.Format("{0:N0}" , soma);
		// N0 formatting groups thousands with the current culture's separator. Swapping commas for
		// dots makes a comma-grouped 1,234,567 show as 1.234.567.
		SomaFormatado = SomaFormatado.Replace(",",".");
		poderLuta.text = SomaFormatado.ToString();
		string SomaFormatado2 = string.Format("{0:N0}" , Dados_Batalha._Inimigo_PoderLuta);
		SomaFormatado2 = SomaFormatado2.Replace(",",".");
		GameObject.Find("lbPoderLutaInimigo").GetComponent<Text>().text = SomaFormatado2.ToString();
		
		Debug.Log("DEPOIS: " + SomaFormatado2);
		

	}

    /// <summary>
    /// Opens dbconn for TrocaInimigo. It builds the connection string first, so the database copy
    /// step has run before the connection opens.
    /// </summary>
    private void ConectarAoServer()
    {

        GenerateConnectionString("dbworldNovo.db");

        string conn = _stringDeConexao;

        dbconn = new SqliteConnection(
            conn);
        dbconn.Open();
    }
    /// <summary>
    /// Makes sure a usable copy of the database exists in Application.persistentDataPath, then
    /// stores its SQLite URI in _stringDeConexao. A missing or zero-length file is rebuilt from the
    /// copy packed in the app.
    /// </summary>
    public void GenerateConnectionString(string DatabaseName)
    {
        string filepath = Application.persistentDataPath + "/" + DatabaseName;

        if (!File.Exists(filepath) || new FileInfo(filepath).Length == 0)
        {

            WWW loadDb = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);

            // Blocks the main thread until the download finishes; the bytes are written only after
            // that.
            while (!loadDb.isDone) { }
            // then save to Application.persistentDataPath
            File.WriteAllBytes(filepath, loadDb.bytes);
        }


        string connectionString = filepath;
        // Mono's SqliteClient takes a connection string of the form "URI=file:" followed by the
        // file path.
        _stringDeConexao = "URI=file:" + connectionString;
    }

    /// <summary>
    /// Releases the connection that ConectarAoServer opened. TrocaInimigo calls it last, after all
    /// four readers are closed.
    /// </summary>
    private void SairDoServer()
    {

        dbconn.Dispose();
        dbconn.Close();
        Debug.Log("ConexãoFechado");
    }
    
    /// <summary>
    /// Loads enemy CodInimigo into the static Dados_Batalha fields. The order is: stats chosen by
    /// battle mode, then scaling by currency type, mission level and the special codes 418 and 424,
    /// then skill codes, drops and the card. Two more queries swap the skill codes for their power
    /// values and read the drop card. Drop points, zenis and drop level use +=, so across several
    /// enemies in one battle they add up unless reset elsewhere. If no row matches, the enemy
    /// fields keep their previous values.
    /// </summary>
    public void TrocaInimigo(int CodInimigo)
    {
        GenerateConnectionString("dbworldNovo.db");
        ConectarAoServer();

        Debug.Log("AQUI 1");

        IDbCommand dbcmd = dbconn.CreateCommand();
        // The code is an int concatenated into the SQL text. The same pattern is used for the
        // Habilidades and CardsLista queries below.
        dbcmd.CommandText = "SELECT * FROM Inimigos   WHERE Inim_Cod = " + CodInimigo;

        IDataReader reader = dbcmd.ExecuteReader();

        Debug.Log("AQUI 2");
        // If several rows match, each one overwrites the same static fields, so the last row wins.
        while (reader.Read())
        {
            //Nome do Perso
            Dados_Batalha._Inimigo_Cod = (int)reader["Inim_Cod"];
            Dados_Batalha._Inimigo_Nome = (string)reader["Inim_Nome"];
            Dados_Batalha._Inimigo_Fala = (string)reader["Inim_FotoCampo"];

            // Mode 9999 ignores the database stats and builds the enemy from the player's six team
            // members. Member 1 counts for a third.
            if (Escolha_Luta_Torneio.tipoResultadoBattle == 9999)
            {
                // Random.Range with int arguments excludes the maximum, so the multiplier is 1 or
                // 2. Example: six members with attack 300 each give (100 + 5 * 300) * 2 = 3200
                // when 2 is rolled.
                int numberRand = Random.Range(1, 3);
                Dados_Batalha._Inimigo_Ataque = ((Dados_Batalha._perso01_Ataque / 3) + Dados_Batalha._perso02_Ataque + Dados_Batalha._perso03_Ataque + Dados_Batalha._perso04_Ataque + Dados_Batalha._perso05_Ataque + Dados_Batalha._perso06_Ataque) * numberRand;
                Dados_Batalha._Inimigo_Defesa = ((Dados_Batalha._perso01_Defesa / 3) + Dados_Batalha._perso02_Defesa + Dados_Batalha._perso03_Defesa + Dados_Batalha._perso04_Defesa + Dados_Batalha._perso05_Defesa + Dados_Batalha._perso06_Defesa) * numberRand;
                Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
                Dados_Batalha._Inimigo_HP = ( Dados_Batalha._perso01_HP + Dados_Batalha._perso02_HP + Dados_Batalha._perso03_HP + Dados_Batalha._perso04_HP + Dados_Batalha._perso05_HP + Dados_Batalha._perso06_HP) * numberRand;
                Dados_Batalha._Inimigo_PoderLuta = (Dados_Batalha._Inimigo_HP / 2)  + Dados_Batalha._Inimigo_Ataque + Dados_Batalha._Inimigo_Defesa;
                // Drops in this mode depend on account points. With 100 points: 100 * 100 / 2 =
                // 5000 training points and a drop level of 100 / 5 = 20.
                Dados_Batalha._Inimigo_DropPontosTreino = (Dados._pontosConta * Dados._pontosConta / 2);
                Dados_Batalha._Inimigo_DropZenis = 0;
                Dados_Batalha._Inimigo_DropLevel = Dados._pontosConta / 5;
            }
            else if (Escolha_Luta_Torneio.tipoResultadoBattle == 9998)
            {
                // Mode 9998 grows stronger with each enemy. The counter is incremented before use,
                // so the first use after a reset multiplies by one more than its stored value.
                Escolha_LutaBattleArena.aumentaForca++;
                
                int numberRand = Escolha_LutaBattleArena.aumentaForca;
                // The bases are the stored starting attack, defense and HP, not the values that
                // were just read. Defense uses _Inimigo_DefesaBackup, which this branch does not
                // update, so every step multiplies the same base.
                Dados_Batalha._Inimigo_Ataque = (Inicio_Batalha._InimigoBackup_Ataque) * (numberRand);
                Dados_Batalha._Inimigo_Defesa = (Dados_Batalha._Inimigo_DefesaBackup) * (numberRand);
                Dados_Batalha._Inimigo_HP = (Inicio_Batalha._InimigoInicial_HP) * (numberRand);
                Debug.Log("ATAQUE INIMIGO: " + Dados_Batalha._Inimigo_Ataque);
                Debug.Log("DEFESA INIMIGO: " + Dados_Batalha._Inimigo_Defesa);
                Debug.Log("HP INIMIGO: " + Dados_Batalha._Inimigo_HP);
                Dados_Batalha._Inimigo_PoderLuta = (Dados_Batalha._Inimigo_HP / 5) + Dados_Batalha._Inimigo_Ataque + Dados_Batalha._Inimigo_Defesa;
                // Training points are set, not added: 20,000,000,000 per strength step. Drop
                // level, on the other hand, adds 1000 each time this branch runs.
                Dados_Batalha._Inimigo_DropPontosTreino = 20000000000 * numberRand;
                Dados_Batalha._Inimigo_DropZenis = 0;
                Dados_Batalha._Inimigo_DropLevel += 1000;
            }
            else
            {
                // Normal enemies take their stats straight from the row. The defense is also saved
                // as the backup that voltarAtaque restores when an enemy is loaded.
                Dados_Batalha._Inimigo_Ataque = (long)reader["Inim_ATK"];
                Dados_Batalha._Inimigo_Defesa = (long)reader["Inim_DEF"];
                Dados_Batalha._Inimigo_DefesaBackup = (long)reader["Inim_DEF"];
                Dados_Batalha._Inimigo_HP = (long)reader["Inim_HP"];
                Dados_Batalha._Inimigo_PoderLuta = (long)reader["Inim_PoderLuta"];
                // The three lines add P + P/5 - P/2 of the row's training points, using integer
                // division. P = 1000 adds 700; P = 7 adds 7 + 1 - 3 = 5.
                Dados_Batalha._Inimigo_DropPontosTreino += (int)reader["Inim_PontosTreino"];
                Dados_Batalha._Inimigo_DropPontosTreino += ((int)reader["Inim_PontosTreino"] / 5);
                Dados_Batalha._Inimigo_DropPontosTreino -= ((int)reader["Inim_PontosTreino"] / 2);
                // Zenis are read from the Inim_CodItem1 column and added to the running total.
                Dados_Batalha._Inimigo_DropZenis += (int)reader["Inim_CodItem1"];
            }

			
            // Currency type 4 scales whatever stats the mode branch produced: attack and defense
            // by 20, HP by 50, fight power by 25. It adds P + P/2 training points and zeroes
            // zenis. Any mission-level multiplier below stacks on top. At mission level 10, attack
            // ends up 20 * 50 = 1000 times the base and HP 50 * 100 = 5000 times.
            if (Vitoria.tipoMoeda == 4)
            {
                Dados_Batalha._Inimigo_Ataque = Dados_Batalha._Inimigo_Ataque * 20;
                Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_Defesa * 20;
                Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
                Dados_Batalha._Inimigo_HP = Dados_Batalha._Inimigo_HP * 50;
                Dados_Batalha._Inimigo_PoderLuta = Dados_Batalha._Inimigo_PoderLuta * 25;
                Dados_Batalha._Inimigo_DropPontosTreino += (int)reader["Inim_PontosTreino"];
                Dados_Batalha._Inimigo_DropPontosTreino += ((int)reader["Inim_PontosTreino"] / 2);
                Dados_Batalha._Inimigo_DropZenis = 0;

                // Levels 7 to 12 each match exactly one block, and 13 or above uses the last
                // block. Levels below 7 get only the base type-4 scaling. Each block also copies
                // the new defense into the backup.
                if (Verifica_Trabalho.meuNivelmissao == 7)
                {
                    Dados_Batalha._Inimigo_Ataque = Dados_Batalha._Inimigo_Ataque * 5;
                    Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_Defesa * 5;
                    Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
                    Dados_Batalha._Inimigo_HP = Dados_Batalha._Inimigo_HP * 25;                
					Dados_Batalha._Inimigo_PoderLuta = Dados_Batalha._Inimigo_PoderLuta * 10;
                }

                if (Verifica_Trabalho.meuNivelmissao == 8)
                {
                    Dados_Batalha._Inimigo_Ataque = Dados_Batalha._Inimigo_Ataque * 15;
                    Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_Defesa * 15;
                    Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
                    Dados_Batalha._Inimigo_HP = Dados_Batalha._Inimigo_HP * 50;                
					Dados_Batalha._Inimigo_PoderLuta = Dados_Batalha._Inimigo_PoderLuta * 20;
                }
                if (Verifica_Trabalho.meuNivelmissao == 9)
                {
                    Dados_Batalha._Inimigo_Ataque = Dados_Batalha._Inimigo_Ataque * 25;
                    Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_Defesa * 25;
                    Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
                    Dados_Batalha._Inimigo_HP = Dados_Batalha._Inimigo_HP * 75;                
					Dados_Batalha._Inimigo_PoderLuta = Dados_Batalha._Inimigo_PoderLuta * 35;
                }                
                if (Verifica_Trabalho.meuNivelmissao == 10)
                {
                    Dados_Batalha._Inimigo_Ataque = Dados_Batalha._Inimigo_Ataque * 50;
                    Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_Defesa * 50;
                    Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
                    Dados_Batalha._Inimigo_HP = Dados_Batalha._Inimigo_HP * 100;                
					Dados_Batalha._Inimigo_PoderLuta = Dados_Batalha._Inimigo_PoderLuta * 60;
                }
                if (Verifica_Trabalho.meuNivelmissao == 11)
                {
                    Dados_Batalha._Inimigo_Ataque = Dados_Batalha._Inimigo_Ataque * 75;
                    Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_Defesa * 75;
                    Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
                    Dados_Batalha._Inimigo_HP = Dados_Batalha._Inimigo_HP * 150;                
					Dados_Batalha._Inimigo_PoderLuta = Dados_Batalha._Inimigo_PoderLuta * 80;
                }
                if (Verifica_Trabalho.meuNivelmissao == 12)
                {
                    Dados_Batalha._Inimigo_Ataque = Dados_Batalha._Inimigo_Ataque * 100;
                    Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_Defesa * 100;
                    Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
                    Dados_Batalha._Inimigo_HP = Dados_Batalha._Inimigo_HP * 250;                
					Dados_Batalha._Inimigo_PoderLuta = Dados_Batalha._Inimigo_PoderLuta * 125;
                }
                if (Verifica_Trabalho.meuNivelmissao >= 13)
                {
                    Dados_Batalha._Inimigo_Ataque = Dados_Batalha._Inimigo_Ataque * 250;
                    Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_Defesa * 250;
                    Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
                    Dados_Batalha._Inimigo_HP = Dados_Batalha._Inimigo_HP * 500;                
					Dados_Batalha._Inimigo_PoderLuta = Dados_Batalha._Inimigo_PoderLuta * 350;
                }
                // Enemies 418 and 424 get a further multiplier on top of the mission-level one,
                // plus a fixed training-point bonus.
                if (Dados_Batalha._Inimigo_Cod == 418)
                {
                    Dados_Batalha._Inimigo_Ataque = Dados_Batalha._Inimigo_Ataque * 300;
                    Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_Defesa * 300;
                    Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
                    Dados_Batalha._Inimigo_HP = Dados_Batalha._Inimigo_HP * 600;
					Dados_Batalha._Inimigo_PoderLuta = Dados_Batalha._Inimigo_PoderLuta * 700;
					Dados_Batalha._Inimigo_DropPontosTreino += 5000000000;
					Dados_Batalha._Inimigo_DropZenis = 0;
					// Called right away so both fight-power labels show the new, boosted value.
					poderLutaCalcula();
                }
                if (Dados_Batalha._Inimigo_Cod == 424)
                {
                    Dados_Batalha._Inimigo_Ataque = Dados_Batalha._Inimigo_Ataque * 700;
                    Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_Defesa * 700;
                    Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
                    Dados_Batalha._Inimigo_HP = Dados_Batalha._Inimigo_HP * 1500;
					Dados_Batalha._Inimigo_PoderLuta = Dados_Batalha._Inimigo_PoderLuta * 1500;
					Dados_Batalha._Inimigo_DropPontosTreino += 10000000000;
					Dados_Batalha._Inimigo_DropZenis = 0;
					poderLutaCalcula();
                }

            }
            // Inim_Ki first goes into both Hab01 and Hab01_Cod. The Habilidades query later
            // replaces Hab01 with that skill's power, while the _Cod field keeps the code. If that
            // query finds nothing, Hab01 is left holding the code.
            Dados_Batalha._Inimigo_Hab01 = (int)reader["Inim_Ki"];
            Dados_Batalha._Inimigo_Hab01_Cod = (int)reader["Inim_Ki"];
            // Same two-step handling for the special skill in the Inim_CodEspecial column.
            Dados_Batalha._Inimigo_Hab02 = (int)reader["Inim_CodEspecial"];
            Dados_Batalha._Inimigo_Hab02_Cod = (int)reader["Inim_CodEspecial"];
            Dados_Batalha._Inimigo_Tipo = (int)reader["Tpinimigo_Cod"];

            // Item de drop conforme o planeta
            if (Selecao.planetaVerifica == 0)
            {
                // Planet 0 uses the Inim_CodItem2 column. Planets 1 and 2 have their own columns,
                // and every other value falls through to the last column.
                Dados_Batalha._Inimigo_DropItemCod = (int)reader["Inim_CodItem2"];
            }
            else if (Selecao.planetaVerifica == 1)
            {
                Dados_Batalha._Inimigo_DropItemCod = (int)reader["Inimigo_DropItemNamek"];
            }
            else if (Selecao.planetaVerifica == 2)
            {
                Dados_Batalha._Inimigo_DropItemCod = (int)reader["Inimigo_DropItemSaiyan"];
            }
            else {
                Dados_Batalha._Inimigo_DropItemCod = (int)reader["Inimigo_DropItemFreeza"];
            }
            // _Inimigo_DropCardCod holds the card table key for now. The CardsLista query below
            // overwrites it with a number taken from the card's image name; _Inimigo_CardCod keeps
            // the key.
            Dados_Batalha._Inimigo_DropCardCod = (int)reader["Inim_CodItem3"];
            Dados_Batalha._Inimigo_CardCod = (int)reader["Inim_CodItem3"];
            // Adds to the drop level that the mode branch may have already raised.
            Dados_Batalha._Inimigo_DropLevel += (int)reader["Inim_CodIEquip2"];
            Debug.Log("Inimigo DROP LEVEL " + Dados_Batalha._Inimigo_DropLevel);
            //SOMA ISSO A CADA VITORIA
        }

        reader.Close();
        reader = null;        

        // _________________________________ Qual Codigo do Ki e Especial? _________________________ //

        IDbCommand dbcmd2 = dbconn.CreateCommand();
        // atacarInimigo uses this power as the multiplier in its damage formula.
        dbcmd2.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._Inimigo_Hab01;
        IDataReader reader2 = dbcmd2.ExecuteReader();

        while (reader2.Read())
        {
            Dados_Batalha._Inimigo_Hab01 = (int)reader2["Hab_Poder"];         
        }

        reader2.Close();
        reader2 = null;



        IDbCommand dbcmd3 = dbconn.CreateCommand();
        dbcmd3.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = " + Dados_Batalha._Inimigo_Hab02;
        IDataReader reader3 = dbcmd3.ExecuteReader();

        while (reader3.Read())
        {
            Dados_Batalha._Inimigo_Hab02 = (int)reader3["Hab_Poder"];
        }

        reader3.Close();
        reader3 = null;
        // ______________________________ Fim _______ Qual Codigo do Ki e Especial? _________________ //

        // ______________________________ Drop do CardCod ___________________________________ //
        IDbCommand dbcmd4 = dbconn.CreateCommand();
        // DropCardCod still holds the CardsLista key from the row above at this point.
        dbcmd4.CommandText = "SELECT * FROM CardsLista   WHERE Card_Cod = " + Dados_Batalha._Inimigo_DropCardCod;

        IDataReader reader4 = dbcmd4.ExecuteReader();

		while (reader4.Read())
		{
            string cardCod = (string)reader4["Card_Foto"];
			Debug.Log("Numero do Card: " + cardCod);
			// Takes 4 characters starting at index 13 of Card_Foto. The name must be at least 17
			// characters long, or Substring throws.
			cardCod = cardCod.Substring(13, 4);	
			// If those 4 characters are not an integer, TryParse writes 0 into the drop card code.
			int.TryParse(cardCod, out Dados_Batalha._Inimigo_DropCardCod);
			Debug.Log("Numero do Card: " + Dados_Batalha._Inimigo_DropCardCod);
			
            Dados_Batalha._Inimigo_DropCardNome = (string)reader4["Card_Nome"];
		}

        reader4.Close();
        reader4 = null;

	

		// ______________________________ FIM Drop do CardCod ___________________________________ //

        SairDoServer(); 
	}

	/// <summary>
	/// Shared end of every player attack. It clears the skill effect and pending timers, redraws
	/// the KI and enemy HP bars and resets animations. Then it branches on enemy HP: the enemy
	/// attacks back after 0.5 s, the next enemy is loaded, or victory is shown.
	/// </summary>
	public void voltarAtaque() 
	{
        nomeSkill.text = string.Empty;
		// FindWithTag returns a single object, so only one object tagged "Skill" is destroyed per
		// call.
		Destroy(GameObject.FindWithTag("Skill")); 
		// Cancels every pending Invoke on this component before new ones are scheduled, so
		// leftover callbacks from the attack do not fire on the next step.
		CancelInvoke(); 
		diminuirBarraKiPersonagem();
		diminuirBarraVidaInimigo();
		audioTeleporter.SetActive(false);
		if (Inicio_Batalha._persoPrincipal_Hab02 >= 30)
		{
			danoInimigoOK.SetActive(true);
		}
		// For skill codes 161 and 47 the "magia" flag is left on; every other skill turns it off
		// here.
		if (Inicio_Batalha._persoPrincipal_Hab02_Cod == 161 || Inicio_Batalha._persoPrincipal_Hab02_Cod == 47)
		{
			animador = GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>();
		}
		else
		{
			animador = GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>();
			animador.SetBool("magia", false);
		}
		
		
		animadorInimigo.SetBool("defesa", false); 
		
		Debug.Log("HP Inimigo: " + Dados_Batalha._Inimigo_HP);
		// A kill decrements the living count and advances the 1-based index of the current enemy.
		if(Dados_Batalha._Inimigo_HP <= 0)
		{
			Inicio_Batalha.qtdeInimigosVivos --;
			Inicio_Batalha.qualInimigoEstaLutando ++;
			// The last enemy is down. The counters go back to 1 for the next battle, the victory
			// panel and sounds come on, and "gravar" runs after 0.3 s.
			if(Inicio_Batalha.qtdeInimigosVivos <= 0)
			{
				Destroy(GameObject.FindWithTag("Skill"));
				danoInimigoOK.GetComponent<Dano_Subir>().Dano();
				danoInimigoOK.SetActive(false);
				vitoria();                  
				Inicio_Batalha.qualInimigoEstaLutando = 1;
				Inicio_Batalha.qtdeInimigosVivos = 1;
				ladoPersonagem.SetActive(true);
				audioMorte.SetActive(true);
				audioBatalha.SetActive(false);
				ladoInimigo.SetActive(false);
				painelDerrota.SetActive(false);
				painelVitoria.SetActive(true);
				Debug.Log("Você Venceu");
				audioVitoria.SetActive(true);
				Invoke("gravar", 0.3f);
			}
			else
			{
				// Index 2 to 9 picks _Inimigo_Cod02 to _Inimigo_Cod09. Any other index falls to
				// _Inimigo_Cod10.
				int codigoDoInimigoN = 0;
				if (Inicio_Batalha.qualInimigoEstaLutando == 2)
				{
                    
					codigoDoInimigoN = Dados_Batalha._Inimigo_Cod02;
                    Dados_Batalha._Inimigo_Cod = codigoDoInimigoN; 
                    Debug.Log("Codigo inimigo: " + codigoDoInimigoN);
				}
				else if (Inicio_Batalha.qualInimigoEstaLutando == 3)
				{
					codigoDoInimigoN = Dados_Batalha._Inimigo_Cod03;
                    Dados_Batalha._Inimigo_Cod = codigoDoInimigoN;
				}
				else if (Inicio_Batalha.qualInimigoEstaLutando == 4)
				{
					codigoDoInimigoN = Dados_Batalha._Inimigo_Cod04;
                    Dados_Batalha._Inimigo_Cod = codigoDoInimigoN;
				}
				else if (Inicio_Batalha.qualInimigoEstaLutando == 5)
				{
					codigoDoInimigoN = Dados_Batalha._Inimigo_Cod05;
                    Dados_Batalha._Inimigo_Cod = codigoDoInimigoN;
				}
				else if (Inicio_Batalha.qualInimigoEstaLutando == 6)
				{
					codigoDoInimigoN = Dados_Batalha._Inimigo_Cod06;
                    Dados_Batalha._Inimigo_Cod = codigoDoInimigoN;
				}
				else if (Inicio_Batalha.qualInimigoEstaLutando == 7)
				{
					codigoDoInimigoN = Dados_Batalha._Inimigo_Cod07;
                    Dados_Batalha._Inimigo_Cod = codigoDoInimigoN; 
				}
				else if (Inicio_Batalha.qualInimigoEstaLutando == 8)
				{
					codigoDoInimigoN = Dados_Batalha._Inimigo_Cod08;
                    Dados_Batalha._Inimigo_Cod = codigoDoInimigoN;
				}
				else if (Inicio_Batalha.qualInimigoEstaLutando == 9)
				{
					codigoDoInimigoN = Dados_Batalha._Inimigo_Cod09;
                    Dados_Batalha._Inimigo_Cod = codigoDoInimigoN;
				}
				else
				{
					codigoDoInimigoN = Dados_Batalha._Inimigo_Cod10;
                    Dados_Batalha._Inimigo_Cod = codigoDoInimigoN;
				}
				if (Escolha_Luta_Torneio.tipoResultadoBattle == 9998)
				{
                    // Infinity mode ignores the lineup and draws a random enemy code from 470 to
                    // 658, since the int maximum of 659 is excluded. TrocaInimigo then stores the
                    // code of the row it finds.
                    int numberRand = Random.Range(470, 659);
                    TrocaInimigo(numberRand);
                    Debug.Log("---------TROCOU INIMIGO INFINITY BATTLE------------");
				}
				else
				{
                    TrocaInimigo(codigoDoInimigoN);
				}



				Destroy(GameObject.FindWithTag("Inimigo"));
				Destroy(GameObject.FindWithTag("Skill"));
				// The new enemy's HP becomes the bar's 100% reference, so diminuirBarraVidaInimigo
				// starts it at a full bar.
				Inicio_Batalha._InimigoBackup_HP = Dados_Batalha._Inimigo_HP;
				GameObject.Find("lbNomeInimigo").GetComponent<Text>().text = Dados_Batalha._Inimigo_Nome.ToString();
				GameObject.Find("lbPoderLutaInimigo").GetComponent<Text>().text = Dados_Batalha._Inimigo_PoderLuta.ToString();
				posicialInicialInimigo = ladoInimigo.transform.position;

				// Restores defense from the backup that TrocaInimigo just set.
				Dados_Batalha._Inimigo_Defesa = Dados_Batalha._Inimigo_DefesaBackup;
				string nomeResource = string.Empty;
				Debug.Log("Pode ser: " + Dados_Batalha._Inimigo_Cod);

				// Prefab names use four digits: 5 becomes "0005" and 123 becomes "0123". Codes of
				// 1000 or more are used as they are.
				if (Dados_Batalha._Inimigo_Cod < 10)
				{
					nomeResource = "000" + Dados_Batalha._Inimigo_Cod.ToString();
				}
				else if (Dados_Batalha._Inimigo_Cod >= 10 && Dados_Batalha._Inimigo_Cod < 100)
				{
					nomeResource = "00" + Dados_Batalha._Inimigo_Cod.ToString();
				}
				else if (Dados_Batalha._Inimigo_Cod >= 100 && Dados_Batalha._Inimigo_Cod < 1000)
				{
					nomeResource = "0" + Dados_Batalha._Inimigo_Cod.ToString();
				}
				else
				{
					nomeResource = Dados_Batalha._Inimigo_Cod.ToString();
				}
				// The enemy prefab is loaded from Resources under "Batalha/Inimigos/", parented to
				// "Inimigo" and placed at the position saved from ladoInimigo.
				GameObject nomeSkill = (GameObject)Instantiate(Resources.Load("Batalha/Inimigos/" + nomeResource), new Vector3(0, 0, 0), Quaternion.identity);
				nomeSkill.transform.SetParent(GameObject.Find("Inimigo").transform);
				nomeSkill.transform.localScale = new Vector3(1, 1, 1);
				nomeSkill.transform.position = posicialInicialInimigo;
				
				poderLutaCalcula();
				
				danoInimigoOK.GetComponent<Dano_Subir>().Dano();
				danoInimigoOK.SetActive(false);
				diminuirBarraVidaInimigo();
				audioMorte.SetActive(true);
				Debug.Log("Nova Vida Inimigo: " + Dados_Batalha._Inimigo_HP);
				// "fecharPainel" runs after 0.5 s. No enemy attack is scheduled on this path.
				Invoke("fecharPainel", 0.5f);
			}
		}
		else
		{
			// The enemy survived and gets its reply half a second later.
			Invoke("iniciarAtaqueInimigo", 0.5f);
		}
	}

	/// <summary>
	/// Random.Range(1, 4) returns 1, 2 or 3 with equal chance: a normal attack, a magic attack or a
	/// special attack. The magic and special attacks go to atacarInimigoMagia and
	/// atacarInimigoEspecial after 0.7 s.
	/// </summary>
	public void iniciarAtaqueInimigo()
	{
		if (Inicio_Batalha._persoPrincipal_Hab02 >= 30)
		{
			danoInimigoOK.GetComponent<Dano_Subir>().Dano();
		}
		ladoPersonagem.SetActive(true);
		tipoAtaque = Random.Range(1,4);

		if(tipoAtaque == 1)
		{
            Debug.Log("Inimigo usou ataque normal");
            danoInimigoOK.SetActive(false);
			// For the normal attack the enemy is moved to the player's skill position saved in
			// atacar, then hidden until atacarInimigo shows it 0.2 s later.
			ladoInimigo.transform.position = posicialInicialSkillPerso;
			ladoInimigo.SetActive(false);
			audioTeleporter.SetActive(true);
			Invoke("atacarInimigo", 0.2f);
		}
		else if(tipoAtaque == 2)
		{
			Debug.Log("Inimigo usou Magia");
			danoInimigoOK.SetActive(false);
			ladoInimigo.SetActive(true);
			animadorInimigo.SetBool("magia", true);		
			animador.SetBool("defesa", true);
			Invoke("atacarInimigoMagia", 0.7f);
		}
		else
		{
			Debug.Log("Inimigo usou Especial");
			danoInimigoOK.SetActive(false);
			ladoInimigo.SetActive(true);
			animadorInimigo.SetBool("especial", true);		
			animador.SetBool("defesa", true);
			Invoke("atacarInimigoEspecial", 0.7f);
		}
	}
	
	/// <summary>
	/// Works out and applies the enemy's normal-attack damage, then schedules voltarAtaqueInimigo
	/// after 1.2 s.
	/// </summary>
	public void atacarInimigo()
	{
		ladoInimigo.SetActive(true);
		animadorInimigo.SetBool("ataque", true);           
		animador.SetBool("defesa", true);
		decimal ataqueInimigo = Dados_Batalha._Inimigo_Ataque;
		decimal ki = Dados_Batalha._Inimigo_Hab01;
		decimal defesaPersonagem = Inicio_Batalha._persoPrincipal_Defesa;
		int descAtaqueInimigo = Random.Range(0,10);
		
		// Example: attack 1000, no status reduction, skill power 36 and player defense 1100 give
		// 36000 / 18 = 2000, then 2000 - 1100 = 900, then 900 / 18 = 50, then 50 * 78 / 100 = 39.
		// Adding 0 to 9 gives 39 to 48. Every step uses decimal, so fractions are kept.
		somar = (ataqueInimigo -  Inicio_Batalha._InimigoDiminuiStatus) * ki;
		somar = somar / 18;
		somar = somar - defesaPersonagem;
		somar = somar / 18;
		somar = somar * 78;
		somar =    somar / 100;
		somar = somar + descAtaqueInimigo;


        // Negative damage and a blinded enemy (solarFlare above 5) both come out as 0, which is
        // shown as "ERROU!".
        if(somar < 0 || Inicio_Batalha.solarFlare > 5)
            somar = 0;

	  // Uses the same cap as the player's damage in atacar.
	  if(somar > 1000000000000000000000M)
        somar = 999999999999999999999M;
        


		Inicio_Batalha._danoCausado = somar;
		// HP is reduced before the survival check, so verificarSobrevivencia sees the HP after the
		// hit.
		Inicio_Batalha._persoPrincipal_HP -= somar;
		string somarFormatado = string.Format("{0:N0}" , somar);
		danoPersonagem.text = somarFormatado.ToString();
		if(somar <= 0)
		{
		danoPersonagem.text = "ERROU!";
		}
		Inicio_Batalha.verificarSobrevivencia();
		Debug.Log("Dano Causado no Personagem foi: " + somarFormatado);
		Invoke("voltarAtaqueInimigo", 1.2f);
	}

	#endregion
}
