/*
 * Each public method applies one battle skill in the same fixed order. It first spawns a visual
 * effect prefab under "Personagem" (some skills skip this) and an audio prefab under
 * "Personagem_Skill", both loaded from Resources. It then rewrites static battle stats on
 * Inicio_Batalha and Dados_Batalha, deducts a KI cost unless Inicio_Batalha.inityEnergy is true,
 * and raises carregaEspecial. Next it calls the four bar and power refresh methods. Finally it
 * schedules voltarAtaque through Invoke. All state is shared through static fields and the
 * posicaoInicial field of this class, so one skill's changes carry into the next.
 */
using UnityEngine;

public partial class Ataque_Magia : MonoBehaviour {

	/// <summary>
	/// Raises attack and defense by the current KI, then sets KI to a fixed large value; the visual
	/// effect, audio and refresh steps follow the same pattern as the other skills.
	/// </summary>
	public void Skill_0433(){

		var SkillID = "0433";


		// Resources.Load returns null when no asset exists at this path, and Instantiate then
		// throws. The prefab must therefore exist under a Resources folder with exactly this name.
		// The "as GameObject" cast gives null if the asset is not a GameObject.
		var prefabEffect = Instantiate(Resources.Load ("Habilidades/Prefabs/Habilidade_KI_Full_Power"), new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;

		// GameObject.Find only finds active objects. If no active object is named "Personagem" it
		// returns null and the .transform access throws. SetParent keeps the world position here,
		// which is why the position is assigned afterward.
		prefabEffect.transform.SetParent(GameObject.Find("Personagem").transform);

		// Scale is set after parenting, so it is relative to the parent's scale.
		prefabEffect.transform.localScale = new Vector3 (1.2f, 1.2f, 1.2f);


		// Places the effect at the shared posicaoInicial, then 25 units higher on the world Y
		// axis.
		prefabEffect.transform.position = posicaoInicial;
		prefabEffect.transform.position += new Vector3 (0, 25, 0);



		// The audio path is built from SkillID, so "0433" loads "Habilidades/Audio/Audio_0433".
		var prefab = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+SkillID), new Vector3(0, 0, 0),
			      Quaternion.identity) as GameObject;

		prefab.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
		prefab.transform.localScale = new Vector3(1f, 1f, 1f);


		// Only logs a position; nothing in the method reads posicialInicialSkillPerso otherwise.
		Debug.Log ("Coord Skill: " + posicialInicialSkillPerso);


		// varControl must capture KI before KI is overwritten below. With KI 300, attack and
		// defense each gain 300, KI is set to 2500000000, and it ends at 2499999700 when
		// inityEnergy is false.
		decimal varControl = (Inicio_Batalha._persoPrincipal_KI);
		Inicio_Batalha._persoPrincipal_Ataque +=varControl;
		Inicio_Batalha._persoPrincipal_Defesa +=varControl;


		// bomb becomes 8 when it was exactly 2, and 5 for any other value.
		if(Inicio_Batalha.bomb == 2)
		{
			Inicio_Batalha.bomb=8;

		}else 
		{
			Inicio_Batalha.bomb=5;
		}

		Inicio_Batalha._persoPrincipal_KI = 2500000000;


		if(Inicio_Batalha.inityEnergy == false)
		{
			Inicio_Batalha._persoPrincipal_KI-=(varControl);
		}

		// A value at or below 10 is raised to exactly 10 and a higher value is left alone. For
		// example, 4 becomes 10 and 15 stays 15.
		if(Inicio_Batalha.carregaEspecial <= 10){
			Inicio_Batalha.carregaEspecial = 10;
		}

		// These run after every stat change so they read the updated static values.
		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();
		poderLutaCalcula ();

		Debug.Log ("Usou Habilidade numero 17!");

