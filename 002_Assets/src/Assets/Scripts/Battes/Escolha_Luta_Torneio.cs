/*
 * Sets up tournament and training battles and hands them to the battle scene. Each public entry
 * point fills the codInimigo array with enemy codes, either fixed or drawn with
 * UnityEngine.Random.Range, and most also show an opponent-universe portrait with a taunt and
 * record a result code in the static tipoResultadoBattle before scheduling Perso. The gated
 * entries first compare item counts and rank held in other classes' statics, then subtract the
 * item cost from the Meus_Itens table of the local SQLite file. Perso reads the player's six team
 * slots, their skills and the first enemy through the one connection opened in Awake, writes
 * everything into Dados_Batalha statics, closes that connection, applies talent percentages and
 * loads the battle scene asynchronously. Every query therefore has to run before Perso reaches
 * SairDoServer.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Mono.Data.SqliteClient;
using System;
using System.Linq;

/// <summary>
/// MonoBehaviour whose Awake opens the database connection and whose public parameterless methods
/// start the different battle types. Unity UI events can call these methods directly. Almost all
/// state passes to the battle scene through static fields of other classes, not through this
/// component.
/// </summary>
public class Escolha_Luta_Torneio : MonoBehaviour {

	/// <summary>
	/// Holds "URI=file:" plus the full database path once GenerateConnectionString has run. It is
	/// empty until then, which is why ConectarAoServer regenerates it before building the
	/// connection.
	/// </summary>
	private string _stringDeConexao = string.Empty;
	private string _linhaDeConexao;
	/// <summary>
	/// The single connection used by every query in the class: the diminuiItem methods, Perso and
	/// verificaQualPerso. ConectarAoServer replaces it with a freshly opened one, and SairDoServer
	/// disposes and closes it at the end of Perso.
	/// </summary>
	private System.Data.IDbConnection dbconn;
	private System.Data.IDbCommand _comando;

	/// <summary>
	/// Enemy codes for the next battle. Every filler method writes indices 0 through 9, so the
	/// array must have at least ten elements or those writes throw IndexOutOfRangeException. Perso
	/// uses codInimigo[0] for the full enemy stat query and the array Length as the number of
	/// living enemies.
	/// </summary>
	public int[] codInimigo;
	/// <summary>
	/// Map identifier copied into Selecao.linkMapa at the end of Perso, just before the battle
	/// scene is loaded.
	/// </summary>
	public string nomeMapa;
	/// <summary>
	/// Copied into Inicio_Batalha._pontosChecaRank, both by each starter method and again at the
	/// top of Perso. The value is therefore in place whether Perso runs after the 3-second Invoke
	/// or is called directly.
	/// </summary>
	public int qtdeRank;
	/// <summary>
	/// Background image name handed to Inicio_Batalha._imagemFundoBatalha at the end of Perso.
	/// </summary>
	public string nomeFundoBatalha;
	public GameObject painelFalta;
	public Text qtdePrecisa;
	/// <summary>
	/// Static universe number for the opponent portrait. Random starters give 1 to 12, never 7,
	/// while TorneioEspecial copies codImagem unchanged.
	/// </summary>
	public static int universoEscolha;
	/// <summary>
	/// Static result code read outside this class. The values are 0 for chamarLutaTorneio01, 10 to
	/// 19 for the ranked entries, 9 for the three training battles, 20 for one_To_One, 21 for
	/// lutaNatal and 50 for TorneioEspecial. Inside this class only 50 changes anything, by making
	/// Perso call verificaQualPerso.
	/// </summary>
	public static int tipoResultadoBattle;
	/// <summary>
	/// Last portrait sprite loaded. Resources.Load returns null when no asset exists at the built
	/// path, and that null is assigned to the Image as is.
	/// </summary>
	private Sprite imagem1;
	/// <summary>
	/// Item cost shared between a gate method and the diminuiItem method it calls. The gate sets it
	/// first and the deduction reads it afterwards, so the subtraction always uses the value set
	/// last.
	/// </summary>
	private int qtdeItemGasta = 0;

	/// <summary>
	/// Inputs for TorneioEspecial only. codImagem becomes the universe number and
	/// InimigosTorneio.qualVetor, posicaoVetor becomes qualPosicao, and tempo becomes desconto.
	/// </summary>
	public int codImagem;
	public int posicaoVetor;
	public int tempo;

	/// <summary>
	/// Resets the static currency type to 0 when the object starts. Only the training entries set
	/// it again (3, 2 or 5), and Perso's drop logic for enemy code 233 reads it.
	/// </summary>
	private void Start(){
		Vitoria.tipoMoeda = 0;

	}

	/// <summary>
	/// Awake runs before Start and before any UI callback, so the connection is already open when
	/// the first button handler needs it.
	/// </summary>
	private void Awake(){

		// The first call copies the database out of the package if needed. ConectarAoServer calls
		// GenerateConnectionString again, and by then the file exists and is non-empty, so that
		// second call only rebuilds the string.
		GenerateConnectionString ("dbworldNovo.db");
		ConectarAoServer ();
	}

	/// <summary>
	/// Builds a new SqliteConnection from the freshly generated string and opens it. Whatever
	/// object dbconn held before is simply overwritten. verificaQualPerso relies on this method to
	/// get a working connection mid-way through Perso.
	/// </summary>
	private void ConectarAoServer(){
		GenerateConnectionString ("dbworldNovo.db");
		string conn = _stringDeConexao;
		this.dbconn = (System.Data.IDbConnection) new SqliteConnection(conn);
		this.dbconn.Open ();
	}


	public void GenerateConnectionString(string DatabaseName){
		// verify if the file exist in the data path out of the Unity project
		string filepath = Application.persistentDataPath + "/"+DatabaseName;
		// A zero-length file counts as missing, so an interrupted earlier copy that left an empty
		// file is replaced on the next start instead of being opened as an empty database.
		if (!File.Exists (filepath) || new FileInfo(filepath).Length == 0) {
			// retrieve the content from the apk 
			WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
			// wait that the apk file is loaded
			while (!loadDB.isDone) {}
			// create the file in the data path
			File.WriteAllBytes(filepath, loadDB.bytes);
		}

		// open the database
		string pathToBase = filepath;
		// With the name "dbworldNovo.db" the result is "URI=file:" followed by persistentDataPath,
		// a slash and that file name, the form the Mono SQLite client accepts.
		_stringDeConexao = "URI=file:" + pathToBase;
	}

	/// <summary>
	/// Fills the ten slots for rank step 1. UnityEngine.Random.Range with int arguments excludes
	/// its maximum, so slots 0 and 2 to 7 get 470 to 489, slot 1 gets 235 to 244, slot 8 gets 341
	/// to 349 and slot 9 gets 490 to 509. Each draw is independent, so two slots can receive the
	/// same code.
	/// </summary>
	public void torneioHistoriaRank01(){
		int sorteiaNum=0;

		// Worked example: Range(470,490) can return twenty values, 470 through 489. It never
		// returns 490, which is the first value of slot 9's range.
		sorteiaNum = UnityEngine.Random.Range(470,490);
		codInimigo[0] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(235,245);
		codInimigo[1] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(470,490);
		codInimigo[2] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(470,490);
		codInimigo[3] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(470,490);
		codInimigo[4] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(470,490);
		codInimigo[5] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(470,490);
		codInimigo[6] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(470,490);
		codInimigo[7] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(341,350);
		codInimigo[8] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(490,510);
		codInimigo[9] = sorteiaNum;
	}

	/// <summary>
	/// Rank step 2. Slots 0, 2, 4, 5, 6 and 7 come from 490 to 509, and slots 1, 3 and 8 from 341
	/// to 349. Slot 9 comes from 348 to 352, so its range shares 348 and 349 with the smaller
	/// group.
	/// </summary>
	public void torneioHistoriaRank02(){
		int sorteiaNum=0;

		sorteiaNum = UnityEngine.Random.Range(490,510);
		codInimigo[0] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(341,350);
		codInimigo[1] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(490,510);
		codInimigo[2] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(341,350);
		codInimigo[3] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(490,510);
		codInimigo[4] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(490,510);
		codInimigo[5] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(490,510);
		codInimigo[6] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(490,510);
		codInimigo[7] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(341,350);
		codInimigo[8] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(348,353);
		codInimigo[9] = sorteiaNum;
	}

	/// <summary>
	/// Rank step 3. Slots 0, 2, 3, 4, 6, 7 and 8 draw from 510 to 529, slots 1 and 5 from 351 to
	/// 355, and slot 9 from 530 to 549, the main range of the next step.
	/// </summary>
	public void torneioHistoriaRank03(){
		int sorteiaNum=0;

		sorteiaNum = UnityEngine.Random.Range(510,530);
		codInimigo[0] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(351,356);
		codInimigo[1] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(510,530);
		codInimigo[2] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(510,530);
		codInimigo[3] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(510,530);
		codInimigo[4] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(351,356);
		codInimigo[5] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(510,530);
		codInimigo[6] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(510,530);
		codInimigo[7] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(510,530);
		codInimigo[8] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(530,550);
		codInimigo[9] = sorteiaNum;
	}

	/// <summary>
	/// Rank step 4. Slots 0, 2, 3, 4, 6, 7 and 8 draw from 530 to 549, slots 1 and 5 from 355 to
	/// 361, and slot 9 from 360 to 363.
	/// </summary>
	public void torneioHistoriaRank04(){
		int sorteiaNum=0;

		sorteiaNum = UnityEngine.Random.Range(530,550);
		codInimigo[0] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(355,362);
		codInimigo[1] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(530,550);
		codInimigo[2] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(530,550);
		codInimigo[3] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(530,550);
		codInimigo[4] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(355,362);
		codInimigo[5] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(530,550);
		codInimigo[6] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(530,550);
		codInimigo[7] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(530,550);
		codInimigo[8] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(360,364);
		codInimigo[9] = sorteiaNum;
	}

	/// <summary>
	/// Rank step 5 draws all ten slots from 550 to 569. With only twenty possible codes and ten
	/// independent draws, repeated codes in one lineup are common.
	/// </summary>
	public void torneioHistoriaRank05(){
		int sorteiaNum=0;

		sorteiaNum = UnityEngine.Random.Range(550,570);
		codInimigo[0] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(550,570);
		codInimigo[1] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(550,570);
		codInimigo[2] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(550,570);
		codInimigo[3] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(550,570);
		codInimigo[4] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(550,570);
		codInimigo[5] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(550,570);
		codInimigo[6] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(550,570);
		codInimigo[7] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(550,570);
		codInimigo[8] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(550,570);
		codInimigo[9] = sorteiaNum;
	}

	/// <summary>
	/// Rank step 6. Slots 1, 6 and 9 draw from 364 to 369, and the other seven draw from 550 to
	/// 569, the same range as step 5.
	/// </summary>
	public void torneioHistoriaRank06(){
		int sorteiaNum=0;

		sorteiaNum = UnityEngine.Random.Range(550,570);
		codInimigo[0] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(364,370);
		codInimigo[1] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(550,570);
		codInimigo[2] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(550,570);
		codInimigo[3] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(550,570);
		codInimigo[4] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(550,570);
		codInimigo[5] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(364,370);
		codInimigo[6] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(550,570);
		codInimigo[7] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(550,570);
		codInimigo[8] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(364,370);
		codInimigo[9] = sorteiaNum;
	}

	/// <summary>
	/// Rank step 7. Slots 0 to 8 draw from 570 to 589 and slot 9 from 374 to 380.
	/// </summary>
	public void torneioHistoriaRank07(){
		int sorteiaNum=0;

		sorteiaNum = UnityEngine.Random.Range(570,590);
		codInimigo[0] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(570,590);
		codInimigo[1] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(570,590);
		codInimigo[2] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(570,590);
		codInimigo[3] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(570,590);
		codInimigo[4] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(570,590);
		codInimigo[5] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(570,590);
		codInimigo[6] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(570,590);
		codInimigo[7] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(570,590);
		codInimigo[8] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(374,381);
		codInimigo[9] = sorteiaNum;
	}

	/// <summary>
	/// Rank step 8. Slots 1, 4 and 8 draw from 386 to 393. The other seven draw from 590 to 614, a
	/// range of twenty-five codes.
	/// </summary>
	public void torneioHistoriaRank08(){
		int sorteiaNum=0;

		sorteiaNum = UnityEngine.Random.Range(590,615);
		codInimigo[0] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(386,394);
		codInimigo[1] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(590,615);
		codInimigo[2] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(590,615);
		codInimigo[3] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(386,394);
		codInimigo[4] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(590,615);
		codInimigo[5] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(590,615);
		codInimigo[6] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(590,615);
		codInimigo[7] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(386,394);
		codInimigo[8] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(590,615);
		codInimigo[9] = sorteiaNum;
	}

	/// <summary>
	/// Rank step 9. Slots 1, 4 and 8 draw from 404 to 414, and the other seven from 615 to 635.
	/// </summary>
	public void torneioHistoriaRank09(){
		int sorteiaNum=0;

		sorteiaNum = UnityEngine.Random.Range(615,636);
		codInimigo[0] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(404,415);
		codInimigo[1] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(615,636);
		codInimigo[2] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(615,636);
		codInimigo[3] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(404,415);
		codInimigo[4] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(615,636);
		codInimigo[5] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(615,636);
		codInimigo[6] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(615,636);
		codInimigo[7] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(404,415);
		codInimigo[8] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(615,636);
		codInimigo[9] = sorteiaNum;
	}

	/// <summary>
	/// Rank step 10 uses a fixed lineup with no random draw, so every battle at this step meets the
	/// same codes in the same order.
	/// </summary>
	public void torneioHistoriaRank10(){
		codInimigo[0] = 636;
		codInimigo[1] = 637;
		codInimigo[2] = 638;
		codInimigo[3] = 639;
		codInimigo[4] = 640;
		codInimigo[5] = 641;
		codInimigo[6] = 641;
		codInimigo[7] = 642;
		codInimigo[8] = 643;
		codInimigo[9] = 644;
	}

	/// <summary>
	/// Rank step 11, also a fixed lineup. Its codes sit far below the random ranges of the earlier
	/// steps, so the order of steps does not follow the order of code values.
	/// </summary>
	public void torneioHistoriaRank11(){
		codInimigo[0] = 432;
		codInimigo[1] = 433;
		codInimigo[2] = 434;
		codInimigo[3] = 435;
		codInimigo[4] = 436;
		codInimigo[5] = 144;
		codInimigo[6] = 469;
		codInimigo[7] = 437;
		codInimigo[8] = 439;
		codInimigo[9] = 440;
	}

	/// <summary>
	/// Rank step 12 is fixed as well. Besides chamarLutaTorneio01 at rank value 11,
	/// chamarLutaTorneioRank09Novo uses this lineup.
	/// </summary>
	public void torneioHistoriaRank12(){
		codInimigo[0] = 150;
		codInimigo[1] = 323;
		codInimigo[2] = 151;
		codInimigo[3] = 449;
		codInimigo[4] = 450;
		codInimigo[5] = 130;
		codInimigo[6] = 206;
		codInimigo[7] = 126;
		codInimigo[8] = 128;
		codInimigo[9] = 129;
	}

	/// <summary>
	/// Fixed lineup for a special tournament. In C# an integer literal with a leading zero such as
	/// 096 is still decimal, so it stores 96, not an octal value.
	/// </summary>
	public void torneioEspecialUniverso02(){
		codInimigo[0] = 654;
		codInimigo[1] = 648;
		codInimigo[2] = 588;
		codInimigo[3] = 647;
		codInimigo[4] = 096;
		codInimigo[5] = 593;
		codInimigo[6] = 584;
		codInimigo[7] = 097;
		codInimigo[8] = 098;
		codInimigo[9] = 117;
	}

	/// <summary>
	/// Fixed lineup for another special tournament. The leading zero in 077 again means plain
	/// decimal 77.
	/// </summary>
	public void torneioEspecialUniverso03(){
		codInimigo[0] = 649;
		codInimigo[1] = 650;
		codInimigo[2] = 077;
		codInimigo[3] = 585;
		codInimigo[4] = 565;
		codInimigo[5] = 269;
		codInimigo[6] = 169;
		codInimigo[7] = 170;
		codInimigo[8] = 174;
		codInimigo[9] = 540;
	}

	/// <summary>
	/// Fixed lineup for another special tournament, every slot a literal code.
	/// </summary>
	public void torneioEspecialUniverso04(){
		codInimigo[0] = 645;
		codInimigo[1] = 646;
		codInimigo[2] = 388;
		codInimigo[3] = 367;
		codInimigo[4] = 390;
		codInimigo[5] = 570;
		codInimigo[6] = 568;
		codInimigo[7] = 572;
		codInimigo[8] = 579;
		codInimigo[9] = 116;
	}

	/// <summary>
	/// Fixed lineup for another special tournament, every slot a literal code.
	/// </summary>
	public void torneioEspecialUniverso06(){
		codInimigo[0] = 431;
		codInimigo[1] = 657;
		codInimigo[2] = 658;
		codInimigo[3] = 656;
		codInimigo[4] = 653;
		codInimigo[5] = 608;
		codInimigo[6] = 607;
		codInimigo[7] = 376;
		codInimigo[8] = 589;
		codInimigo[9] = 617;
	}

	/// <summary>
	/// Fixed lineup for another special tournament, every slot a literal code.
	/// </summary>
	public void torneioEspecialUniverso09(){
		codInimigo[0] = 605;
		codInimigo[1] = 606;
		codInimigo[2] = 609;
		codInimigo[3] = 564;
		codInimigo[4] = 528;
		codInimigo[5] = 544;
		codInimigo[6] = 542;
		codInimigo[7] = 546;
		codInimigo[8] = 548;
		codInimigo[9] = 562;
	}

	/// <summary>
	/// Fixed lineup for another special tournament. The literals 082, 094 and 092 are decimal 82,
	/// 94 and 92.
	/// </summary>
	public void torneioEspecialUniverso10(){
		codInimigo[0] = 651;
		codInimigo[1] = 652;
		codInimigo[2] = 571;
		codInimigo[3] = 543;
		codInimigo[4] = 485;
		codInimigo[5] = 577;
		codInimigo[6] = 082;
		codInimigo[7] = 102;
		codInimigo[8] = 094;
		codInimigo[9] = 092;
	}

	/// <summary>
	/// Fixed lineup for another special tournament, every slot a literal code.
	/// </summary>
	public void torneioEspecialUniverso11(){
		codInimigo[0] = 638;
		codInimigo[1] = 622;
		codInimigo[2] = 611;
		codInimigo[3] = 612;
		codInimigo[4] = 581;
		codInimigo[5] = 655;
		codInimigo[6] = 613;
		codInimigo[7] = 602;
		codInimigo[8] = 600;
		codInimigo[9] = 578;
	}





	/// <summary>
	/// Starts a tournament battle whose lineup follows VerificaTorneio.qtdePontosRank: 0 selects
	/// torneioHistoriaRank01 and so on up to 11, which selects torneioHistoriaRank12. Any other
	/// value leaves codInimigo holding whatever it held before. No item is charged. The method then
	/// shows the dialog panel, stores result code 0 and schedules Perso.
	/// </summary>
	public void chamarLutaTorneio01(){
		int testeAntes = VerificaTorneio.qtdePontosRank;

		// The twelve checks are separate ifs rather than else-if. At most one matches because the
		// tested value is read once into testeAntes and does not change.
		if (testeAntes==0){
			torneioHistoriaRank01();
		}

		if (testeAntes==1){
			torneioHistoriaRank02();
		}

		if (testeAntes==2){
			torneioHistoriaRank03();
		}

		if (testeAntes==3){
			torneioHistoriaRank04();
		}

		if (testeAntes==4){
			torneioHistoriaRank05();
		}
		if (testeAntes==5){
			torneioHistoriaRank06();
		}

		if (testeAntes==6){
			torneioHistoriaRank07();
		}

		if (testeAntes==7){
			torneioHistoriaRank08();
		}

		if (testeAntes==8){
			torneioHistoriaRank09();
		}
		if (testeAntes==9){
			torneioHistoriaRank10();
		}

		if (testeAntes==10){
			torneioHistoriaRank11();
		}

		if (testeAntes==11){
			torneioHistoriaRank12();
		}


		// Child 0 of GameController is switched on and child 1 off, and Perso reverses both. These
		// GetChild indexes depend on the order of children in the scene hierarchy, so reordering
		// them changes what gets toggled.
		GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);
		GameObject.Find ("GameController").transform.GetChild(1).gameObject.SetActive (false);


		// Range(1,13) yields 1 to 12 inclusive.
		int numaleatorio = UnityEngine.Random.Range(1,13);


		// A draw of 7 is turned into 9, so universe 7 is never chosen. Universe 9 then comes up
		// with probability 2 in 12, while each other number comes up with 1 in 12.
		if(numaleatorio==7){

			numaleatorio = 9;

		}


		// Sets the rank points before the delayed Perso call, which writes the same field again.
		Inicio_Batalha._pontosChecaRank = qtdeRank;

		universoEscolha = numaleatorio;

		// Child 0 of FalasKaio is the dialog panel. Its child 1 carries the Image that receives
		// the portrait, and its child 3 the Text that receives the taunt.
		GameObject.Find("FalasKaio").transform.GetChild(0).gameObject.SetActive(true);


		// Pads the number to three digits. Universe 9 loads "Menus/Uni_009" and universe 12 loads
		// "Menus/Uni_012". The sprite must sit under a Resources folder at that path.
		if (universoEscolha < 10) {
			imagem1 = Resources.Load<Sprite> ("Menus/Uni_00" + universoEscolha);
			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
		} else {
			imagem1 = Resources.Load<Sprite> ("Menus/Uni_0" + universoEscolha);
			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
		}


		// Range(1,16) yields 1 to 15. Branches 1, 12 and 15 set the same text, so that line
		// appears with probability 3 in 15.
		int falaTorneio = UnityEngine.Random.Range(1,16);

		if(falaTorneio == 1){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else if(falaTorneio == 2){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Hahahaha você acha que poderá derrotar meus guerreiros?";

		}else if(falaTorneio == 3){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Os meus Guerreiros tiveram um duro treinamento antes de chegarmos aqui";

		}else if(falaTorneio == 4){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Não perca tempo atacando os meus guerreiros, eles são imbativeis e irão derrotar você em apenas 1 minuto.";

		}else if(falaTorneio == 5){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você já perdeu, os Guerreiros do meu universo não são fracotes igual aos seus.";

		}else if(falaTorneio == 6){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Que vença o melhor. Não teremos piedade!";

		}else if(falaTorneio == 7){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Tenha em mente que o seu universo será o próximo a desaparecer";

		}else if(falaTorneio == 8){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "...";

		}else if(falaTorneio == 9){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Meus Guerreiros não são apenas fortes, mas utilizaram de todas as maneiras para vencer!";

		}else if(falaTorneio == 10){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Zeno Sama irá ficar feliz com o resultado do meu Universo.";

		}else if(falaTorneio == 11){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vocês serão os próximos a desaparecerem!";

		}else if(falaTorneio == 12){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else if(falaTorneio == 13){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Guerreiros não tenham piedade do Universo 7!";

		}else if(falaTorneio == 14){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "O que foi Bills não os treinou o suficiente? Acha mesmo que pode nos derrotar?";

		}else if(falaTorneio == 15){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else{

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você parece forte, mas nosso Universo tem os guerreiros mais forte de todos os universos.";

		}


		GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);


		// Result code 0 marks a battle started through chamarLutaTorneio01.
		tipoResultadoBattle = 0;


		// Perso runs 3 seconds later, which leaves the taunt on screen before the data load and
		// scene change. Invoke finds the method by its name string, so renaming Perso would stop
		// this call without any compile error.
		Invoke ("Perso", 3f);
	}



	/// <summary>
	/// Entry for the first ranked battle. It costs 1 item and requires VerificaTorneio.RankPerso1
	/// to be 0. If the item count is too low, Falhas child 0 is shown whatever the rank. If there
	/// are enough items but the rank differs, Falhas child 1 is shown. Only when both checks pass
	/// are items deducted and the battle started.
	/// </summary>
	public void Rank00(){
		qtdeItemGasta = 1; 

		if(VerificaTorneio.qtdeItemTorneio >= qtdeItemGasta ){
			if (VerificaTorneio.RankPerso1 == 0) {

				// The deduction is written to the database at once, while the battle itself only
				// starts 3 seconds later through the Invoke inside chamarLutaTorneioRank00.
				diminuiItem ();
				chamarLutaTorneioRank00 ();	
			} else {

				GameObject.Find ("Falhas").transform.GetChild(1).gameObject.SetActive (true);

			}
		}else{
			GameObject.Find ("Falhas").transform.GetChild(0).gameObject.SetActive (true);

		}

	}

	/// <summary>
	/// Starts the battle for the first ranked entry using the torneioHistoriaRank01 lineup. It
	/// repeats the dialog and portrait sequence of chamarLutaTorneio01 and records result code 10.
	/// </summary>
	public void chamarLutaTorneioRank00(){

		torneioHistoriaRank01();


		GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);
		GameObject.Find ("GameController").transform.GetChild(1).gameObject.SetActive (false);


		int numaleatorio = UnityEngine.Random.Range(1,13);


		if(numaleatorio==7){

			numaleatorio = 9;

		}


		Inicio_Batalha._pontosChecaRank = qtdeRank;

		universoEscolha = numaleatorio;

		GameObject.Find("FalasKaio").transform.GetChild(0).gameObject.SetActive(true);

		if (universoEscolha < 10) {
			imagem1 = Resources.Load<Sprite> ("Menus/Uni_00" + universoEscolha);
			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
		} else {
			imagem1 = Resources.Load<Sprite> ("Menus/Uni_0" + universoEscolha);
			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
		}


		int falaTorneio = UnityEngine.Random.Range(1,16);

		if(falaTorneio == 1){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else if(falaTorneio == 2){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Hahahaha você acha que poderá derrotar meus guerreiros?";

		}else if(falaTorneio == 3){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Os meus Guerreiros tiveram um duro treinamento antes de chegarmos aqui";

		}else if(falaTorneio == 4){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Não perca tempo atacando os meus guerreiros, eles são imbativeis e irão derrotar você em apenas 1 minuto.";

		}else if(falaTorneio == 5){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você já perdeu, os Guerreiros do meu universo não são fracotes igual aos seus.";

		}else if(falaTorneio == 6){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Que vença o melhor. Não teremos piedade!";

		}else if(falaTorneio == 7){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Tenha em mente que o seu universo será o próximo a desaparecer";

		}else if(falaTorneio == 8){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "...";

		}else if(falaTorneio == 9){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Meus Guerreiros não são apenas fortes, mas utilizaram de todas as maneiras para vencer!";

		}else if(falaTorneio == 10){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Zeno Sama irá ficar feliz com o resultado do meu Universo.";

		}else if(falaTorneio == 11){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vocês serão os próximos a desaparecerem!";

		}else if(falaTorneio == 12){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else if(falaTorneio == 13){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Guerreiros não tenham piedade do Universo 7!";

		}else if(falaTorneio == 14){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "O que foi Bills não os treinou o suficiente? Acha mesmo que pode nos derrotar?";

		}else if(falaTorneio == 15){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else{

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você parece forte, mas nosso Universo tem os guerreiros mais forte de todos os universos.";

		}		


		GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);


		// Result code 10 identifies the first ranked entry. Each following entry adds one, up to
		// 19 for chamarLutaTorneioRank09Novo.
		tipoResultadoBattle = 10;


		Invoke ("Perso", 3f);
	}



	/// <summary>
	/// Second ranked entry. It costs 2 items, needs RankPerso1 equal to 1 and shows the same two
	/// failure panels as Rank00.
	/// </summary>
	public void Rank01(){
		qtdeItemGasta = 2; 

		if(VerificaTorneio.qtdeItemTorneio >= qtdeItemGasta ){

			if (VerificaTorneio.RankPerso1 == 1) {

				diminuiItem ();
				chamarLutaTorneioRank01 ();	
			} else {

				GameObject.Find ("Falhas").transform.GetChild(1).gameObject.SetActive (true);

			}
		}else{
			GameObject.Find ("Falhas").transform.GetChild(0).gameObject.SetActive (true);

		}

	}

	/// <summary>
	/// Uses the torneioHistoriaRank02 lineup and records result code 11.
	/// </summary>
	public void chamarLutaTorneioRank01(){

		torneioHistoriaRank02();


		GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);
		GameObject.Find ("GameController").transform.GetChild(1).gameObject.SetActive (false);


		int numaleatorio = UnityEngine.Random.Range(1,13);


		if(numaleatorio==7){

			numaleatorio = 9;

		}


		Inicio_Batalha._pontosChecaRank = qtdeRank;

		universoEscolha = numaleatorio;

		GameObject.Find("FalasKaio").transform.GetChild(0).gameObject.SetActive(true);

		if (universoEscolha < 10) {
			imagem1 = Resources.Load<Sprite> ("Menus/Uni_00" + universoEscolha);
			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
		} else {
			imagem1 = Resources.Load<Sprite> ("Menus/Uni_0" + universoEscolha);
			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
		}


		int falaTorneio = UnityEngine.Random.Range(1,16);

		if(falaTorneio == 1){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else if(falaTorneio == 2){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Hahahaha você acha que poderá derrotar meus guerreiros?";

		}else if(falaTorneio == 3){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Os meus Guerreiros tiveram um duro treinamento antes de chegarmos aqui";

		}else if(falaTorneio == 4){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Não perca tempo atacando os meus guerreiros, eles são imbativeis e irão derrotar você em apenas 1 minuto.";

		}else if(falaTorneio == 5){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você já perdeu, os Guerreiros do meu universo não são fracotes igual aos seus.";

		}else if(falaTorneio == 6){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Que vença o melhor. Não teremos piedade!";

		}else if(falaTorneio == 7){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Tenha em mente que o seu universo será o próximo a desaparecer";

		}else if(falaTorneio == 8){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "...";

		}else if(falaTorneio == 9){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Meus Guerreiros não são apenas fortes, mas utilizaram de todas as maneiras para vencer!";

		}else if(falaTorneio == 10){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Zeno Sama irá ficar feliz com o resultado do meu Universo.";

		}else if(falaTorneio == 11){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vocês serão os próximos a desaparecerem!";

		}else if(falaTorneio == 12){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else if(falaTorneio == 13){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Guerreiros não tenham piedade do Universo 7!";

		}else if(falaTorneio == 14){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "O que foi Bills não os treinou o suficiente? Acha mesmo que pode nos derrotar?";

		}else if(falaTorneio == 15){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else{

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você parece forte, mas nosso Universo tem os guerreiros mais forte de todos os universos.";

		}		


		GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);


		tipoResultadoBattle = 11;


		Invoke ("Perso", 3f);
	}



	/// <summary>
	/// Third ranked entry. It costs 3 items and needs RankPerso1 equal to 2. For example, with 5
	/// items held and rank 2, the table entry drops to 2 and the battle starts.
	/// </summary>
	public void Rank02(){
		qtdeItemGasta = 3; 

		if(VerificaTorneio.qtdeItemTorneio >= qtdeItemGasta ){
			if (VerificaTorneio.RankPerso1 == 2) {

				diminuiItem ();
				chamarLutaTorneioRank02 ();	
			} else {

				GameObject.Find ("Falhas").transform.GetChild(1).gameObject.SetActive (true);

			}
		}else{
			GameObject.Find ("Falhas").transform.GetChild(0).gameObject.SetActive (true);

		}

	}

	/// <summary>
	/// Uses the torneioHistoriaRank03 lineup and records result code 12.
	/// </summary>
	public void chamarLutaTorneioRank02(){

		torneioHistoriaRank03();


		GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);
		GameObject.Find ("GameController").transform.GetChild(1).gameObject.SetActive (false);


		int numaleatorio = UnityEngine.Random.Range(1,13);


		if(numaleatorio==7){

			numaleatorio = 9;

		}


		Inicio_Batalha._pontosChecaRank = qtdeRank;

		universoEscolha = numaleatorio;

		GameObject.Find("FalasKaio").transform.GetChild(0).gameObject.SetActive(true);

		if (universoEscolha < 10) {
			imagem1 = Resources.Load<Sprite> ("Menus/Uni_00" + universoEscolha);
			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
		} else {
			imagem1 = Resources.Load<Sprite> ("Menus/Uni_0" + universoEscolha);
			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
		}


		int falaTorneio = UnityEngine.Random.Range(1,16);

		if(falaTorneio == 1){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else if(falaTorneio == 2){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Hahahaha você acha que poderá derrotar meus guerreiros?";

		}else if(falaTorneio == 3){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Os meus Guerreiros tiveram um duro treinamento antes de chegarmos aqui";

		}else if(falaTorneio == 4){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Não perca tempo atacando os meus guerreiros, eles são imbativeis e irão derrotar você em apenas 1 minuto.";

		}else if(falaTorneio == 5){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você já perdeu, os Guerreiros do meu universo não são fracotes igual aos seus.";

		}else if(falaTorneio == 6){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Que vença o melhor. Não teremos piedade!";

		}else if(falaTorneio == 7){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Tenha em mente que o seu universo será o próximo a desaparecer";

		}else if(falaTorneio == 8){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "...";

		}else if(falaTorneio == 9){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Meus Guerreiros não são apenas fortes, mas utilizaram de todas as maneiras para vencer!";

		}else if(falaTorneio == 10){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Zeno Sama irá ficar feliz com o resultado do meu Universo.";

		}else if(falaTorneio == 11){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vocês serão os próximos a desaparecerem!";

		}else if(falaTorneio == 12){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else if(falaTorneio == 13){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Guerreiros não tenham piedade do Universo 7!";

		}else if(falaTorneio == 14){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "O que foi Bills não os treinou o suficiente? Acha mesmo que pode nos derrotar?";

		}else if(falaTorneio == 15){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else{

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você parece forte, mas nosso Universo tem os guerreiros mais forte de todos os universos.";

		}		


		GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);


		tipoResultadoBattle = 12;


		Invoke ("Perso", 3f);
	}



	/// <summary>
	/// Fourth ranked entry. It costs 4 items and needs RankPerso1 equal to 3.
	/// </summary>
	public void Rank03(){
		qtdeItemGasta = 4; 

		if(VerificaTorneio.qtdeItemTorneio >= qtdeItemGasta ){
			if (VerificaTorneio.RankPerso1 == 3) {

				diminuiItem ();
				chamarLutaTorneioRank03 ();	
			} else {

				GameObject.Find ("Falhas").transform.GetChild(1).gameObject.SetActive (true);

			}
		}else{
			GameObject.Find ("Falhas").transform.GetChild(0).gameObject.SetActive (true);

		}

	}

	/// <summary>
	/// Uses the torneioHistoriaRank04 lineup and records result code 13.
	/// </summary>
	public void chamarLutaTorneioRank03(){

		torneioHistoriaRank04();


		GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);
		GameObject.Find ("GameController").transform.GetChild(1).gameObject.SetActive (false);


		int numaleatorio = UnityEngine.Random.Range(1,13);


		if(numaleatorio==7){

			numaleatorio = 9;

		}


		Inicio_Batalha._pontosChecaRank = qtdeRank;

		universoEscolha = numaleatorio;

		GameObject.Find("FalasKaio").transform.GetChild(0).gameObject.SetActive(true);

		if (universoEscolha < 10) {
			imagem1 = Resources.Load<Sprite> ("Menus/Uni_00" + universoEscolha);
			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
		} else {
			imagem1 = Resources.Load<Sprite> ("Menus/Uni_0" + universoEscolha);
			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
		}


		int falaTorneio = UnityEngine.Random.Range(1,16);

		if(falaTorneio == 1){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else if(falaTorneio == 2){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Hahahaha você acha que poderá derrotar meus guerreiros?";

		}else if(falaTorneio == 3){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Os meus Guerreiros tiveram um duro treinamento antes de chegarmos aqui";

		}else if(falaTorneio == 4){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Não perca tempo atacando os meus guerreiros, eles são imbativeis e irão derrotar você em apenas 1 minuto.";

		}else if(falaTorneio == 5){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você já perdeu, os Guerreiros do meu universo não são fracotes igual aos seus.";

		}else if(falaTorneio == 6){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Que vença o melhor. Não teremos piedade!";

		}else if(falaTorneio == 7){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Tenha em mente que o seu universo será o próximo a desaparecer";

		}else if(falaTorneio == 8){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "...";

		}else if(falaTorneio == 9){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Meus Guerreiros não são apenas fortes, mas utilizaram de todas as maneiras para vencer!";

		}else if(falaTorneio == 10){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Zeno Sama irá ficar feliz com o resultado do meu Universo.";

		}else if(falaTorneio == 11){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vocês serão os próximos a desaparecerem!";

		}else if(falaTorneio == 12){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else if(falaTorneio == 13){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Guerreiros não tenham piedade do Universo 7!";

		}else if(falaTorneio == 14){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "O que foi Bills não os treinou o suficiente? Acha mesmo que pode nos derrotar?";

		}else if(falaTorneio == 15){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else{

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você parece forte, mas nosso Universo tem os guerreiros mais forte de todos os universos.";

		}		


		GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);


		tipoResultadoBattle = 13;


		Invoke ("Perso", 3f);
	}



	/// <summary>
	/// Fifth ranked entry. It costs 5 items and needs RankPerso1 equal to 4.
	/// </summary>
	public void Rank04(){
		qtdeItemGasta = 5; 

		if(VerificaTorneio.qtdeItemTorneio >= qtdeItemGasta ){
			if (VerificaTorneio.RankPerso1 == 4) {

				diminuiItem ();
				chamarLutaTorneioRank04 ();	
			} else {

				GameObject.Find ("Falhas").transform.GetChild(1).gameObject.SetActive (true);

			}
		}else{
			GameObject.Find ("Falhas").transform.GetChild(0).gameObject.SetActive (true);

		}

	}

	/// <summary>
	/// Uses the torneioHistoriaRank05 lineup and records result code 14.
	/// </summary>
	public void chamarLutaTorneioRank04(){

		torneioHistoriaRank05();


		GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);
		GameObject.Find ("GameController").transform.GetChild(1).gameObject.SetActive (false);


		int numaleatorio = UnityEngine.Random.Range(1,13);


		if(numaleatorio==7){

			numaleatorio = 9;

		}


		Inicio_Batalha._pontosChecaRank = qtdeRank;

		universoEscolha = numaleatorio;

		GameObject.Find("FalasKaio").transform.GetChild(0).gameObject.SetActive(true);

		if (universoEscolha < 10) {
			imagem1 = Resources.Load<Sprite> ("Menus/Uni_00" + universoEscolha);
			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
		} else {
			imagem1 = Resources.Load<Sprite> ("Menus/Uni_0" + universoEscolha);
			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
		}


		int falaTorneio = UnityEngine.Random.Range(1,16);

		if(falaTorneio == 1){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else if(falaTorneio == 2){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Hahahaha você acha que poderá derrotar meus guerreiros?";

		}else if(falaTorneio == 3){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Os meus Guerreiros tiveram um duro treinamento antes de chegarmos aqui";

		}else if(falaTorneio == 4){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Não perca tempo atacando os meus guerreiros, eles são imbativeis e irão derrotar você em apenas 1 minuto.";

		}else if(falaTorneio == 5){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você já perdeu, os Guerreiros do meu universo não são fracotes igual aos seus.";

		}else if(falaTorneio == 6){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Que vença o melhor. Não teremos piedade!";

		}else if(falaTorneio == 7){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Tenha em mente que o seu universo será o próximo a desaparecer";

		}else if(falaTorneio == 8){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "...";

		}else if(falaTorneio == 9){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Meus Guerreiros não são apenas fortes, mas utilizaram de todas as maneiras para vencer!";

		}else if(falaTorneio == 10){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Zeno Sama irá ficar feliz com o resultado do meu Universo.";

		}else if(falaTorneio == 11){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vocês serão os próximos a desaparecerem!";

		}else if(falaTorneio == 12){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else if(falaTorneio == 13){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Guerreiros não tenham piedade do Universo 7!";

		}else if(falaTorneio == 14){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "O que foi Bills não os treinou o suficiente? Acha mesmo que pode nos derrotar?";

		}else if(falaTorneio == 15){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else{

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você parece forte, mas nosso Universo tem os guerreiros mais forte de todos os universos.";

		}		


		GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);


		tipoResultadoBattle = 14;


		Invoke ("Perso", 3f);
	}



	/// <summary>
	/// Sixth ranked entry. It costs 6 items and needs RankPerso1 equal to 5.
	/// </summary>
	public void Rank05(){
		qtdeItemGasta = 6; 

		if(VerificaTorneio.qtdeItemTorneio >= qtdeItemGasta ){
			if (VerificaTorneio.RankPerso1 == 5) {

				diminuiItem ();
				chamarLutaTorneioRank05 ();	
			} else {

				GameObject.Find ("Falhas").transform.GetChild(1).gameObject.SetActive (true);

			}
		}else{
			GameObject.Find ("Falhas").transform.GetChild(0).gameObject.SetActive (true);

		}

	}

	/// <summary>
	/// Uses the torneioHistoriaRank06 lineup and records result code 15.
	/// </summary>
	public void chamarLutaTorneioRank05(){

		torneioHistoriaRank06();


		GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);
		GameObject.Find ("GameController").transform.GetChild(1).gameObject.SetActive (false);


		int numaleatorio = UnityEngine.Random.Range(1,13);


		if(numaleatorio==7){

			numaleatorio = 9;

		}


		Inicio_Batalha._pontosChecaRank = qtdeRank;

		universoEscolha = numaleatorio;

		GameObject.Find("FalasKaio").transform.GetChild(0).gameObject.SetActive(true);

		if (universoEscolha < 10) {
			imagem1 = Resources.Load<Sprite> ("Menus/Uni_00" + universoEscolha);
			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
		} else {
			imagem1 = Resources.Load<Sprite> ("Menus/Uni_0" + universoEscolha);
			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
		}


		int falaTorneio = UnityEngine.Random.Range(1,16);

		if(falaTorneio == 1){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else if(falaTorneio == 2){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Hahahaha você acha que poderá derrotar meus guerreiros?";

		}else if(falaTorneio == 3){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Os meus Guerreiros tiveram um duro treinamento antes de chegarmos aqui";

		}else if(falaTorneio == 4){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Não perca tempo atacando os meus guerreiros, eles são imbativeis e irão derrotar você em apenas 1 minuto.";

		}else if(falaTorneio == 5){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você já perdeu, os Guerreiros do meu universo não são fracotes igual aos seus.";

		}else if(falaTorneio == 6){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Que vença o melhor. Não teremos piedade!";

		}else if(falaTorneio == 7){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Tenha em mente que o seu universo será o próximo a desaparecer";

		}else if(falaTorneio == 8){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "...";

		}else if(falaTorneio == 9){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Meus Guerreiros não são apenas fortes, mas utilizaram de todas as maneiras para vencer!";

		}else if(falaTorneio == 10){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Zeno Sama irá ficar feliz com o resultado do meu Universo.";

		}else if(falaTorneio == 11){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vocês serão os próximos a desaparecerem!";

		}else if(falaTorneio == 12){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else if(falaTorneio == 13){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Guerreiros não tenham piedade do Universo 7!";

		}else if(falaTorneio == 14){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "O que foi Bills não os treinou o suficiente? Acha mesmo que pode nos derrotar?";

		}else if(falaTorneio == 15){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else{

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você parece forte, mas nosso Universo tem os guerreiros mais forte de todos os universos.";

		}		


		GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);


		tipoResultadoBattle = 15;


		Invoke ("Perso", 3f);
	}



	/// <summary>
	/// Seventh ranked entry. It costs 7 items and needs RankPerso1 equal to 6.
	/// </summary>
	public void Rank06(){
		qtdeItemGasta = 7; 

		if(VerificaTorneio.qtdeItemTorneio >= qtdeItemGasta ){
			if (VerificaTorneio.RankPerso1 == 6) {

				diminuiItem ();
				chamarLutaTorneioRank06 ();	
			} else {

				GameObject.Find ("Falhas").transform.GetChild(1).gameObject.SetActive (true);

			}
		}else{
			GameObject.Find ("Falhas").transform.GetChild(0).gameObject.SetActive (true);

		}

	}


	/// <summary>
	/// Uses the torneioHistoriaRank07 lineup and records result code 16.
	/// </summary>
	public void chamarLutaTorneioRank06(){

		torneioHistoriaRank07();


		GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);
		GameObject.Find ("GameController").transform.GetChild(1).gameObject.SetActive (false);


		int numaleatorio = UnityEngine.Random.Range(1,13);


		if(numaleatorio==7){

			numaleatorio = 9;

		}


		Inicio_Batalha._pontosChecaRank = qtdeRank;

		universoEscolha = numaleatorio;

		GameObject.Find("FalasKaio").transform.GetChild(0).gameObject.SetActive(true);

		if (universoEscolha < 10) {
			imagem1 = Resources.Load<Sprite> ("Menus/Uni_00" + universoEscolha);
			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
		} else {
			imagem1 = Resources.Load<Sprite> ("Menus/Uni_0" + universoEscolha);
			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
		}


		int falaTorneio = UnityEngine.Random.Range(1,16);

		if(falaTorneio == 1){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else if(falaTorneio == 2){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Hahahaha você acha que poderá derrotar meus guerreiros?";

		}else if(falaTorneio == 3){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Os meus Guerreiros tiveram um duro treinamento antes de chegarmos aqui";

		}else if(falaTorneio == 4){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Não perca tempo atacando os meus guerreiros, eles são imbativeis e irão derrotar você em apenas 1 minuto.";

		}else if(falaTorneio == 5){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você já perdeu, os Guerreiros do meu universo não são fracotes igual aos seus.";

		}else if(falaTorneio == 6){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Que vença o melhor. Não teremos piedade!";

		}else if(falaTorneio == 7){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Tenha em mente que o seu universo será o próximo a desaparecer";

		}else if(falaTorneio == 8){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "...";

		}else if(falaTorneio == 9){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Meus Guerreiros não são apenas fortes, mas utilizaram de todas as maneiras para vencer!";

		}else if(falaTorneio == 10){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Zeno Sama irá ficar feliz com o resultado do meu Universo.";

		}else if(falaTorneio == 11){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vocês serão os próximos a desaparecerem!";

		}else if(falaTorneio == 12){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else if(falaTorneio == 13){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Guerreiros não tenham piedade do Universo 7!";

		}else if(falaTorneio == 14){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "O que foi Bills não os treinou o suficiente? Acha mesmo que pode nos derrotar?";

		}else if(falaTorneio == 15){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else{

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você parece forte, mas nosso Universo tem os guerreiros mais forte de todos os universos.";

		}		


		GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);


		tipoResultadoBattle = 16;


		Invoke ("Perso", 3f);
	}



	/// <summary>
	/// Eighth ranked entry. It costs 8 items and needs RankPerso1 equal to 7.
	/// </summary>
	public void Rank07(){
		qtdeItemGasta = 8; 

		if(VerificaTorneio.qtdeItemTorneio >= qtdeItemGasta ){
			if (VerificaTorneio.RankPerso1 == 7) {

				diminuiItem ();
				chamarLutaTorneioRank07 ();	
			} else {

				GameObject.Find ("Falhas").transform.GetChild(1).gameObject.SetActive (true);

			}
		}else{
			GameObject.Find ("Falhas").transform.GetChild(0).gameObject.SetActive (true);

		}

	}

	/// <summary>
	/// Uses the torneioHistoriaRank08 lineup and records result code 17.
	/// </summary>
	public void chamarLutaTorneioRank07(){

		torneioHistoriaRank08();


		GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);
		GameObject.Find ("GameController").transform.GetChild(1).gameObject.SetActive (false);


		int numaleatorio = UnityEngine.Random.Range(1,13);


		if(numaleatorio==7){

			numaleatorio = 9;

		}


		Inicio_Batalha._pontosChecaRank = qtdeRank;

		universoEscolha = numaleatorio;

		GameObject.Find("FalasKaio").transform.GetChild(0).gameObject.SetActive(true);

		if (universoEscolha < 10) {
			imagem1 = Resources.Load<Sprite> ("Menus/Uni_00" + universoEscolha);
			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
		} else {
			imagem1 = Resources.Load<Sprite> ("Menus/Uni_0" + universoEscolha);
			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
		}


		int falaTorneio = UnityEngine.Random.Range(1,16);

		if(falaTorneio == 1){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else if(falaTorneio == 2){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Hahahaha você acha que poderá derrotar meus guerreiros?";

		}else if(falaTorneio == 3){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Os meus Guerreiros tiveram um duro treinamento antes de chegarmos aqui";

		}else if(falaTorneio == 4){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Não perca tempo atacando os meus guerreiros, eles são imbativeis e irão derrotar você em apenas 1 minuto.";

		}else if(falaTorneio == 5){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você já perdeu, os Guerreiros do meu universo não são fracotes igual aos seus.";

		}else if(falaTorneio == 6){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Que vença o melhor. Não teremos piedade!";

		}else if(falaTorneio == 7){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Tenha em mente que o seu universo será o próximo a desaparecer";

		}else if(falaTorneio == 8){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "...";

		}else if(falaTorneio == 9){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Meus Guerreiros não são apenas fortes, mas utilizaram de todas as maneiras para vencer!";

		}else if(falaTorneio == 10){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Zeno Sama irá ficar feliz com o resultado do meu Universo.";

		}else if(falaTorneio == 11){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vocês serão os próximos a desaparecerem!";

		}else if(falaTorneio == 12){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else if(falaTorneio == 13){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Guerreiros não tenham piedade do Universo 7!";

		}else if(falaTorneio == 14){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "O que foi Bills não os treinou o suficiente? Acha mesmo que pode nos derrotar?";

		}else if(falaTorneio == 15){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else{

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você parece forte, mas nosso Universo tem os guerreiros mais forte de todos os universos.";

		}		


		GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);


		tipoResultadoBattle = 17;


		Invoke ("Perso", 3f);
	}



	/// <summary>
	/// Ninth ranked entry. The cost rises to 10 items, and the required rank value is 9, not 8.
	/// </summary>
	public void Rank08(){
		qtdeItemGasta = 10; 

		if(VerificaTorneio.qtdeItemTorneio >= qtdeItemGasta ){
			if (VerificaTorneio.RankPerso1 == 9) {

				diminuiItem ();
				chamarLutaTorneioRank08 ();	
			} else {

				GameObject.Find ("Falhas").transform.GetChild(1).gameObject.SetActive (true);

			}
		}else{
			GameObject.Find ("Falhas").transform.GetChild(0).gameObject.SetActive (true);

		}

	}

	/// <summary>
	/// Uses the torneioHistoriaRank09 lineup and records result code 18.
	/// </summary>
	public void chamarLutaTorneioRank08(){

		torneioHistoriaRank09();


		GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);
		GameObject.Find ("GameController").transform.GetChild(1).gameObject.SetActive (false);


		int numaleatorio = UnityEngine.Random.Range(1,13);


		if(numaleatorio==7){

			numaleatorio = 9;

		}


		Inicio_Batalha._pontosChecaRank = qtdeRank;

		universoEscolha = numaleatorio;

		GameObject.Find("FalasKaio").transform.GetChild(0).gameObject.SetActive(true);

		if (universoEscolha < 10) {
			imagem1 = Resources.Load<Sprite> ("Menus/Uni_00" + universoEscolha);
			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
		} else {
			imagem1 = Resources.Load<Sprite> ("Menus/Uni_0" + universoEscolha);
			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
		}


		int falaTorneio = UnityEngine.Random.Range(1,16);

		if(falaTorneio == 1){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else if(falaTorneio == 2){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Hahahaha você acha que poderá derrotar meus guerreiros?";

		}else if(falaTorneio == 3){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Os meus Guerreiros tiveram um duro treinamento antes de chegarmos aqui";

		}else if(falaTorneio == 4){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Não perca tempo atacando os meus guerreiros, eles são imbativeis e irão derrotar você em apenas 1 minuto.";

		}else if(falaTorneio == 5){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você já perdeu, os Guerreiros do meu universo não são fracotes igual aos seus.";

		}else if(falaTorneio == 6){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Que vença o melhor. Não teremos piedade!";

		}else if(falaTorneio == 7){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Tenha em mente que o seu universo será o próximo a desaparecer";

		}else if(falaTorneio == 8){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "...";

		}else if(falaTorneio == 9){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Meus Guerreiros não são apenas fortes, mas utilizaram de todas as maneiras para vencer!";

		}else if(falaTorneio == 10){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Zeno Sama irá ficar feliz com o resultado do meu Universo.";

		}else if(falaTorneio == 11){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vocês serão os próximos a desaparecerem!";

		}else if(falaTorneio == 12){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else if(falaTorneio == 13){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Guerreiros não tenham piedade do Universo 7!";

		}else if(falaTorneio == 14){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "O que foi Bills não os treinou o suficiente? Acha mesmo que pode nos derrotar?";

		}else if(falaTorneio == 15){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else{

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você parece forte, mas nosso Universo tem os guerreiros mais forte de todos os universos.";

		}		


		GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);


		tipoResultadoBattle = 18;


		Invoke ("Perso", 3f);
	}



	/// <summary>
	/// Last ranked entry. It costs 25 items and needs RankPerso1 equal to 10. With 24 items it
	/// shows Falhas child 0 even when the rank matches.
	/// </summary>
	public void Rank09Novo(){
		qtdeItemGasta = 25; 

		if(VerificaTorneio.qtdeItemTorneio >= qtdeItemGasta ){
			if (VerificaTorneio.RankPerso1 == 10) {

				diminuiItem ();
				chamarLutaTorneioRank09Novo ();	
			} else {

				GameObject.Find ("Falhas").transform.GetChild(1).gameObject.SetActive (true);

			}
		}else{
			GameObject.Find ("Falhas").transform.GetChild(0).gameObject.SetActive (true);

		}

	}

	/// <summary>
	/// Uses the fixed torneioHistoriaRank12 lineup, not the rank 10 or 11 ones, and records result
	/// code 19.
	/// </summary>
	public void chamarLutaTorneioRank09Novo(){

		torneioHistoriaRank12();


		GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);
		GameObject.Find ("GameController").transform.GetChild(1).gameObject.SetActive (false);


		int numaleatorio = UnityEngine.Random.Range(1,13);


		if(numaleatorio==7){

			numaleatorio = 9;

		}


		Inicio_Batalha._pontosChecaRank = qtdeRank;

		universoEscolha = numaleatorio;

		GameObject.Find("FalasKaio").transform.GetChild(0).gameObject.SetActive(true);

		if (universoEscolha < 10) {
			imagem1 = Resources.Load<Sprite> ("Menus/Uni_00" + universoEscolha);
			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
		} else {
			imagem1 = Resources.Load<Sprite> ("Menus/Uni_0" + universoEscolha);
			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
		}


		int falaTorneio = UnityEngine.Random.Range(1,16);

		if(falaTorneio == 1){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else if(falaTorneio == 2){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Hahahaha você acha que poderá derrotar meus guerreiros?";

		}else if(falaTorneio == 3){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Os meus Guerreiros tiveram um duro treinamento antes de chegarmos aqui";

		}else if(falaTorneio == 4){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Não perca tempo atacando os meus guerreiros, eles são imbativeis e irão derrotar você em apenas 1 minuto.";

		}else if(falaTorneio == 5){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você já perdeu, os Guerreiros do meu universo não são fracotes igual aos seus.";

		}else if(falaTorneio == 6){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Que vença o melhor. Não teremos piedade!";

		}else if(falaTorneio == 7){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Tenha em mente que o seu universo será o próximo a desaparecer";

		}else if(falaTorneio == 8){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "...";

		}else if(falaTorneio == 9){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Meus Guerreiros não são apenas fortes, mas utilizaram de todas as maneiras para vencer!";

		}else if(falaTorneio == 10){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Zeno Sama irá ficar feliz com o resultado do meu Universo.";

		}else if(falaTorneio == 11){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vocês serão os próximos a desaparecerem!";

		}else if(falaTorneio == 12){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else if(falaTorneio == 13){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Guerreiros não tenham piedade do Universo 7!";

		}else if(falaTorneio == 14){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "O que foi Bills não os treinou o suficiente? Acha mesmo que pode nos derrotar?";

		}else if(falaTorneio == 15){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else{

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você parece forte, mas nosso Universo tem os guerreiros mais forte de todos os universos.";

		}		


		GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);


		tipoResultadoBattle = 19;


		Invoke ("Perso", 3f);
	}



	/// <summary>
	/// Battle gated on the name of the first character instead of items or rank. string.Contains is
	/// ordinal and case-sensitive, so a name containing "noel" in lower case does not pass. A
	/// failed check shows Falhas child 3 and nothing else changes.
	/// </summary>
	public void lutaNatal(){

		// Logs the result of the first test only, so a name that passes through "Claus" alone
		// still logs False.
		Debug.Log ("TESTES CONTAINS "+ Dados_Personagem_01._Perso_Nome.Contains ("Noel"));

		// Dados_Personagem_01._Perso_Nome must not be null here, because calling Contains on a
		// null string throws before either branch runs.
		if(Dados_Personagem_01._Perso_Nome.Contains ("Noel") || Dados_Personagem_01._Perso_Nome.Contains ("Claus")){
			torneioLutaNatal ();


			GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);
			GameObject.Find ("GameController").transform.GetChild(1).gameObject.SetActive (false);


			int numaleatorio = UnityEngine.Random.Range(1,13);


			if(numaleatorio==7){

				numaleatorio = 9;

			}


			Inicio_Batalha._pontosChecaRank = qtdeRank;

			universoEscolha = numaleatorio;

			GameObject.Find("FalasKaio").transform.GetChild(0).gameObject.SetActive(true);

			if (universoEscolha < 10) {
				imagem1 = Resources.Load<Sprite> ("Menus/Uni_00" + universoEscolha);
				GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
			} else {
				imagem1 = Resources.Load<Sprite> ("Menus/Uni_0" + universoEscolha);
				GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
			}


			int falaTorneio = UnityEngine.Random.Range(1,16);

			if(falaTorneio == 1){

				GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

			}else if(falaTorneio == 2){

				GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Hahahaha você acha que poderá derrotar meus guerreiros?";

			}else if(falaTorneio == 3){

				GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Os meus Guerreiros tiveram um duro treinamento antes de chegarmos aqui";

			}else if(falaTorneio == 4){

				GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Não perca tempo atacando os meus guerreiros, eles são imbativeis e irão derrotar você em apenas 1 minuto.";

			}else if(falaTorneio == 5){

				GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você já perdeu, os Guerreiros do meu universo não são fracotes igual aos seus.";

			}else if(falaTorneio == 6){

				GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Que vença o melhor. Não teremos piedade!";

			}else if(falaTorneio == 7){

				GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Tenha em mente que o seu universo será o próximo a desaparecer";

			}else if(falaTorneio == 8){

				GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "...";

			}else if(falaTorneio == 9){

				GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Meus Guerreiros não são apenas fortes, mas utilizaram de todas as maneiras para vencer!";

			}else if(falaTorneio == 10){

				GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Zeno Sama irá ficar feliz com o resultado do meu Universo.";

			}else if(falaTorneio == 11){

				GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vocês serão os próximos a desaparecerem!";

			}else if(falaTorneio == 12){

				GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

			}else if(falaTorneio == 13){

				GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Guerreiros não tenham piedade do Universo 7!";

			}else if(falaTorneio == 14){

				GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "O que foi Bills não os treinou o suficiente? Acha mesmo que pode nos derrotar?";

			}else if(falaTorneio == 15){

				GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

			}else{

				GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você parece forte, mas nosso Universo tem os guerreiros mais forte de todos os universos.";

			}


			GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);


			// Result code 21 marks this name-gated battle.
			tipoResultadoBattle = 21;


			Invoke ("Perso", 3f);

		}else{
			GameObject.Find ("Falhas").transform.GetChild(3).gameObject.SetActive (true);
		}

	}



	/// <summary>
	/// Ungated battle that costs no items. It draws the lineup with torneioOneToOne, runs the same
	/// dialog sequence and records result code 20.
	/// </summary>
	public void one_To_One(){

		torneioOneToOne ();


		GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);
		GameObject.Find ("GameController").transform.GetChild(1).gameObject.SetActive (false);


		int numaleatorio = UnityEngine.Random.Range(1,13);


		if(numaleatorio==7){

			numaleatorio = 9;

		}


		Inicio_Batalha._pontosChecaRank = qtdeRank;

		universoEscolha = numaleatorio;

		GameObject.Find("FalasKaio").transform.GetChild(0).gameObject.SetActive(true);

		if (universoEscolha < 10) {
			imagem1 = Resources.Load<Sprite> ("Menus/Uni_00" + universoEscolha);
			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
		} else {
			imagem1 = Resources.Load<Sprite> ("Menus/Uni_0" + universoEscolha);
			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
		}


		int falaTorneio = UnityEngine.Random.Range(1,16);

		if(falaTorneio == 1){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else if(falaTorneio == 2){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Hahahaha você acha que poderá derrotar meus guerreiros?";

		}else if(falaTorneio == 3){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Os meus Guerreiros tiveram um duro treinamento antes de chegarmos aqui";

		}else if(falaTorneio == 4){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Não perca tempo atacando os meus guerreiros, eles são imbativeis e irão derrotar você em apenas 1 minuto.";

		}else if(falaTorneio == 5){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você já perdeu, os Guerreiros do meu universo não são fracotes igual aos seus.";

		}else if(falaTorneio == 6){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Que vença o melhor. Não teremos piedade!";

		}else if(falaTorneio == 7){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Tenha em mente que o seu universo será o próximo a desaparecer";

		}else if(falaTorneio == 8){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "...";

		}else if(falaTorneio == 9){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Meus Guerreiros não são apenas fortes, mas utilizaram de todas as maneiras para vencer!";

		}else if(falaTorneio == 10){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Zeno Sama irá ficar feliz com o resultado do meu Universo.";

		}else if(falaTorneio == 11){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vocês serão os próximos a desaparecerem!";

		}else if(falaTorneio == 12){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else if(falaTorneio == 13){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Guerreiros não tenham piedade do Universo 7!";

		}else if(falaTorneio == 14){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "O que foi Bills não os treinou o suficiente? Acha mesmo que pode nos derrotar?";

		}else if(falaTorneio == 15){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else{

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você parece forte, mas nosso Universo tem os guerreiros mais forte de todos os universos.";

		}


		GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);


		tipoResultadoBattle = 20;


		Invoke ("Perso", 3f);
	}


	/// <summary>
	/// Random lineup whose ranges widen and shift upward slot by slot. Slot 0 draws 1 to 44 (the
	/// literal 01 is just 1), slot 1 draws 10 to 56, slot 2 draws 10 to 78 and slot 3 draws 20 to
	/// 78. Slots 4 and 5 draw 20 to 98 and 30 to 98, slots 6 and 7 draw 40 to 109 and 40 to 110,
	/// and slots 8 and 9 draw 50 to 121 and 60 to 121.
	/// </summary>
	public void torneioOneToOne(){

		int sorteiaNum=0;

		sorteiaNum = UnityEngine.Random.Range(01,45);
		codInimigo[0] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(10,57);
		codInimigo[1] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(10,79);
		codInimigo[2] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(20,79);
		codInimigo[3] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(20,99);
		codInimigo[4] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(30,99);
		codInimigo[5] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(40,110);
		codInimigo[6] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(40,111);
		codInimigo[7] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(50,122);
		codInimigo[8] = sorteiaNum;

		sorteiaNum = UnityEngine.Random.Range(60,122);
		codInimigo[9] = sorteiaNum;
	}

	/// <summary>
	/// Fixed lineup for the name-gated battle. sorteiaNum serves only as a temporary holder for
	/// each literal before it is stored.
	/// </summary>
	public void torneioLutaNatal(){
		int sorteiaNum=0;

		sorteiaNum = 236;
		codInimigo[0] = sorteiaNum;

		sorteiaNum = 124;
		codInimigo[1] = sorteiaNum;

		sorteiaNum = 355;
		codInimigo[2] = sorteiaNum;

		sorteiaNum = 382;
		codInimigo[3] = sorteiaNum;

		sorteiaNum = 306;
		codInimigo[4] = sorteiaNum;

		sorteiaNum = 620;
		codInimigo[5] = sorteiaNum;

		sorteiaNum = 143;
		codInimigo[6] = sorteiaNum;

		sorteiaNum = 338;
		codInimigo[7] = sorteiaNum;

		sorteiaNum = 419;
		codInimigo[8] = sorteiaNum;

		sorteiaNum = 144;
		codInimigo[9] = sorteiaNum;
	}


	/// <summary>
	/// Training battle that costs 1 item counted in verificaTorreMusclo.qtdeItemTorneio. On success
	/// it deducts item code 4, sets currency type 3 and starts the battle at once. On failure it
	/// shows Falhas child 1, the same panel the ranked entries use for a wrong rank.
	/// </summary>
	public void musculoTorre(){
		qtdeItemGasta = 1; 
		if(verificaTorreMusclo.qtdeItemTorneio >= qtdeItemGasta ){
			diminuiItem02 ();

			// The currency type must be set before Perso runs, since Perso reads Vitoria.tipoMoeda
			// while building the enemy drops.
			Vitoria.tipoMoeda = 3;


			chamarLutaTorreMusculo ();		
		}else{
			GameObject.Find ("Falhas").transform.GetChild(1).gameObject.SetActive (true);

		}
	}



	/// <summary>
	/// Records result code 9 and calls Perso directly, with no dialog, no portrait and no 3-second
	/// delay. The lineup is whatever codInimigo already holds, such as values set in the Inspector.
	/// </summary>
	public void chamarLutaTorreMusculo(){


		tipoResultadoBattle = 9;

		Perso ();

	}

	/// <summary>
	/// Training battle that costs 1 item counted in VERIFICAwHISS.qtdeItemWhiss. On success it
	/// deducts item code 74 and sets currency type 2. On failure it shows Falhas child 1.
	/// </summary>
	public void TreinoWhiss(){
		qtdeItemGasta = 1; 
		if(VERIFICAwHISS.qtdeItemWhiss >= qtdeItemGasta ){
			diminuiItem03 ();

			Vitoria.tipoMoeda = 2;


			chamarLutaWhiss ();		
		}else{
			GameObject.Find ("Falhas").transform.GetChild(1).gameObject.SetActive (true);

		}
	}

	/// <summary>
	/// Same immediate start as chamarLutaTorreMusculo: result code 9, then Perso with the current
	/// codInimigo contents.
	/// </summary>
	public void chamarLutaWhiss(){


		tipoResultadoBattle = 9;

		Perso ();

	}

	/// <summary>
	/// Training battle that costs 1 item counted in verificaJiren.qtdeItemJiren. On success it
	/// deducts item code 71 and sets currency type 5. On failure it shows Falhas child 1.
	/// </summary>
	public void TreinoJiren(){
		qtdeItemGasta = 1; 
		if(verificaJiren.qtdeItemJiren >= qtdeItemGasta ){
			diminuiItem04 ();

			Vitoria.tipoMoeda = 5;


			chamarLutaJiren ();		
		}else{
			GameObject.Find ("Falhas").transform.GetChild(1).gameObject.SetActive (true);

		}
	}
	/// <summary>
	/// Same immediate start as the other training battles: result code 9, then Perso.
	/// </summary>
	public void chamarLutaJiren(){


		tipoResultadoBattle = 9;

		Perso ();

	}



	/// <summary>
	/// Special battle driven by Inspector values instead of random draws. It takes codImagem as the
	/// universe number without the 7-to-9 swap and passes codImagem, posicaoVetor, tempo and the
	/// first enemy code to InimigosTorneio statics. It records result code 50, which makes Perso
	/// replace the first team slot through verificaQualPerso. codInimigo is used exactly as
	/// configured.
	/// </summary>
	public void TorneioEspecial(){

		GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);
		GameObject.Find ("GameController").transform.GetChild(1).gameObject.SetActive (false);


		int numaleatorio = codImagem;


		InimigosTorneio.qualVetor = codImagem;
		InimigosTorneio.qualPosicao = posicaoVetor;
		InimigosTorneio.desconto = tempo;
		// Only the first enemy code is handed on. Its value comes from the array as configured,
		// since this method fills none of the slots.
		InimigosTorneio.codInimigoDestroy = codInimigo[0];


		Inicio_Batalha._pontosChecaRank = qtdeRank;

		universoEscolha = numaleatorio;

		GameObject.Find("FalasKaio").transform.GetChild(0).gameObject.SetActive(true);

		// The same padding rule as the random starters applies. A codImagem of 100 or more would
		// give a name such as "Menus/Uni_0100", one digit longer than the others.
		if (universoEscolha < 10) {
			imagem1 = Resources.Load<Sprite> ("Menus/Uni_00" + universoEscolha);
			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
		} else {
			imagem1 = Resources.Load<Sprite> ("Menus/Uni_0" + universoEscolha);
			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(1).GetComponent<Image>().sprite = imagem1;
		}


		int falaTorneio = UnityEngine.Random.Range(1,16);

		if(falaTorneio == 1){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else if(falaTorneio == 2){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Hahahaha você acha que poderá derrotar meus guerreiros?";

		}else if(falaTorneio == 3){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Os meus Guerreiros tiveram um duro treinamento antes de chegarmos aqui";

		}else if(falaTorneio == 4){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Não perca tempo atacando os meus guerreiros, eles são imbativeis e irão derrotar você em apenas 1 minuto.";

		}else if(falaTorneio == 5){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você já perdeu, os Guerreiros do meu universo não são fracotes igual aos seus.";

		}else if(falaTorneio == 6){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Que vença o melhor. Não teremos piedade!";

		}else if(falaTorneio == 7){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Tenha em mente que o seu universo será o próximo a desaparecer";

		}else if(falaTorneio == 8){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "...";

		}else if(falaTorneio == 9){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Meus Guerreiros não são apenas fortes, mas utilizaram de todas as maneiras para vencer!";

		}else if(falaTorneio == 10){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Zeno Sama irá ficar feliz com o resultado do meu Universo.";

		}else if(falaTorneio == 11){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vocês serão os próximos a desaparecerem!";

		}else if(falaTorneio == 12){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else if(falaTorneio == 13){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Guerreiros não tenham piedade do Universo 7!";

		}else if(falaTorneio == 14){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "O que foi Bills não os treinou o suficiente? Acha mesmo que pode nos derrotar?";

		}else if(falaTorneio == 15){

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Vamos decidir qual universo será o vencedor!\nPrepare-se para ser destruido junto com o seu Universo!";

		}else{

			GameObject.Find("FalasKaio").transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = "Você parece forte, mas nosso Universo tem os guerreiros mais forte de todos os universos.";

		}		


		GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (true);


		// Result code 50 is the only code Perso checks itself.
		tipoResultadoBattle = 50;


		Invoke ("Perso", 3f);
	}




	/// <summary>
	/// Subtracts qtdeItemGasta from the player's stack of item code 49 in Meus_Itens. The literal
	/// 049 is decimal 49. Both values are concatenated into the SQL text. If no row matches the
	/// account and item code, nothing is subtracted and no error is raised.
	/// </summary>
	private void diminuiItem(){

		int itemgasto = qtdeItemGasta;
		int itemCodigo = 049;


		System.Data.IDbCommand dbcmdUpdate = dbconn.CreateCommand();

		// Worked example: with qtdeItemGasta at 3 and a stored quantity of 10, the row becomes 7.
		// The arithmetic runs inside SQLite, so the current stored value is used, not any cached
		// count.
		dbcmdUpdate.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - "+itemgasto+" where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + itemCodigo +"'";


		dbcmdUpdate.ExecuteNonQuery();

	}



	/// <summary>
	/// Same update as diminuiItem for item code 4. musculoTorre calls it after setting the cost to
	/// 1.
	/// </summary>
	private void diminuiItem02(){

		int itemgasto = qtdeItemGasta;
		int itemCodigo = 4;


		System.Data.IDbCommand dbcmdUpdate = dbconn.CreateCommand();

		dbcmdUpdate.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - "+itemgasto+" where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + itemCodigo +"'";


		dbcmdUpdate.ExecuteNonQuery();

	}



	/// <summary>
	/// Same update for item code 74, called by TreinoWhiss.
	/// </summary>
	private void diminuiItem03(){

		int itemgasto = qtdeItemGasta;
		int itemCodigo = 74;


		System.Data.IDbCommand dbcmdUpdate = dbconn.CreateCommand();

		dbcmdUpdate.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - "+itemgasto+" where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + itemCodigo +"'";


		dbcmdUpdate.ExecuteNonQuery();

	}

	/// <summary>
	/// Same update for item code 71, called by TreinoJiren.
	/// </summary>
	private void diminuiItem04(){

		int itemgasto = qtdeItemGasta;
		int itemCodigo = 71;


		System.Data.IDbCommand dbcmdUpdate = dbconn.CreateCommand();

		dbcmdUpdate.CommandText = "update Meus_Itens set ItensMeu_Qtde = ItensMeu_Qtde - "+itemgasto+" where Conta_Cod = '" + Dados._id + "' AND Itens_Cod = '" + itemCodigo +"'";


		dbcmdUpdate.ExecuteNonQuery();

	}

	/// <summary>
	/// Loads every value the battle scene needs and then starts the scene load. For team slots one
	/// to six it reads the slot row, the skill codes from Dragon_List and three skill powers from
	/// Habilidades, adding bonus points. It then reads the first enemy, its two skill powers and
	/// its card, closes the connection and raises all team stats by talent percentages. The order
	/// is fixed, because each query uses a value the previous one stored.
	/// </summary>
	private void Perso(){

		// Reverses the toggle made by the starter methods: GameController child 0 goes off and
		// child 1 comes on.
		GameObject.Find ("GameController").transform.GetChild(0).gameObject.SetActive (false);
		GameObject.Find ("GameController").transform.GetChild(1).gameObject.SetActive (true);

		Inicio_Batalha._pontosChecaRank = qtdeRank;

		System.Data.IDbCommand dbcmd = dbconn.CreateCommand();
		// Every read loop here overwrites the target fields once per returned row. If a query
		// returns no rows, the fields keep the values left by an earlier battle. If it returns
		// several, the last row wins.
		dbcmd.CommandText = "SELECT * FROM Personagem_equipeLuta1   WHERE Conta_Cod = "+ Dados._id;
		System.Data.IDataReader reader = dbcmd.ExecuteReader();

		while (reader.Read()) {
			// These are unboxing casts, so each column must come back from the reader as exactly
			// int, long or string. A different stored type makes the cast throw
			// InvalidCastException.
			Dados_Batalha._Perso01_Cod = (int)reader ["EquipeLuta_cod"];
			Dados_Batalha._Perso01_Nome = (string)reader ["EquipeLuta_nome"];
			Dados_Batalha._perso01_Ataque = (long)reader ["EquipeLuta_ataque"];
			Dados_Batalha._perso01_Defesa = (long)reader ["EquipeLuta_defesa"];
			Dados_Batalha._perso01_KI = (long)reader ["EquipeLuta_ki"];
			Dados_Batalha._perso01_HP = (long)reader ["EquipeLuta_hp"];
			Dados_Batalha._perso01_PoderLuta = (long)reader ["EquipeLuta_poder_luta"];


			Dados_Personagem_01._SkillPontosAdicionais = (int)reader ["EquipeLuta_PontosAdicionais"];

			// Dados._perso1 is written here and becomes the key of the Dragon_List query that
			// follows, so the two queries must stay in this order.
			Dados._perso1 = (int)reader ["Dragon_Cod"];


			Debug.Log ("Personagem 1" +Dados_Batalha._Perso01_Nome );
		}
		reader.Close ();
		reader = null;

		System.Data.IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = "+ Dados._perso1;
		System.Data.IDataReader reader2 = dbcmd2.ExecuteReader();

		while (reader2.Read()) {
			// Hab01 to Hab04 first receive skill codes. The queries below overwrite Hab01, Hab02
			// and Hab04 with power values, which is why the codes of skills 2 to 4 are also copied
			// into the _Cod fields. Hab03 keeps its code, because no power query is made for it.
			Dados_Batalha._perso01_Hab01 = (int)reader2 ["Dragon_Hab1"];
			Dados_Batalha._perso01_Hab02 = (int)reader2 ["Dragon_Hab2"];
			Dados_Batalha._perso01_Hab03 = (int)reader2 ["Dragon_Hab3"];
			Dados_Batalha._perso01_Hab04 = (int)reader2 ["Dragon_Hab4"];

			Dados_Batalha._perso01_Hab02_Cod = (int)reader2 ["Dragon_Hab2"];
			Dados_Batalha._perso01_Hab03_Cod = (int)reader2 ["Dragon_Hab3"];
			Dados_Batalha._perso01_Hab04_Cod = (int)reader2 ["Dragon_Hab4"];

		}
		reader2.Close ();
		reader2 = null;

		System.Data.IDbCommand dbcmd3 = dbconn.CreateCommand();
		// The query text is built from Hab01 while it still holds the skill code. Only inside the
		// loop is Hab01 replaced by the power.
		dbcmd3.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = "+ Dados_Batalha._perso01_Hab01;
		System.Data.IDataReader reader3 = dbcmd3.ExecuteReader();

		while (reader3.Read()) {
			Dados_Batalha._perso01_Hab01 = (int)reader3 ["Hab_Poder"];
			// Every first skill gets one third of the bonus points with integer division. With 10
			// points and a base power of 20 the result is 20 + 3 = 23. With 2 points nothing is
			// added.
			Dados_Batalha._perso01_Hab01 += Dados_Personagem_01._SkillPontosAdicionais/3;

		}
		reader3.Close ();
		reader3 = null;


		System.Data.IDbCommand dbcmd4 = dbconn.CreateCommand();
		dbcmd4.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = "+ Dados_Batalha._perso01_Hab02;
		System.Data.IDataReader reader4 = dbcmd4.ExecuteReader();

		while (reader4.Read()) {
			Dados_Batalha._perso01_Hab02 = (int)reader4 ["Hab_Poder"];
			// Only powers of 30 or more get half the bonus points. With 10 points, a power of 40
			// becomes 45, while a power of 25 stays 25.
			if(Dados_Batalha._perso01_Hab02 >= 30){

				Dados_Batalha._perso01_Hab02 += Dados_Personagem_01._SkillPontosAdicionais/2;

			}

			Dados_Batalha._perso01_Hab02_KI = (int)reader4 ["Hab_ConsumoKi"];
			Dados_Batalha._Perso01_NomeHab02 = (string)reader4 ["Hab_Nome"];


		}
		reader4.Close ();
		reader4 = null;

		System.Data.IDbCommand dbcmd6 = dbconn.CreateCommand();
		dbcmd6.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = "+ Dados_Batalha._perso01_Hab04;
		System.Data.IDataReader reader6 = dbcmd6.ExecuteReader();

		while (reader6.Read()) {
			Dados_Batalha._perso01_Hab04 = (int)reader6 ["Hab_Poder"];
			// The fourth skill gets the full bonus points, again only from a base of 30 upward.
			// With 10 points, 40 becomes 50.
			if(Dados_Batalha._perso01_Hab04 >= 30){

				Dados_Batalha._perso01_Hab04 += Dados_Personagem_01._SkillPontosAdicionais;

			}
			Dados_Batalha._perso01_Hab04_KI = (int)reader6 ["Hab_ConsumoKi"];
			Dados_Batalha._Perso01_NomeHab04 = (string)reader6 ["Hab_Nome"];

		}
		reader6.Close ();
		reader6 = null;

		// For result code 50, verificaQualPerso reloads slot one from a chosen table. Its values
		// win because it runs after slot one's own queries. It also opens a new connection into
		// dbconn, which every later query in this method then uses.
		if(tipoResultadoBattle == 50){
			verificaQualPerso ();
		}


		// Slot two repeats slot one's sequence: the slot row, then Dragon_List by Dados._perso2,
		// then the first, second and fourth skill powers, using Dados_Personagem_02's bonus
		// points.
		System.Data.IDbCommand dbcmd7 = dbconn.CreateCommand();
		dbcmd7.CommandText = "SELECT * FROM Personagem_equipeLuta2   WHERE Conta_Cod = "+ Dados._id;
		System.Data.IDataReader reader7 = dbcmd7.ExecuteReader();

		while (reader7.Read()) {
			Dados_Batalha._Perso02_Cod = (int)reader7 ["EquipeLuta_cod"];
			Dados_Batalha._Perso02_Nome = (string)reader7 ["EquipeLuta_nome"];
			Dados_Batalha._perso02_Ataque = (long)reader7 ["EquipeLuta_ataque"];
			Dados_Batalha._perso02_Defesa = (long)reader7 ["EquipeLuta_defesa"];
			Dados_Batalha._perso02_KI = (long)reader7 ["EquipeLuta_ki"];
			Dados_Batalha._perso02_HP = (long)reader7 ["EquipeLuta_hp"];
			Dados_Batalha._perso02_PoderLuta = (long)reader7 ["EquipeLuta_poder_luta"];

			Dados_Personagem_02._SkillPontosAdicionais = (int)reader7 ["EquipeLuta_PontosAdicionais"];
			Debug.Log ("Personagem 2" +Dados_Batalha._Perso02_Nome );

			Dados._perso2 = (int)reader7 ["Dragon_Cod"];
		}
		reader7.Close ();
		reader7 = null;

		System.Data.IDbCommand dbcmd8 = dbconn.CreateCommand();
		dbcmd8.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = "+ Dados._perso2;
		System.Data.IDataReader reader8 = dbcmd8.ExecuteReader();

		while (reader8.Read()) {
			Dados_Batalha._perso02_Hab01 = (int)reader8 ["Dragon_Hab1"];
			Dados_Batalha._perso02_Hab02 = (int)reader8 ["Dragon_Hab2"];
			Dados_Batalha._perso02_Hab03 = (int)reader8 ["Dragon_Hab3"];
			Dados_Batalha._perso02_Hab04 = (int)reader8 ["Dragon_Hab4"];

			Dados_Batalha._perso02_Hab02_Cod = (int)reader8 ["Dragon_Hab2"];
			Dados_Batalha._perso02_Hab03_Cod = (int)reader8 ["Dragon_Hab3"];
			Dados_Batalha._perso02_Hab04_Cod = (int)reader8 ["Dragon_Hab4"];

		}
		reader8.Close ();
		reader8 = null;

		System.Data.IDbCommand dbcmd9 = dbconn.CreateCommand();
		dbcmd9.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = "+ Dados_Batalha._perso02_Hab01;
		System.Data.IDataReader reader9 = dbcmd9.ExecuteReader();

		while (reader9.Read()) {
			Dados_Batalha._perso02_Hab01 = (int)reader9 ["Hab_Poder"];
			Dados_Batalha._perso02_Hab01 += Dados_Personagem_02._SkillPontosAdicionais/3;

		}
		reader9.Close ();
		reader9 = null;

		System.Data.IDbCommand dbcmd10 = dbconn.CreateCommand();
		dbcmd10.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = "+ Dados_Batalha._perso02_Hab02;
		System.Data.IDataReader reader10 = dbcmd10.ExecuteReader();

		while (reader10.Read()) {
			Dados_Batalha._perso02_Hab02 = (int)reader10 ["Hab_Poder"];
			if(Dados_Batalha._perso02_Hab02 >= 30){

				Dados_Batalha._perso02_Hab02 += Dados_Personagem_02._SkillPontosAdicionais/2;

			}
			Dados_Batalha._perso02_Hab02_KI = (int)reader10 ["Hab_ConsumoKi"];
			Dados_Batalha._Perso02_NomeHab02 = (string)reader10 ["Hab_Nome"];

		}
		reader10.Close ();
		reader10 = null;

		System.Data.IDbCommand dbcmd11 = dbconn.CreateCommand();
		dbcmd11.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = "+ Dados_Batalha._perso02_Hab04;
		System.Data.IDataReader reader11 = dbcmd11.ExecuteReader();

		while (reader11.Read()) {
			Dados_Batalha._perso02_Hab04 = (int)reader11 ["Hab_Poder"];
			if(Dados_Batalha._perso02_Hab04 >= 30){

				Dados_Batalha._perso02_Hab04 += Dados_Personagem_02._SkillPontosAdicionais;

			}
			Dados_Batalha._perso02_Hab04_KI = (int)reader11 ["Hab_ConsumoKi"];
			Dados_Batalha._Perso02_NomeHab04 = (string)reader11 ["Hab_Nome"];

		}
		reader11.Close ();
		reader11 = null;

		// Slot three follows the same sequence with Dados._perso3 and Dados_Personagem_03's bonus
		// points.
		System.Data.IDbCommand dbcmd12 = dbconn.CreateCommand();
		dbcmd12.CommandText = "SELECT * FROM Personagem_equipeLuta3   WHERE Conta_Cod = "+ Dados._id;
		System.Data.IDataReader reader12 = dbcmd12.ExecuteReader();

		while (reader12.Read()) {
			Dados_Batalha._Perso03_Cod = (int)reader12 ["EquipeLuta_cod"];
			Dados_Batalha._Perso03_Nome = (string)reader12 ["EquipeLuta_nome"];
			Dados_Batalha._perso03_Ataque = (long)reader12 ["EquipeLuta_ataque"];
			Dados_Batalha._perso03_Defesa = (long)reader12 ["EquipeLuta_defesa"];
			Dados_Batalha._perso03_KI = (long)reader12 ["EquipeLuta_ki"];
			Dados_Batalha._perso03_HP = (long)reader12 ["EquipeLuta_hp"];
			Dados_Batalha._perso03_PoderLuta = (long)reader12 ["EquipeLuta_poder_luta"];

			Dados_Personagem_03._SkillPontosAdicionais = (int)reader12 ["EquipeLuta_PontosAdicionais"];

			Debug.Log ("Personagem 3" +Dados_Batalha._Perso03_Nome );

			Dados._perso3 = (int)reader12 ["Dragon_Cod"];
		}
		reader12.Close ();
		reader12 = null;

		System.Data.IDbCommand dbcmd13 = dbconn.CreateCommand();
		dbcmd13.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = "+ Dados._perso3;
		System.Data.IDataReader reader13 = dbcmd13.ExecuteReader();

		while (reader13.Read()) {
			Dados_Batalha._perso03_Hab01 = (int)reader13 ["Dragon_Hab1"];
			Dados_Batalha._perso03_Hab02 = (int)reader13 ["Dragon_Hab2"];
			Dados_Batalha._perso03_Hab03 = (int)reader13 ["Dragon_Hab3"];
			Dados_Batalha._perso03_Hab04 = (int)reader13 ["Dragon_Hab4"];

			Dados_Batalha._perso03_Hab02_Cod = (int)reader13 ["Dragon_Hab2"];
			Dados_Batalha._perso03_Hab03_Cod = (int)reader13 ["Dragon_Hab3"];
			Dados_Batalha._perso03_Hab04_Cod = (int)reader13 ["Dragon_Hab4"];

		}
		reader13.Close ();
		reader13 = null;

		System.Data.IDbCommand dbcmd14 = dbconn.CreateCommand();
		dbcmd14.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = "+ Dados_Batalha._perso03_Hab01;
		System.Data.IDataReader reader14 = dbcmd14.ExecuteReader();

		while (reader14.Read()) {
			Dados_Batalha._perso03_Hab01 = (int)reader14 ["Hab_Poder"];
			Dados_Batalha._perso03_Hab01 += Dados_Personagem_03._SkillPontosAdicionais/3;
	
		}
		reader14.Close ();
		reader14 = null;

		System.Data.IDbCommand dbcmd15 = dbconn.CreateCommand();
		dbcmd15.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = "+ Dados_Batalha._perso03_Hab02;
		System.Data.IDataReader reader15 = dbcmd15.ExecuteReader();

		while (reader15.Read()) {
			Dados_Batalha._perso03_Hab02 = (int)reader15 ["Hab_Poder"];
			if(Dados_Batalha._perso03_Hab02 >= 30){

				Dados_Batalha._perso03_Hab02 += Dados_Personagem_03._SkillPontosAdicionais/2;

			}
			Dados_Batalha._perso03_Hab02_KI = (int)reader15 ["Hab_ConsumoKi"];
			Dados_Batalha._Perso03_NomeHab02 = (string)reader15 ["Hab_Nome"];

		}
		reader15.Close ();
		reader15 = null;

		System.Data.IDbCommand dbcmd16 = dbconn.CreateCommand();
		dbcmd16.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = "+ Dados_Batalha._perso03_Hab04;
		System.Data.IDataReader reader16 = dbcmd16.ExecuteReader();

		while (reader16.Read()) {
			Dados_Batalha._perso03_Hab04 = (int)reader16 ["Hab_Poder"];
			if(Dados_Batalha._perso03_Hab04 >= 30){

				Dados_Batalha._perso03_Hab04 += Dados_Personagem_03._SkillPontosAdicionais;

			}
			Dados_Batalha._perso03_Hab04_KI = (int)reader16 ["Hab_ConsumoKi"];
			Dados_Batalha._Perso03_NomeHab04 = (string)reader16 ["Hab_Nome"];

		}
		reader16.Close ();
		reader16 = null;

		// Slot four follows the same sequence with Dados._perso4 and Dados_Personagem_04's bonus
		// points.
		System.Data.IDbCommand dbcmd17 = dbconn.CreateCommand();
		dbcmd17.CommandText = "SELECT * FROM Personagem_equipeLuta4   WHERE Conta_Cod = "+ Dados._id;
		System.Data.IDataReader reader17 = dbcmd17.ExecuteReader();

		while (reader17.Read()) {
			Dados_Batalha._Perso04_Cod = (int)reader17 ["EquipeLuta_cod"];
			Dados_Batalha._Perso04_Nome = (string)reader17 ["EquipeLuta_nome"];
			Dados_Batalha._perso04_Ataque = (long)reader17 ["EquipeLuta_ataque"];
			Dados_Batalha._perso04_Defesa = (long)reader17 ["EquipeLuta_defesa"];
			Dados_Batalha._perso04_KI = (long)reader17 ["EquipeLuta_ki"];
			Dados_Batalha._perso04_HP = (long)reader17 ["EquipeLuta_hp"];
			Dados_Batalha._perso04_PoderLuta = (long)reader17 ["EquipeLuta_poder_luta"];

			Dados_Personagem_04._SkillPontosAdicionais = (int)reader17 ["EquipeLuta_PontosAdicionais"];

			Debug.Log ("Personagem 4" +Dados_Batalha._Perso04_Nome );
			Dados._perso4 = (int)reader17 ["Dragon_Cod"];
		}
		reader17.Close ();
		reader17 = null;

		System.Data.IDbCommand dbcmd18 = dbconn.CreateCommand();
		dbcmd18.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = "+ Dados._perso4;
		System.Data.IDataReader reader18 = dbcmd18.ExecuteReader();

		while (reader18.Read()) {
			Dados_Batalha._perso04_Hab01 = (int)reader18 ["Dragon_Hab1"];
			Dados_Batalha._perso04_Hab02 = (int)reader18 ["Dragon_Hab2"];
			Dados_Batalha._perso04_Hab03 = (int)reader18 ["Dragon_Hab3"];
			Dados_Batalha._perso04_Hab04 = (int)reader18 ["Dragon_Hab4"];

			Dados_Batalha._perso04_Hab02_Cod = (int)reader18 ["Dragon_Hab2"];
			Dados_Batalha._perso04_Hab03_Cod = (int)reader18 ["Dragon_Hab3"];
			Dados_Batalha._perso04_Hab04_Cod = (int)reader18 ["Dragon_Hab4"];

		}
		reader18.Close ();
		reader18 = null;

		System.Data.IDbCommand dbcmd19 = dbconn.CreateCommand();
		dbcmd19.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = "+ Dados_Batalha._perso04_Hab01;
		System.Data.IDataReader reader19 = dbcmd19.ExecuteReader();

		while (reader19.Read()) {
			Dados_Batalha._perso04_Hab01 = (int)reader19 ["Hab_Poder"];
			Dados_Batalha._perso04_Hab01 += Dados_Personagem_04._SkillPontosAdicionais/3;

		}
		reader19.Close ();
		reader19 = null;

		System.Data.IDbCommand dbcmd20 = dbconn.CreateCommand();
		dbcmd20.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = "+ Dados_Batalha._perso04_Hab02;
		System.Data.IDataReader reader20 = dbcmd20.ExecuteReader();
		// The log lines around this query show the stored skill code before the loop and the
		// resulting power after it, for slot four only.
		Debug.Log("Vai entrar  Skill ");
		while (reader20.Read()) {
			Debug.Log("Entrou Skill "+Dados_Batalha._perso04_Hab02);
			Dados_Batalha._perso04_Hab02 = (int)reader20 ["Hab_Poder"];
			if(Dados_Batalha._perso04_Hab02 >= 30){

				Dados_Batalha._perso04_Hab02 += Dados_Personagem_04._SkillPontosAdicionais/2;

			}
			Dados_Batalha._perso04_Hab02_KI = (int)reader20 ["Hab_ConsumoKi"];
			Dados_Batalha._Perso04_NomeHab02 = (string)reader20 ["Hab_Nome"];
			Debug.Log("Poder Skill "+Dados_Batalha._perso04_Hab02);

		}
		reader20.Close ();
		reader20 = null;

		System.Data.IDbCommand dbcmd21 = dbconn.CreateCommand();
		dbcmd21.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = "+ Dados_Batalha._perso04_Hab04;
		System.Data.IDataReader reader21 = dbcmd21.ExecuteReader();

		while (reader21.Read()) {
			Dados_Batalha._perso04_Hab04 = (int)reader21 ["Hab_Poder"];
			if(Dados_Batalha._perso04_Hab04 >= 30){

				Dados_Batalha._perso04_Hab04 += Dados_Personagem_04._SkillPontosAdicionais;

			}
			Dados_Batalha._perso04_Hab04_KI = (int)reader21 ["Hab_ConsumoKi"];
			Dados_Batalha._Perso04_NomeHab04 = (string)reader21 ["Hab_Nome"];

		}
		reader21.Close ();
		reader21 = null;

		// Slot five follows the same sequence with Dados._perso5 and Dados_Personagem_05's bonus
		// points.
		System.Data.IDbCommand dbcmd22 = dbconn.CreateCommand();
		dbcmd22.CommandText = "SELECT * FROM Personagem_equipeLuta5   WHERE Conta_Cod = "+ Dados._id;
		System.Data.IDataReader reader22 = dbcmd22.ExecuteReader();

		while (reader22.Read()) {
			Dados_Batalha._Perso05_Cod = (int)reader22 ["EquipeLuta_cod"];
			Dados_Batalha._Perso05_Nome = (string)reader22 ["EquipeLuta_nome"];
			Dados_Batalha._perso05_Ataque = (long)reader22 ["EquipeLuta_ataque"];
			Dados_Batalha._perso05_Defesa = (long)reader22 ["EquipeLuta_defesa"];
			Dados_Batalha._perso05_KI = (long)reader22 ["EquipeLuta_ki"];
			Dados_Batalha._perso05_HP = (long)reader22 ["EquipeLuta_hp"];
			Dados_Batalha._perso05_PoderLuta = (long)reader22 ["EquipeLuta_poder_luta"];

			Dados_Personagem_05._SkillPontosAdicionais = (int)reader22 ["EquipeLuta_PontosAdicionais"];

			Debug.Log ("Personagem 5" +Dados_Batalha._Perso05_Nome );
			Dados._perso5 = (int)reader22 ["Dragon_Cod"];
		}
		reader22.Close ();
		reader22 = null;

		System.Data.IDbCommand dbcmd23 = dbconn.CreateCommand();
		dbcmd23.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = "+ Dados._perso5;
		System.Data.IDataReader reader23 = dbcmd23.ExecuteReader();

		while (reader23.Read()) {
			Dados_Batalha._perso05_Hab01 = (int)reader23 ["Dragon_Hab1"];
			Dados_Batalha._perso05_Hab02 = (int)reader23 ["Dragon_Hab2"];
			Dados_Batalha._perso05_Hab03 = (int)reader23 ["Dragon_Hab3"];
			Dados_Batalha._perso05_Hab04 = (int)reader23 ["Dragon_Hab4"];

			Dados_Batalha._perso05_Hab02_Cod = (int)reader23 ["Dragon_Hab2"];
			Dados_Batalha._perso05_Hab03_Cod = (int)reader23 ["Dragon_Hab3"];
			Dados_Batalha._perso05_Hab04_Cod = (int)reader23 ["Dragon_Hab4"];

		}
		reader23.Close ();
		reader23 = null;

		System.Data.IDbCommand dbcmd24 = dbconn.CreateCommand();
		dbcmd24.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = "+ Dados_Batalha._perso05_Hab01;
		System.Data.IDataReader reader24 = dbcmd24.ExecuteReader();

		while (reader24.Read()) {
			Dados_Batalha._perso05_Hab01 = (int)reader24 ["Hab_Poder"];
			Dados_Batalha._perso05_Hab01 += Dados_Personagem_05._SkillPontosAdicionais/3;

		}
		reader24.Close ();
		reader24 = null;

		System.Data.IDbCommand dbcmd25 = dbconn.CreateCommand();
		dbcmd25.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = "+ Dados_Batalha._perso05_Hab02;
		System.Data.IDataReader reader25 = dbcmd25.ExecuteReader();

		while (reader25.Read()) {
			Dados_Batalha._perso05_Hab02 = (int)reader25 ["Hab_Poder"];
			if(Dados_Batalha._perso05_Hab02 >= 30){

				Dados_Batalha._perso05_Hab02 += Dados_Personagem_05._SkillPontosAdicionais/2;

			}
			Dados_Batalha._perso05_Hab02_KI = (int)reader25 ["Hab_ConsumoKi"];
			Dados_Batalha._Perso05_NomeHab02 = (string)reader25 ["Hab_Nome"];

		}
		reader25.Close ();
		reader25 = null;

		System.Data.IDbCommand dbcmd26 = dbconn.CreateCommand();
		dbcmd26.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = "+ Dados_Batalha._perso05_Hab04;
		System.Data.IDataReader reader26 = dbcmd26.ExecuteReader();

		while (reader26.Read()) {
			Dados_Batalha._perso05_Hab04 = (int)reader26 ["Hab_Poder"];
			if(Dados_Batalha._perso05_Hab04 >= 30){

				Dados_Batalha._perso05_Hab04 += Dados_Personagem_05._SkillPontosAdicionais;

			}
			Dados_Batalha._perso05_Hab04_KI = (int)reader26 ["Hab_ConsumoKi"];
			Dados_Batalha._Perso05_NomeHab04 = (string)reader26 ["Hab_Nome"];

		}
		reader26.Close ();
		reader26 = null;

		// Slot six follows the same sequence with Dados._perso6 and Dados_Personagem_06's bonus
		// points.
		System.Data.IDbCommand dbcmd27 = dbconn.CreateCommand();
		dbcmd27.CommandText = "SELECT * FROM Personagem_equipeLuta6   WHERE Conta_Cod = "+ Dados._id;
		System.Data.IDataReader reader27 = dbcmd27.ExecuteReader();

		while (reader27.Read()) {
			Dados_Batalha._Perso06_Cod = (int)reader27 ["EquipeLuta_cod"];
			Dados_Batalha._Perso06_Nome = (string)reader27 ["EquipeLuta_nome"];
			Dados_Batalha._perso06_Ataque = (long)reader27 ["EquipeLuta_ataque"];
			Dados_Batalha._perso06_Defesa = (long)reader27 ["EquipeLuta_defesa"];
			Dados_Batalha._perso06_KI = (long)reader27 ["EquipeLuta_ki"];
			Dados_Batalha._perso06_HP = (long)reader27 ["EquipeLuta_hp"];
			Dados_Batalha._perso06_PoderLuta = (long)reader27 ["EquipeLuta_poder_luta"];

			Dados_Personagem_06._SkillPontosAdicionais = (int)reader27 ["EquipeLuta_PontosAdicionais"];

			Debug.Log ("Personagem 6" +Dados_Batalha._Perso06_Nome );
			Dados._perso6 = (int)reader27 ["Dragon_Cod"];
		}
		reader27.Close ();
		reader27 = null;

		System.Data.IDbCommand dbcmd28 = dbconn.CreateCommand();
		dbcmd28.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = "+ Dados._perso6;
		System.Data.IDataReader reader28 = dbcmd28.ExecuteReader();

		while (reader28.Read()) {
			Dados_Batalha._perso06_Hab01 = (int)reader28 ["Dragon_Hab1"];
			Dados_Batalha._perso06_Hab02 = (int)reader28 ["Dragon_Hab2"];
			Dados_Batalha._perso06_Hab03 = (int)reader28 ["Dragon_Hab3"];
			Dados_Batalha._perso06_Hab04 = (int)reader28 ["Dragon_Hab4"];

			Dados_Batalha._perso06_Hab02_Cod = (int)reader28 ["Dragon_Hab2"];
			Dados_Batalha._perso06_Hab03_Cod = (int)reader28 ["Dragon_Hab3"];
			Dados_Batalha._perso06_Hab04_Cod = (int)reader28 ["Dragon_Hab4"];

		}
		reader28.Close ();
		reader28 = null;

		System.Data.IDbCommand dbcmd29 = dbconn.CreateCommand();
		dbcmd29.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = "+ Dados_Batalha._perso06_Hab01;
		System.Data.IDataReader reader29 = dbcmd29.ExecuteReader();

		while (reader29.Read()) {
			Dados_Batalha._perso06_Hab01 = (int)reader29 ["Hab_Poder"];
			Dados_Batalha._perso06_Hab01 += Dados_Personagem_06._SkillPontosAdicionais/3;

		}
		reader29.Close ();
		reader29 = null;

		System.Data.IDbCommand dbcmd30 = dbconn.CreateCommand();
		dbcmd30.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = "+ Dados_Batalha._perso06_Hab02;
		System.Data.IDataReader reader30 = dbcmd30.ExecuteReader();

		while (reader30.Read()) {
			Dados_Batalha._perso06_Hab02 = (int)reader30 ["Hab_Poder"];
			if(Dados_Batalha._perso06_Hab02 >= 30){

				Dados_Batalha._perso06_Hab02 += Dados_Personagem_06._SkillPontosAdicionais/2;

			}
			Dados_Batalha._perso06_Hab02_KI = (int)reader30 ["Hab_ConsumoKi"];
			Dados_Batalha._Perso06_NomeHab02 = (string)reader30 ["Hab_Nome"];

		}
		reader30.Close ();
		reader30 = null;

		System.Data.IDbCommand dbcmd31 = dbconn.CreateCommand();
		dbcmd31.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = "+ Dados_Batalha._perso06_Hab04;
		System.Data.IDataReader reader31 = dbcmd31.ExecuteReader();

		while (reader31.Read()) {
			Dados_Batalha._perso06_Hab04 = (int)reader31 ["Hab_Poder"];
			if(Dados_Batalha._perso06_Hab04 >= 30){

				Dados_Batalha._perso06_Hab04 += Dados_Personagem_06._SkillPontosAdicionais;

			}
			Dados_Batalha._perso06_Hab04_KI = (int)reader31 ["Hab_ConsumoKi"];
			Dados_Batalha._Perso06_NomeHab04 = (string)reader31 ["Hab_Nome"];

		}
		reader31.Close ();
		reader31 = null;


		System.Data.IDbCommand dbcmd33 = dbconn.CreateCommand();
		// Only the first enemy's full stats are read. The query is built from codInimigo[0] before
		// the slot copy below changes any Dados_Batalha enemy codes.
		dbcmd33.CommandText = "SELECT * FROM Inimigos   WHERE Inim_Cod = "+ codInimigo[0];
		System.Data.IDataReader reader33 = dbcmd33.ExecuteReader();


		// Clears the first six enemy code slots before the count-based copy below refills them.
		Dados_Batalha._Inimigo_Cod = 0;
		Dados_Batalha._Inimigo_Cod02 = 0;
		Dados_Batalha._Inimigo_Cod03 = 0;
		Dados_Batalha._Inimigo_Cod04 = 0;
		Dados_Batalha._Inimigo_Cod05 = 0;
		Dados_Batalha._Inimigo_Cod06 = 0;

		int verificaQtdeInimigo = 0;

		// The array length decides how many enemy slots are filled and how many enemies the battle
		// counts as alive. With the usual ten-element array, qtdeInimigosVivos becomes 10 and the
		// final branch copies all ten codes.
		verificaQtdeInimigo = codInimigo.Length;


		Inicio_Batalha.qtdeInimigosVivos = verificaQtdeInimigo;

		// Each branch copies exactly that many codes. A three-element array, for example, sets
		// only the first three enemy slots.
		if(verificaQtdeInimigo == 1)
		{
			Dados_Batalha._Inimigo_Cod = codInimigo[0];
		}else if(verificaQtdeInimigo == 2){
			Dados_Batalha._Inimigo_Cod = codInimigo[0];
			Dados_Batalha._Inimigo_Cod02 = codInimigo[1];
		}else if(verificaQtdeInimigo == 3){
			Dados_Batalha._Inimigo_Cod = codInimigo[0];
			Dados_Batalha._Inimigo_Cod02 = codInimigo[1];
			Dados_Batalha._Inimigo_Cod03 = codInimigo[2];
		}else if(verificaQtdeInimigo == 4){
			Dados_Batalha._Inimigo_Cod = codInimigo[0];
			Dados_Batalha._Inimigo_Cod02 = codInimigo[1];
			Dados_Batalha._Inimigo_Cod03 = codInimigo[2];
			Dados_Batalha._Inimigo_Cod04 = codInimigo[3];
		}else if(verificaQtdeInimigo == 5){
			Dados_Batalha._Inimigo_Cod = codInimigo[0];
			Dados_Batalha._Inimigo_Cod02 = codInimigo[1];
			Dados_Batalha._Inimigo_Cod03 = codInimigo[2];
			Dados_Batalha._Inimigo_Cod04 = codInimigo[3];
			Dados_Batalha._Inimigo_Cod05 = codInimigo[4];
		}else if(verificaQtdeInimigo == 6){
			Dados_Batalha._Inimigo_Cod = codInimigo[0];
			Dados_Batalha._Inimigo_Cod02 = codInimigo[1];
			Dados_Batalha._Inimigo_Cod03 = codInimigo[2];
			Dados_Batalha._Inimigo_Cod04 = codInimigo[3];
			Dados_Batalha._Inimigo_Cod05 = codInimigo[4];
			Dados_Batalha._Inimigo_Cod06 = codInimigo[5];
		}else if(verificaQtdeInimigo == 7){
			Dados_Batalha._Inimigo_Cod = codInimigo[0];
			Dados_Batalha._Inimigo_Cod02 = codInimigo[1];
			Dados_Batalha._Inimigo_Cod03 = codInimigo[2];
			Dados_Batalha._Inimigo_Cod04 = codInimigo[3];
			Dados_Batalha._Inimigo_Cod05 = codInimigo[4];
			Dados_Batalha._Inimigo_Cod06 = codInimigo[5];
			Dados_Batalha._Inimigo_Cod07 = codInimigo[6];
		}else if(verificaQtdeInimigo == 8){
			Dados_Batalha._Inimigo_Cod = codInimigo[0];
			Dados_Batalha._Inimigo_Cod02 = codInimigo[1];
			Dados_Batalha._Inimigo_Cod03 = codInimigo[2];
			Dados_Batalha._Inimigo_Cod04 = codInimigo[3];
			Dados_Batalha._Inimigo_Cod05 = codInimigo[4];
			Dados_Batalha._Inimigo_Cod06 = codInimigo[5];
			Dados_Batalha._Inimigo_Cod07 = codInimigo[6];
			Dados_Batalha._Inimigo_Cod08 = codInimigo[7];
		}else if(verificaQtdeInimigo == 9){
			Dados_Batalha._Inimigo_Cod = codInimigo[0];
			Dados_Batalha._Inimigo_Cod02 = codInimigo[1];
			Dados_Batalha._Inimigo_Cod03 = codInimigo[2];
			Dados_Batalha._Inimigo_Cod04 = codInimigo[3];
			Dados_Batalha._Inimigo_Cod05 = codInimigo[4];
			Dados_Batalha._Inimigo_Cod06 = codInimigo[5];
			Dados_Batalha._Inimigo_Cod07 = codInimigo[6];
			Dados_Batalha._Inimigo_Cod08 = codInimigo[7];
			Dados_Batalha._Inimigo_Cod09 = codInimigo[8];
		}else{
			Dados_Batalha._Inimigo_Cod = codInimigo[0];
			Dados_Batalha._Inimigo_Cod02 = codInimigo[1];
			Dados_Batalha._Inimigo_Cod03 = codInimigo[2];
			Dados_Batalha._Inimigo_Cod04 = codInimigo[3];
			Dados_Batalha._Inimigo_Cod05 = codInimigo[4];
			Dados_Batalha._Inimigo_Cod06 = codInimigo[5];
			Dados_Batalha._Inimigo_Cod07 = codInimigo[6];
			Dados_Batalha._Inimigo_Cod08 = codInimigo[7];
			Dados_Batalha._Inimigo_Cod09 = codInimigo[8];
			Dados_Batalha._Inimigo_Cod10 = codInimigo[9];
		}

		while (reader33.Read()) {
			// The enemy code is overwritten with the code stored in the row. When the row is
			// found, this is the same value as codInimigo[0].
			Dados_Batalha._Inimigo_Cod = (int)reader33 ["Inim_Cod"];
			Dados_Batalha._Inimigo_Nome = (string)reader33 ["Inim_Nome"];
			// _Inimigo_Fala receives the Inim_FotoCampo column.
			Dados_Batalha._Inimigo_Fala = (string)reader33 ["Inim_FotoCampo"];
			Dados_Batalha._Inimigo_Ataque = (long)reader33 ["Inim_ATK"];
			Dados_Batalha._Inimigo_Defesa = (long)reader33 ["Inim_DEF"];
			// A second copy of the defense is kept in DefesaBackup.
			Dados_Batalha._Inimigo_DefesaBackup = (long)reader33 ["Inim_DEF"];
			Dados_Batalha._Inimigo_HP = (long)reader33 ["Inim_HP"];
			Dados_Batalha._Inimigo_PoderLuta = (long)reader33 ["Inim_PoderLuta"];
			// The enemy's two skill fields first hold codes, taken from Inim_Ki and
			// Inim_CodEspecial. The Habilidades queries below replace them with powers, and the
			// _Cod fields keep the codes.
			Dados_Batalha._Inimigo_Hab01 = (int)reader33 ["Inim_Ki"];
			Dados_Batalha._Inimigo_Hab01_Cod = (int)reader33 ["Inim_Ki"];
			Dados_Batalha._Inimigo_Hab02 = (int)reader33 ["Inim_CodEspecial"];
			Dados_Batalha._Inimigo_Hab02_Cod = (int)reader33 ["Inim_CodEspecial"];
			Dados_Batalha._Inimigo_Tipo = (int)reader33 ["Tpinimigo_Cod"];
			Dados_Batalha._Inimigo_DropPontosTreino = (int)reader33 ["Inim_PontosTreino"];

			// For four specific enemy codes, the training-point drop from the column is replaced
			// with fixed larger values.
			if(Dados_Batalha._Inimigo_Cod == 128){
				Dados_Batalha._Inimigo_DropPontosTreino = 4500000000;
			}
			if (Dados_Batalha._Inimigo_Cod == 129) {
				Dados_Batalha._Inimigo_DropPontosTreino = 7000000000;
			}
			if(Dados_Batalha._Inimigo_Cod == 233){
				Dados_Batalha._Inimigo_DropPontosTreino = 10000000000;
			}
			if(Dados_Batalha._Inimigo_Cod == 232 ){
				Dados_Batalha._Inimigo_DropPontosTreino = 50000000000;
			}


			Dados_Batalha._Inimigo_DropZenis = (int)reader33 ["Inim_CodItem1"];
		
			// The drop item column depends on Selecao.planetaVerifica: 0 reads Inim_CodItem2, 1
			// reads Inimigo_DropItemNamek and 2 reads Inimigo_DropItemSaiyan. Any other value
			// reads Inimigo_DropItemFreeza.
			if(Selecao.planetaVerifica == 0)
			{
				Dados_Batalha._Inimigo_DropItemCod = (int)reader33 ["Inim_CodItem2"];

			}else if(Selecao.planetaVerifica == 1)
			{
				Dados_Batalha._Inimigo_DropItemCod = (int)reader33 ["Inimigo_DropItemNamek"];
			}else if(Selecao.planetaVerifica == 2)
			{
				Dados_Batalha._Inimigo_DropItemCod = (int)reader33 ["Inimigo_DropItemSaiyan"];
			}else
			{
				Dados_Batalha._Inimigo_DropItemCod = (int)reader33 ["Inimigo_DropItemFreeza"];
			}


			// DropCardCod first holds the card code, which the CardsLista query below uses. That
			// query then replaces it with a number parsed from the card image name, while
			// _Inimigo_CardCod keeps the original code.
			Dados_Batalha._Inimigo_DropCardCod = (int)reader33 ["Inim_CodItem3"];
			Dados_Batalha._Inimigo_CardCod = (int)reader33 ["Inim_CodItem3"];
			Dados_Batalha._Inimigo_DropLevel = (int)reader33 ["Inim_CodIEquip2"];

			if(Vitoria.tipoMoeda == 2|| Vitoria.tipoMoeda == 3){
				if(Dados_Batalha._Inimigo_Cod == 233){
					Dados_Batalha._Inimigo_DropPontosTreino = 10000000000;
				}

			}


			Debug.Log ("Inimigo " +Dados_Batalha._Inimigo_Nome );
		}
		reader33.Close ();
		reader33 = null;

		System.Data.IDbCommand dbcmd34 = dbconn.CreateCommand();
		// Turns the enemy's first skill code into its power. Unlike the team skills, the enemy
		// gets no bonus points.
		dbcmd34.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = "+ Dados_Batalha._Inimigo_Hab01;
		System.Data.IDataReader reader34 = dbcmd34.ExecuteReader();

		while (reader34.Read()) {
			Dados_Batalha._Inimigo_Hab01 = (int)reader34 ["Hab_Poder"];

		}
		reader34.Close ();
		reader34 = null;

		System.Data.IDbCommand dbcmd35 = dbconn.CreateCommand();
		dbcmd35.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = "+ Dados_Batalha._Inimigo_Hab02;
		System.Data.IDataReader reader35 = dbcmd35.ExecuteReader();

		while (reader35.Read()) {
			Dados_Batalha._Inimigo_Hab02 = (int)reader35 ["Hab_Poder"];

		}
		reader35.Close ();
		reader35 = null;


		System.Data.IDbCommand dbcmd36 = dbconn.CreateCommand();
		dbcmd36.CommandText = "SELECT * FROM CardsLista   WHERE Card_Cod = "+ Dados_Batalha._Inimigo_DropCardCod;
		System.Data.IDataReader reader36 = dbcmd36.ExecuteReader();

		while (reader36.Read()) {
			string verifica;
			verifica = (string)reader36 ["Card_Foto"];
			Debug.Log (  "Numero do Card: " + verifica);

			// Takes the four characters from index 13 to 16 of Card_Foto. The value must be at
			// least 17 characters long, or Substring throws ArgumentOutOfRangeException.
			verifica = verifica.Substring(13,4);

			// If those four characters are not an integer, TryParse writes 0 into DropCardCod, so
			// a failed parse leaves 0, not the card code.
			int.TryParse(verifica, out Dados_Batalha._Inimigo_DropCardCod);


			Debug.Log (  "Numero do Card: " + Dados_Batalha._Inimigo_DropCardCod);
			Dados_Batalha._Inimigo_DropCardNome = (string)reader36 ["Card_Nome"];

		}
		reader36.Close ();
		reader36 = null;


		// The connection is disposed and closed after the last query. Nothing after this point, in
		// this method or in the scene load, may use dbconn.
		SairDoServer();


		int bonusHPTalent = 0;
		int bonusKITalent = 0;
		int bonusATKTalent = 0;
		int bonusDEFTalent = 0;

		// Each talent level is worth 10 percent. Level 3 in attack gives 30.
		bonusHPTalent = QtdeItemArvoreTalento.meuLvlHP * 10;
		bonusKITalent = QtdeItemArvoreTalento.meuLvlKI * 10;
		bonusATKTalent = QtdeItemArvoreTalento.meuLvlATK * 10;
		bonusDEFTalent = QtdeItemArvoreTalento.meuLvlDEF * 10;

		Debug.Log("VALOR DO HP "+ bonusHPTalent);
		Debug.Log("VALOR DO KI "+ bonusKITalent);
		Debug.Log("VALOR DO ATK "+ bonusATKTalent);
		Debug.Log("VALOR DO DEF "+ bonusDEFTalent);


		// Each stat is raised by its own percentage, computed in decimal. Worked example: attack
		// 1000 with a 30 percent bonus becomes 1000 + 1000 × 30 / 100 = 1300. At level 0 the stat
		// is unchanged.
		Dados_Batalha._perso01_Ataque += (Dados_Batalha._perso01_Ataque * (decimal)(bonusATKTalent))/(decimal)(100);
		Dados_Batalha._perso01_Defesa += (Dados_Batalha._perso01_Defesa * (decimal)(bonusDEFTalent))/(decimal)(100);
		Dados_Batalha._perso01_KI += (Dados_Batalha._perso01_KI * (decimal)(bonusKITalent))/(decimal)(100);
		Dados_Batalha._perso01_HP += (Dados_Batalha._perso01_HP * (decimal)(bonusHPTalent))/(decimal)(100);
		Debug.Log("VALOR DO HP CALCULO FINAL "+Dados_Batalha._perso01_HP);


		Dados_Batalha._perso02_Ataque += (Dados_Batalha._perso02_Ataque * (decimal)(bonusATKTalent))/(decimal)(100);
		Dados_Batalha._perso02_Defesa += (Dados_Batalha._perso02_Defesa * (decimal)(bonusDEFTalent))/(decimal)(100);
		Dados_Batalha._perso02_KI += (Dados_Batalha._perso02_KI * (decimal)(bonusKITalent))/(decimal)(100);
		Dados_Batalha._perso02_HP += (Dados_Batalha._perso02_HP * (decimal)(bonusHPTalent))/(decimal)(100);

		Dados_Batalha._perso03_Ataque += (Dados_Batalha._perso03_Ataque * (decimal)(bonusATKTalent))/(decimal)(100);
		Dados_Batalha._perso03_Defesa += (Dados_Batalha._perso03_Defesa * (decimal)(bonusDEFTalent))/(decimal)(100);
		Dados_Batalha._perso03_KI += (Dados_Batalha._perso03_KI * (decimal)(bonusKITalent))/(decimal)(100);
		Dados_Batalha._perso03_HP += (Dados_Batalha._perso03_HP * (decimal)(bonusHPTalent))/(decimal)(100);

		Dados_Batalha._perso04_Ataque += (Dados_Batalha._perso04_Ataque * (decimal)(bonusATKTalent))/(decimal)(100);
		Dados_Batalha._perso04_Defesa += (Dados_Batalha._perso04_Defesa * (decimal)(bonusDEFTalent))/(decimal)(100);
		Dados_Batalha._perso04_KI += (Dados_Batalha._perso04_KI * (decimal)(bonusKITalent))/(decimal)(100);
		Dados_Batalha._perso04_HP += (Dados_Batalha._perso04_HP * (decimal)(bonusHPTalent))/(decimal)(100);

		Dados_Batalha._perso05_Ataque += (Dados_Batalha._perso05_Ataque * (decimal)(bonusATKTalent))/(decimal)(100);
		Dados_Batalha._perso05_Defesa += (Dados_Batalha._perso05_Defesa * (decimal)(bonusDEFTalent))/(decimal)(100);
		Dados_Batalha._perso05_KI += (Dados_Batalha._perso05_KI * (decimal)(bonusKITalent))/(decimal)(100);
		Dados_Batalha._perso05_HP += (Dados_Batalha._perso05_HP * (decimal)(bonusHPTalent))/(decimal)(100);

		Dados_Batalha._perso06_Ataque += (Dados_Batalha._perso06_Ataque * (decimal)(bonusATKTalent))/(decimal)(100);
		Dados_Batalha._perso06_Defesa += (Dados_Batalha._perso06_Defesa * (decimal)(bonusDEFTalent))/(decimal)(100);
		Dados_Batalha._perso06_KI += (Dados_Batalha._perso06_KI * (decimal)(bonusKITalent))/(decimal)(100);
		Dados_Batalha._perso06_HP += (Dados_Batalha._perso06_HP * (decimal)(bonusHPTalent))/(decimal)(100);


		// Map name and background image are handed over last, just before the scene load starts.
		Selecao.linkMapa = nomeMapa;

		Inicio_Batalha._imagemFundoBatalha = nomeFundoBatalha;

		// Clears Inicio_Batalha.autorizaContinue before the battle scene loads.
		Inicio_Batalha.autorizaContinue = false;
		StartCoroutine (StartLevel ());
	}

	/// <summary>
	/// Overrides team slot one for result code 50. It reopens the connection, then chooses the
	/// table by InimigosTorneio.qtdeMeusPerso: 1 to 6 read Personagem_equipeLuta1 to 6 for the
	/// current account, and 7 to 10 read Personagem_equipeLuta1 for four fixed account codes.
	/// Whatever row comes back is loaded into slot one's fields, including its skills.
	/// </summary>
	void verificaQualPerso(){

		ConectarAoServer();
		System.Data.IDbCommand dbcmd = dbconn.CreateCommand();
		if(InimigosTorneio.qtdeMeusPerso == 1){
			dbcmd.CommandText = "SELECT * FROM Personagem_equipeLuta1   WHERE Conta_Cod = "+ Dados._id;
		}

		if(InimigosTorneio.qtdeMeusPerso == 2){
			dbcmd.CommandText = "SELECT * FROM Personagem_equipeLuta2   WHERE Conta_Cod = "+ Dados._id;
		}

		if(InimigosTorneio.qtdeMeusPerso == 3){
			dbcmd.CommandText = "SELECT * FROM Personagem_equipeLuta3   WHERE Conta_Cod = "+ Dados._id;
		}

		if(InimigosTorneio.qtdeMeusPerso == 4){
			dbcmd.CommandText = "SELECT * FROM Personagem_equipeLuta4   WHERE Conta_Cod = "+ Dados._id;
		}

		if(InimigosTorneio.qtdeMeusPerso == 5){
			dbcmd.CommandText = "SELECT * FROM Personagem_equipeLuta5   WHERE Conta_Cod = "+ Dados._id;
		}

		if(InimigosTorneio.qtdeMeusPerso == 6){
			dbcmd.CommandText = "SELECT * FROM Personagem_equipeLuta6   WHERE Conta_Cod = "+ Dados._id;
		}


		// From 7 upward the account code is a literal, not Dados._id, so these four values read
		// another account's first slot.
		if(InimigosTorneio.qtdeMeusPerso == 7){
			dbcmd.CommandText = "SELECT * FROM Personagem_equipeLuta1   WHERE Conta_Cod = 4401";
		}

		if(InimigosTorneio.qtdeMeusPerso == 8){
			dbcmd.CommandText = "SELECT * FROM Personagem_equipeLuta1   WHERE Conta_Cod = 4402";
		}

		if(InimigosTorneio.qtdeMeusPerso == 9){
			dbcmd.CommandText = "SELECT * FROM Personagem_equipeLuta1   WHERE Conta_Cod = 4403";
		}

		if(InimigosTorneio.qtdeMeusPerso == 10){
			dbcmd.CommandText = "SELECT * FROM Personagem_equipeLuta1   WHERE Conta_Cod = 4404";
		}


		System.Data.IDataReader reader = dbcmd.ExecuteReader();

		while (reader.Read()) {
			Dados_Batalha._Perso01_Cod = (int)reader ["EquipeLuta_cod"];
			Dados_Batalha._Perso01_Nome = (string)reader ["EquipeLuta_nome"];
			Dados_Batalha._perso01_Ataque = (long)reader ["EquipeLuta_ataque"];
			Dados_Batalha._perso01_Defesa = (long)reader ["EquipeLuta_defesa"];
			Dados_Batalha._perso01_KI = (long)reader ["EquipeLuta_ki"];
			Dados_Batalha._perso01_HP = (long)reader ["EquipeLuta_hp"];
			Dados_Batalha._perso01_PoderLuta = (long)reader ["EquipeLuta_poder_luta"];


			Dados_Personagem_01._SkillPontosAdicionais = (int)reader ["EquipeLuta_PontosAdicionais"];

			Dados._perso1 = (int)reader ["Dragon_Cod"];


			Debug.Log ("Personagem 1" +Dados_Batalha._Perso01_Nome );
		}
		reader.Close ();
		reader = null;

		System.Data.IDbCommand dbcmd2 = dbconn.CreateCommand();
		dbcmd2.CommandText = "SELECT * FROM Dragon_List   WHERE Dragon_Cod = "+ Dados._perso1;
		System.Data.IDataReader reader2 = dbcmd2.ExecuteReader();

		while (reader2.Read()) {
			Dados_Batalha._perso01_Hab01 = (int)reader2 ["Dragon_Hab1"];
			Dados_Batalha._perso01_Hab02 = (int)reader2 ["Dragon_Hab2"];
			Dados_Batalha._perso01_Hab03 = (int)reader2 ["Dragon_Hab3"];
			Dados_Batalha._perso01_Hab04 = (int)reader2 ["Dragon_Hab4"];

			Dados_Batalha._perso01_Hab02_Cod = (int)reader2 ["Dragon_Hab2"];
			Dados_Batalha._perso01_Hab03_Cod = (int)reader2 ["Dragon_Hab3"];
			Dados_Batalha._perso01_Hab04_Cod = (int)reader2 ["Dragon_Hab4"];

		}
		reader2.Close ();
		reader2 = null;

		System.Data.IDbCommand dbcmd3 = dbconn.CreateCommand();
		dbcmd3.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = "+ Dados_Batalha._perso01_Hab01;
		System.Data.IDataReader reader3 = dbcmd3.ExecuteReader();

		while (reader3.Read()) {
			Dados_Batalha._perso01_Hab01 = (int)reader3 ["Hab_Poder"];
			Dados_Batalha._perso01_Hab01 += Dados_Personagem_01._SkillPontosAdicionais/3;

		}
		reader3.Close ();
		reader3 = null;


		System.Data.IDbCommand dbcmd4 = dbconn.CreateCommand();
		dbcmd4.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = "+ Dados_Batalha._perso01_Hab02;
		System.Data.IDataReader reader4 = dbcmd4.ExecuteReader();

		while (reader4.Read()) {
			Dados_Batalha._perso01_Hab02 = (int)reader4 ["Hab_Poder"];
			// Here the bonus is added without the 30-or-more check used in Perso. With 10 points,
			// a base power of 20 becomes 25 here but would stay 20 in Perso.
			Dados_Batalha._perso01_Hab02 += Dados_Personagem_01._SkillPontosAdicionais/2;

			Dados_Batalha._perso01_Hab02_KI = (int)reader4 ["Hab_ConsumoKi"];
			Dados_Batalha._Perso01_NomeHab02 = (string)reader4 ["Hab_Nome"];


		}
		reader4.Close ();
		reader4 = null;

		System.Data.IDbCommand dbcmd6 = dbconn.CreateCommand();
		dbcmd6.CommandText = "SELECT * FROM Habilidades   WHERE Hab_Cod = "+ Dados_Batalha._perso01_Hab04;
		System.Data.IDataReader reader6 = dbcmd6.ExecuteReader();

		while (reader6.Read()) {
			Dados_Batalha._perso01_Hab04 = (int)reader6 ["Hab_Poder"];
			// The fourth skill also gets the full bonus points unconditionally in this path.
			Dados_Batalha._perso01_Hab04 += Dados_Personagem_01._SkillPontosAdicionais;
			Dados_Batalha._perso01_Hab04_KI = (int)reader6 ["Hab_ConsumoKi"];
			Dados_Batalha._Perso01_NomeHab04 = (string)reader6 ["Hab_Nome"];

		}
		reader6.Close ();
		reader6 = null;
	}

	/// <summary>
	/// Coroutine that loads "Tela_Batalha" as a single scene while holding back activation. It
	/// shows a loading panel, waits at least one second and then activates the scene once loading
	/// has progressed far enough.
	/// </summary>
	IEnumerator StartLevel () {

		Debug.Log ("Entrou");
		// The AsyncOperation created here is replaced straight away by the one LoadSceneAsync
		// returns.
		AsyncOperation asyncOP = new AsyncOperation();


		asyncOP = SceneManager.LoadSceneAsync("Tela_Batalha", LoadSceneMode.Single);


		// With activation held, Unity loads the scene but does not switch to it, so the loading
		// panel stays visible until the flag is set again below.
		asyncOP.allowSceneActivation = false;
		// If no LOADING_02 object exists, GameObject.Find returns null and reading .transform
		// throws NullReferenceException. The catch then tries LOADING instead. If that object is
		// missing too, the exception from the catch block is not handled.
		try {
			GameObject.Find("LOADING_02").transform.GetChild(0).gameObject.SetActive(true);
		}

		catch {
			GameObject.Find("LOADING").transform.GetChild(0).gameObject.SetActive(true);
		}

		// Guarantees the loading panel shows for at least one second, even when the scene loads
		// faster.
		yield return new WaitForSeconds(1);
		// With activation held, Unity reports progress up to 0.9, so the 0.6 threshold is
		// reachable. The loop checks it once per frame.
		while(asyncOP.progress < 0.6f){
			yield return new WaitForEndOfFrame ();
		}

		asyncOP.allowSceneActivation = true;
	}

	/// <summary>
	/// Ends the connection that Awake or verificaQualPerso opened, calling Dispose and then Close
	/// on the same object. dbconn cannot be queried again until ConectarAoServer replaces it.
	/// </summary>
	void SairDoServer(){
		(dbconn as IDisposable).Dispose();
		dbconn.Close();
		Debug.Log("ConexãoFechada");
	}

}