		// Invoke calls voltarAtaque by name on this component after 2 seconds of scaled game time.
		// The name is a string that the compiler does not check, so renaming that method stops the
		// call without an error.
		Invoke ("voltarAtaque", 2f);

	}
	
	public void Skill_0115(){
		//Kakarot

		var SkillID = "0115";


		var prefabEffect = Instantiate(Resources.Load ("Habilidades/Prefabs/Habilidade_KI_Full_Power"), new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;

		prefabEffect.transform.SetParent(GameObject.Find("Personagem").transform);

		prefabEffect.transform.localScale = new Vector3 (1.2f, 1.2f, 1.2f);


		prefabEffect.transform.position = posicaoInicial;
		prefabEffect.transform.position += new Vector3 (0, 25, 0);



		var prefab = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+SkillID), new Vector3(0, 0, 0),
			      Quaternion.identity) as GameObject;

		prefab.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
		prefab.transform.localScale = new Vector3(1f, 1f, 1f);


		Debug.Log ("Coord Skill: " + posicialInicialSkillPerso);


		// Attack is multiplied by 20 in place, so 100 becomes 2000.
		decimal varControl = (Inicio_Batalha._persoPrincipal_Ataque * 20);

		Inicio_Batalha._persoPrincipal_Ataque *= 20;

		Debug.Log("TESTE ATKQUE " + Inicio_Batalha._persoPrincipal_Ataque);
		varControl = 0;

		// Defense is halved using decimal division, so a fraction is kept: 80 becomes 40 and 81
		// becomes 40.5.
		varControl = Inicio_Batalha._persoPrincipal_Defesa / 2;
		Inicio_Batalha._persoPrincipal_Defesa = varControl;
		Debug.Log("TESTE DEFESA " + Inicio_Batalha._persoPrincipal_Defesa);

		// The KI cost is 10 percent of current KI. With 500 KI the cost is 50, leaving 450 when
		// inityEnergy is false.
		varControl = (Inicio_Batalha._persoPrincipal_KI*10);
		varControl/=100;


		// When inityEnergy is true only the KI deduction is skipped; the stat changes above still
		// apply.
		if(Inicio_Batalha.inityEnergy == false)
		{
			Inicio_Batalha._persoPrincipal_KI-=(varControl);
		}

		if(Inicio_Batalha.carregaEspecial <= 10){
			Inicio_Batalha.carregaEspecial = 10;
		}

		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();
		poderLutaCalcula ();

		Debug.Log ("Usou Kakarot!");

		Invoke ("voltarAtaque", 2f);

	}

	public void Skill_0557(){

		var SkillID = "0573";


		var prefabEffect = Instantiate(Resources.Load ("Habilidades/Prefabs/Habilidade_KI_Full_Power"), new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;

		prefabEffect.transform.SetParent(GameObject.Find("Personagem").transform);

		prefabEffect.transform.localScale = new Vector3 (1.2f, 1.2f, 1.2f);


		prefabEffect.transform.position = posicaoInicial;
		prefabEffect.transform.position += new Vector3 (0, 25, 0);



		var prefab = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+SkillID), new Vector3(0, 0, 0),
			      Quaternion.identity) as GameObject;

		prefab.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
		prefab.transform.localScale = new Vector3(1f, 1f, 1f);


		Debug.Log ("Coord Skill: " + posicialInicialSkillPerso);

		// Adding five times the value makes attack six times its old value, so 100 becomes 600.
		// Defense is handled the same way below.
		decimal varControl = (Inicio_Batalha._persoPrincipal_Ataque * 5);

		Inicio_Batalha._persoPrincipal_Ataque += varControl;
		varControl = 0;

		varControl = (Inicio_Batalha._persoPrincipal_Defesa * 5);

		Inicio_Batalha._persoPrincipal_Defesa += varControl;
		// The KI cost is 10 percent, computed from KI after the attack and defense changes, which
		// do not touch KI.
		varControl = (Inicio_Batalha._persoPrincipal_KI*10);
		varControl/=100;


		if(Inicio_Batalha.inityEnergy == false)
		{
			Inicio_Batalha._persoPrincipal_KI-=(varControl);
		}

		if(Inicio_Batalha.carregaEspecial <= 10){
			Inicio_Batalha.carregaEspecial = 10;
		}

		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();
		poderLutaCalcula ();

		Debug.Log ("Usou Kakarot!");

		Invoke ("voltarAtaque", 2f);

	}


	public void Skill_0567(){

		var SkillID = "0573";


		var prefabEffect = Instantiate(Resources.Load ("Habilidades/Prefabs/Habilidade_KI_Full_Power"), new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;

		prefabEffect.transform.SetParent(GameObject.Find("Personagem").transform);

		prefabEffect.transform.localScale = new Vector3 (1.2f, 1.2f, 1.2f);


		prefabEffect.transform.position = posicaoInicial;
		prefabEffect.transform.position += new Vector3 (0, 25, 0);



		var prefab = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+SkillID), new Vector3(0, 0, 0),
			      Quaternion.identity) as GameObject;

		prefab.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
		prefab.transform.localScale = new Vector3(1f, 1f, 1f);


		Debug.Log ("Coord Skill: " + posicialInicialSkillPerso);


		// The gain is based on the backup HP, not the current HP. A backup of 1000 adds 2000 to
		// current HP whatever its present value.
		decimal varControl = (Inicio_Batalha._persoPrincipalBackup_HP * 2);

		Inicio_Batalha._persoPrincipal_HP += varControl;


		// The KI cost here is 40 percent: 1000 KI loses 400.
		varControl = (Inicio_Batalha._persoPrincipal_KI*40);
		varControl/=100;


		if(Inicio_Batalha.inityEnergy == false)
		{
			Inicio_Batalha._persoPrincipal_KI-=(varControl);
		}

		// Unlike the skills above, this adds 2 only while the value is 10 or less. So 10 becomes
		// 12, 9 becomes 11, and 11 stays 11.
		if(Inicio_Batalha.carregaEspecial <= 10){
			Inicio_Batalha.carregaEspecial += 2;
		}

		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();
		poderLutaCalcula ();

		Debug.Log ("Usou Kakarot!");

		Invoke ("voltarAtaque", 2f);

	}

	/// <summary>
	/// This skill spawns no visual effect prefab, only the audio one.
	/// </summary>
	public void Skill_0580(){
		//Pupurupu 

		var SkillID = "0580";



		var prefab = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+SkillID), new Vector3(0, 0, 0),
			      Quaternion.identity) as GameObject;

		prefab.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
		prefab.transform.localScale = new Vector3(1f, 1f, 1f);


		Debug.Log ("Coord Skill: " + posicialInicialSkillPerso);

		decimal varControl = 0;

		// Adds 20 percent of the enemy's attack to _InimigoDiminuiStatus, and the amount
		// accumulates with each use. An enemy attack of 500 adds 100 per cast;
		// Dados_Batalha._Inimigo_Ataque itself is not changed.
		varControl = (Dados_Batalha._Inimigo_Ataque *20);
		varControl/=100;
		Inicio_Batalha._InimigoDiminuiStatus+=varControl;


		// The KI cost is 30 percent: 1000 KI loses 300.
		varControl = (Inicio_Batalha._persoPrincipal_KI*30);
		varControl/=100;


		if(Inicio_Batalha.inityEnergy == false)
		{
			Inicio_Batalha._persoPrincipal_KI-=(varControl);
		}

		if(Inicio_Batalha.carregaEspecial <= 10){
			Inicio_Batalha.carregaEspecial += 2;
		}

		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();
		poderLutaCalcula ();

		Debug.Log ("Usou pupurupu!");

		Invoke ("voltarAtaque", 1.5f);

	}

	public void Skill_0591(){
		//Dark Magic

		var SkillID = "0591";



		var prefab = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+SkillID), new Vector3(0, 0, 0),
			      Quaternion.identity) as GameObject;

		prefab.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
		prefab.transform.localScale = new Vector3(1f, 1f, 1f);


		Debug.Log ("Coord Skill: " + posicialInicialSkillPerso);

		decimal varControl = 0;

		// This uses the same 20 percent enemy-attack accumulation as Skill_0580.
		varControl = (Dados_Batalha._Inimigo_Ataque *20);
		varControl/=100;
		Inicio_Batalha._InimigoDiminuiStatus+=varControl;


		varControl = (Inicio_Batalha._persoPrincipal_KI*30);
		varControl/=100;
		// Enemy HP is set directly to 1 regardless of its current value; the KI cost computed just
		// above has no effect on it.
		Dados_Batalha._Inimigo_HP = 1;


		if(Inicio_Batalha.inityEnergy == false)
		{
			Inicio_Batalha._persoPrincipal_KI-=(varControl);
		}

		if(Inicio_Batalha.carregaEspecial <= 10){
			Inicio_Batalha.carregaEspecial += 2;
		}

		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();
		poderLutaCalcula ();

		Debug.Log ("Usou Dark Magic!");

		Invoke ("voltarAtaque", 1.5f);

	}

	public void Skill_0592(){

		var SkillID = "0591";



		var prefab = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+SkillID), new Vector3(0, 0, 0),
			      Quaternion.identity) as GameObject;

		prefab.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
		prefab.transform.localScale = new Vector3(1f, 1f, 1f);


		Debug.Log ("Coord Skill: " + posicialInicialSkillPerso);

		decimal varControl = 0;

		// Adds 70 percent of the enemy's attack, so 500 adds 350 to _InimigoDiminuiStatus.
		varControl = (Dados_Batalha._Inimigo_Ataque *70);
		varControl/=100;
		Inicio_Batalha._InimigoDiminuiStatus+=varControl;


		varControl = (Inicio_Batalha._persoPrincipal_KI*40);
		varControl/=100;


		if(Inicio_Batalha.inityEnergy == false)
		{
			Inicio_Batalha._persoPrincipal_KI-=(varControl);
		}

		if(Inicio_Batalha.carregaEspecial <= 10){
			Inicio_Batalha.carregaEspecial += 2;
		}

		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();
		poderLutaCalcula ();

		Debug.Log ("Usou Time Break Control!");

		Invoke ("voltarAtaque", 1.5f);

	}

	public void Skill_0581(){

		var SkillID = "0581";



		var prefab = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+SkillID), new Vector3(0, 0, 0),
			      Quaternion.identity) as GameObject;

		prefab.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
		prefab.transform.localScale = new Vector3(1f, 1f, 1f);


		Debug.Log ("Coord Skill: " + posicialInicialSkillPerso);

		decimal varControl = 0;

		// This lowers the enemy's stored defense itself by 20 percent, so repeated casts compound:
		// 200 becomes 160, then 128.
		varControl = (Dados_Batalha._Inimigo_Defesa *20);
		varControl/=100;
		Dados_Batalha._Inimigo_Defesa -= varControl;

		varControl = (Inicio_Batalha._persoPrincipal_KI*30);
		varControl/=100;


		if(Inicio_Batalha.inityEnergy == false)
		{
			Inicio_Batalha._persoPrincipal_KI-=(varControl);
		}

		if(Inicio_Batalha.carregaEspecial <= 10){
			Inicio_Batalha.carregaEspecial += 2;
		}

		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();
		poderLutaCalcula ();

		Debug.Log ("Usou Rugido!");

		Invoke ("voltarAtaque", 1.5f);

	}

	public void Skill_0582(){
		//Number 01 

		var SkillID = "0573";


		// This uses a different effect prefab from the skills above, with the same placement and
		// scale.
		var prefabEffect = Instantiate(Resources.Load ("Habilidades/Prefabs/Habilidade_KI_Broly"), new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;

		prefabEffect.transform.SetParent(GameObject.Find("Personagem").transform);

		prefabEffect.transform.localScale = new Vector3 (1.2f, 1.2f, 1.2f);


		prefabEffect.transform.position = posicaoInicial;
		prefabEffect.transform.position += new Vector3 (0, 25, 0);



		var prefab = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+SkillID), new Vector3(0, 0, 0),
			      Quaternion.identity) as GameObject;

		prefab.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
		prefab.transform.localScale = new Vector3(1f, 1f, 1f);


		Debug.Log ("Coord Skill: " + posicialInicialSkillPerso);

		decimal varControl = 0;

		// Adds five times the current attack, giving six times the value: 100 becomes 600.
		Inicio_Batalha._persoPrincipal_Ataque += (Inicio_Batalha._persoPrincipal_Ataque * 5);

		// Defense is replaced by 90 percent of itself, so 200 becomes 180.
		varControl = (Inicio_Batalha._persoPrincipal_Defesa*90);
		varControl/=100;

		Inicio_Batalha._persoPrincipal_Defesa = varControl;
		varControl = 0;
		varControl = (Inicio_Batalha._persoPrincipal_KI*30);
		varControl/=100;


		if(Inicio_Batalha.inityEnergy == false)
		{
			Inicio_Batalha._persoPrincipal_KI-=(varControl);
		}

		if(Inicio_Batalha.carregaEspecial <= 10){
			Inicio_Batalha.carregaEspecial += 2;
		}
			
		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();
		poderLutaCalcula ();

		Debug.Log ("Usou Number 01!");

		Invoke ("voltarAtaque", 2f);

	}

	public void Skill_0583(){
		//dança ginyu

		var SkillID = "0573";


		var prefabEffect = Instantiate(Resources.Load ("Habilidades/Prefabs/Habilidade_KI_Broly"), new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;

		prefabEffect.transform.SetParent(GameObject.Find("Personagem").transform);

		prefabEffect.transform.localScale = new Vector3 (1.2f, 1.2f, 1.2f);


		prefabEffect.transform.position = posicaoInicial;
		prefabEffect.transform.position += new Vector3 (0, 25, 0);



		var prefab = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+SkillID), new Vector3(0, 0, 0),
			      Quaternion.identity) as GameObject;

		prefab.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
		prefab.transform.localScale = new Vector3(1f, 1f, 1f);


		Debug.Log ("Coord Skill: " + posicialInicialSkillPerso);

		decimal varControl = 0;
		// Attack gains 5 percent, so 200 becomes 210; defense gains the same share below.
		varControl = (Inicio_Batalha._persoPrincipal_Ataque*5);
		varControl/=100;
		Inicio_Batalha._persoPrincipal_Ataque += varControl;
		varControl = 0;

		varControl = (Inicio_Batalha._persoPrincipal_Defesa*5);
		varControl/=100;

		Inicio_Batalha._persoPrincipal_Defesa += varControl;
		varControl = (Inicio_Batalha._persoPrincipal_KI*30);
		varControl/=100;


		if(Inicio_Batalha.inityEnergy == false)
		{
			Inicio_Batalha._persoPrincipal_KI-=(varControl);
		}

		if(Inicio_Batalha.carregaEspecial <= 10){
			Inicio_Batalha.carregaEspecial += 2;
		}
			
		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();
		poderLutaCalcula ();

		Debug.Log ("Usou Dança Ginyu!");

		Invoke ("voltarAtaque", 1.5f);

	}

	public void Skill_0584(){
		//ki transfer

		var SkillID = "0056";


		// The effect path is built from SkillID here, "Habilidades/Prefabs/Habilidade_0056", and
		// uses a scale of 1 instead of 1.2.
		var prefabEffect = Instantiate(Resources.Load ("Habilidades/Prefabs/Habilidade_" + SkillID), new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;

		prefabEffect.transform.SetParent(GameObject.Find("Personagem").transform);

		prefabEffect.transform.localScale = new Vector3 (1f, 1f, 1f);


		prefabEffect.transform.position = posicaoInicial;
		prefabEffect.transform.position += new Vector3 (0, 25, 0);



		var prefab = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+SkillID), new Vector3(0, 0, 0),
			      Quaternion.identity) as GameObject;

		prefab.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
		prefab.transform.localScale = new Vector3(1f, 1f, 1f);


		Debug.Log ("Coord Skill: " + posicialInicialSkillPerso);

		decimal varControl = 0;

		// Attack is halved first, and kiTransfer is derived from the already halved value. With
		// attack 300, attack becomes 150 and kiTransfer becomes 150 / 5 = 30. Swapping these two
		// steps would change kiTransfer.
		varControl = (Inicio_Batalha._persoPrincipal_Ataque * 50);
		varControl/=100;

		Inicio_Batalha._persoPrincipal_Ataque = varControl;

		Inicio_Batalha.kiTransfer = varControl/5;



		varControl = 0;

		// Defense is halved as well, so 90 becomes 45.
		varControl = (Inicio_Batalha._persoPrincipal_Defesa*50);
		varControl/=100;

		Inicio_Batalha._persoPrincipal_Defesa = varControl;


		// Instead of a percentage cost, all KI is set to 0 unless inityEnergy is true.
		if(Inicio_Batalha.inityEnergy == false)
		{
			Inicio_Batalha._persoPrincipal_KI = 0;
		}

		if(Inicio_Batalha.carregaEspecial <= 10){
			Inicio_Batalha.carregaEspecial += 2;
		}
			
		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();
		poderLutaCalcula ();

		Debug.Log ("Usou Ki Transfer!");

		Invoke ("voltarAtaque", 1.5f);

	}

	public void Skill_0585(){
		//hi tensão

		var SkillID = "0573";


		var prefabEffect = Instantiate(Resources.Load ("Habilidades/Prefabs/Habilidade_KI_Power_Limit"), new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;

		prefabEffect.transform.SetParent(GameObject.Find("Personagem").transform);

		prefabEffect.transform.localScale = new Vector3 (1.4f, 1.4f, 1.4f);


		prefabEffect.transform.position = posicaoInicial;
		prefabEffect.transform.position += new Vector3 (0, 25, 0);



		var prefab = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+SkillID), new Vector3(0, 0, 0),
			      Quaternion.identity) as GameObject;

		prefab.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
		prefab.transform.localScale = new Vector3(1f, 1f, 1f);


		Debug.Log ("Coord Skill: " + posicialInicialSkillPerso);

		decimal varControl = 0;

		// Hab01 is doubled in place with no KI-based scaling.
		Inicio_Batalha._persoPrincipal_Hab01 *= 2;



		varControl = (Inicio_Batalha._persoPrincipal_KI*50);
		varControl/=100;


		if(Inicio_Batalha.inityEnergy == false)
		{
			Inicio_Batalha._persoPrincipal_KI-=(varControl);
		}

		if(Inicio_Batalha.carregaEspecial <= 10){
			Inicio_Batalha.carregaEspecial += 2;
		}
			
		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();
		poderLutaCalcula ();

		Debug.Log ("Usou Hi Tension!");

		Invoke ("voltarAtaque", 2f);

	}

	public void Skill_0586(){
		//power up

		var SkillID = "0573";


		var prefabEffect = Instantiate(Resources.Load ("Habilidades/Prefabs/Habilidade_KI_Power_Limit"), new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;

		prefabEffect.transform.SetParent(GameObject.Find("Personagem").transform);

		prefabEffect.transform.localScale = new Vector3 (1.4f, 1.4f, 1.4f);


		prefabEffect.transform.position = posicaoInicial;
		prefabEffect.transform.position += new Vector3 (0, 25, 0);



		var prefab = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+SkillID), new Vector3(0, 0, 0),
			      Quaternion.identity) as GameObject;

		prefab.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
		prefab.transform.localScale = new Vector3(1f, 1f, 1f);


		Debug.Log ("Coord Skill: " + posicialInicialSkillPerso);

		// This uses int arithmetic, so the division truncates. Hab04 10 gives 250 / 100 = 2, so it
		// becomes 12. Any Hab04 below 4 gains nothing, because 3 * 25 = 75 and 75 / 100 = 0.
		int varControl = 0;

		varControl = (Inicio_Batalha._persoPrincipal_Hab04 * 25);
		varControl/=100;

		Inicio_Batalha._persoPrincipal_Hab04 += varControl;



		// A separate decimal variable holds the KI cost, since KI arithmetic is decimal. Half of
		// the current KI is removed.
		decimal varControlaa = 0;

		varControlaa = (Inicio_Batalha._persoPrincipal_KI*50);
		varControlaa/=100;


		if(Inicio_Batalha.inityEnergy == false)
		{
			Inicio_Batalha._persoPrincipal_KI -=  varControlaa;
		}

		if(Inicio_Batalha.carregaEspecial <= 10){
			Inicio_Batalha.carregaEspecial += 2;
		}
			
		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();
		poderLutaCalcula ();

		Debug.Log ("Usou Power Up!");

		Invoke ("voltarAtaque", 2f);

	}

	public void Skill_0587(){
		//multi form

		var SkillID = "0573";


		var prefabEffect = Instantiate(Resources.Load ("Habilidades/Prefabs/Habilidade_KI_Broly"), new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;

		prefabEffect.transform.SetParent(GameObject.Find("Personagem").transform);

		prefabEffect.transform.localScale = new Vector3 (1.2f, 1.2f, 1.2f);


		prefabEffect.transform.position = posicaoInicial;
		prefabEffect.transform.position += new Vector3 (0, 25, 0);



		// This reassigns the shared posicaoInicial after the effect above was already placed. The
		// clone below, and any later skill reading posicaoInicial, use the ladoPersonagem position
		// instead.
		posicaoInicial = ladoPersonagem.transform.position;




		// Pads Dados._perso1 to four digits to form the prefab name: 7 becomes "0007", 45 becomes
		// "0045", 123 becomes "0123", and 1234 or more is used as is.
		string iconString = string.Empty;
		
		if (Dados._perso1 < 10) {
			
			iconString = "000" + Dados._perso1.ToString ();
			
		} else if (Dados._perso1 >= 10 && Dados._perso1 < 100) {
			
			iconString = "00" + Dados._perso1.ToString ();
			
		} else if (Dados._perso1 >= 100 && Dados._perso1 < 1000) {
			
			iconString = "0" + Dados._perso1.ToString ();
			
		} else {
			iconString = Dados._perso1.ToString ();		
		}
		
		// Loads "Batalha/Guerreiros/" plus the padded id. A missing prefab makes Instantiate
		// throw, as for the effect and audio prefabs.
		var personagemClone01 = Instantiate(Resources.Load("Batalha/Guerreiros/"+iconString), new Vector3(0, 0, 0),
			                             Quaternion.identity) as GameObject;
		
		personagemClone01.transform.SetParent(GameObject.Find("Personagem").transform);
		personagemClone01.transform.localScale = new Vector3(1f, 1f, 1f);
		
		
		personagemClone01.transform.position = posicaoInicial;
		// The clone sits 70 units right of and 25 units above the new posicaoInicial.
		personagemClone01.transform.position += new Vector3 (70, 25, 0);




		var prefab = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+SkillID), new Vector3(0, 0, 0),
			      Quaternion.identity) as GameObject;

		prefab.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
		prefab.transform.localScale = new Vector3(1f, 1f, 1f);


		Debug.Log ("Coord Skill: " + posicialInicialSkillPerso);

		decimal varControl = 0;

		// Attack gains 75 percent, so 200 becomes 350; defense gains the same share below.
		varControl = (Inicio_Batalha._persoPrincipal_Ataque * 75);
		varControl/=100;

		Inicio_Batalha._persoPrincipal_Ataque +=varControl;




		varControl = 0;

		varControl = (Inicio_Batalha._persoPrincipal_Defesa*75);
		varControl/=100;

		Inicio_Batalha._persoPrincipal_Defesa +=varControl;

		varControl = (Inicio_Batalha._persoPrincipal_KI*50);
		varControl/=100;


		if(Inicio_Batalha.inityEnergy == false)
		{
			Inicio_Batalha._persoPrincipal_KI-=(varControl);
		}

		// Sets static clone flags on Inicio_Batalha, Defesa, Ataque_Especial and Ataque_Normal.
		// These flags stay set after this method returns and are shared through those classes.
		Inicio_Batalha.clone01 = true;
		Defesa.clone02 = true;
		Ataque_Especial.clone02 = true;
		Ataque_Normal.clone02 = true;

		if(Inicio_Batalha.carregaEspecial <= 10){
			Inicio_Batalha.carregaEspecial += 2;
		}
			
		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();
		poderLutaCalcula ();

		Debug.Log ("Usou Multi Form!");

		Invoke ("voltarAtaque", 1.5f);

	}

	public void Skill_0589(){

		var SkillID = "0573";


		var prefabEffect = Instantiate(Resources.Load ("Habilidades/Prefabs/Habilidade_KI_Broly"), new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;

		prefabEffect.transform.SetParent(GameObject.Find("Personagem").transform);

		prefabEffect.transform.localScale = new Vector3 (1f, 1f, 1f);


		prefabEffect.transform.position = posicaoInicial;
		prefabEffect.transform.position += new Vector3 (0, 25, 0);



		var prefab = Instantiate(Resources.Load("Habilidades/Audio/Audio_"+SkillID), new Vector3(0, 0, 0),
			      Quaternion.identity) as GameObject;

		prefab.transform.SetParent(GameObject.Find("Personagem_Skill").transform);
		prefab.transform.localScale = new Vector3(1f, 1f, 1f);


		Debug.Log ("Coord Skill: " + posicialInicialSkillPerso);

		decimal varControl = 0;
		// Defense is doubled in place, so 150 becomes 300.
		Inicio_Batalha._persoPrincipal_Defesa *= 2;


		// The KI cost is 70 percent: 1000 KI loses 700, leaving 300 when inityEnergy is false.
		varControl = (Inicio_Batalha._persoPrincipal_KI*70);
		varControl/=100;


		if(Inicio_Batalha.inityEnergy == false)
		{
			Inicio_Batalha._persoPrincipal_KI-=(varControl);
		}

		if(Inicio_Batalha.carregaEspecial <= 10){
			Inicio_Batalha.carregaEspecial += 2;
		}
			
		aumentarBarraEspecial ();
		diminuirBarraKiPersonagem ();
		diminuirBarraVidaPersonagem ();
		poderLutaCalcula ();

		Debug.Log ("Usou False Courage!");

		// The return to the attack state is scheduled after 2 seconds, as in the skills that use
		// the larger effect prefabs.
		Invoke ("voltarAtaque", 2f);

	}
}
