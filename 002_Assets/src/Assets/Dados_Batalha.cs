//Dados da batalha: inimigo e equipe
public class Dados_Batalha {

	//Inimigo
	public static int _Inimigo_Cod, _Inimigo_Cod02, _Inimigo_Cod03, _Inimigo_Cod04, _Inimigo_Cod05, _Inimigo_Cod06, _Inimigo_Cod07, _Inimigo_Cod08, _Inimigo_Cod09, _Inimigo_Cod10;
	/// <summary>
	/// Every field here is static, so only one battle's data exists at a time; values stay from the
	/// previous battle until overwritten, and start at 0 or null.
	/// </summary>
	public static string _Inimigo_Nome, _Inimigo_Fala, _Inimigo_DropCardNome;
	/// <summary>
	/// Stats are decimal, so arithmetic on them has no binary rounding; the drop rewards below are
	/// int or long.
	/// </summary>
	public static decimal _Inimigo_HP, _Inimigo_Ataque, _Inimigo_Defesa, _Inimigo_DefesaBackup, _Inimigo_PoderLuta;
	public static int _Inimigo_Hab01, _Inimigo_Hab01_Cod, _Inimigo_Hab02, _Inimigo_Hab02_Cod, _Inimigo_Tipo;
	/// <summary>
	/// _Inimigo_CardCod is the card Vitoria.salvarVitoria adds to MeusCards on a win, so it must be
	/// set before that call; left at 0 it credits Card_Cod 0.
	/// </summary>
	public static int _Inimigo_DropItemCod, _Inimigo_DropCardCod, _Inimigo_CardCod, _Inimigo_DropZenis, _Inimigo_DropLevel;
	public static long _Inimigo_DropPontosTreino;

	//Personagem 1
	public static int _Perso01_Cod;
	/// <summary>
	/// Slot 1 of six laid out alike; the slot number is in every name, so code picks a slot by
	/// choosing the field, not by index. Codes and names use _Perso01 but stats use _perso01, and
	/// Player's field lookup by name is case-sensitive.
	/// </summary>
	public static string _Perso01_Nome, _Perso01_NomeHab02, _Perso01_NomeHab04;
	public static decimal _perso01_HP, _perso01_KI, _perso01_Ataque, _perso01_Defesa, _perso01_PoderLuta;
	public static int _perso01_Hab01, _perso01_Hab02, _perso01_Hab03, _perso01_Hab04;
	/// <summary>
	/// Only abilities 2 and 4 carry a name and a KI value; ability 3 has a code but no KI, and
	/// ability 1 has neither.
	/// </summary>
	public static int _perso01_Hab02_Cod, _perso01_Hab03_Cod, _perso01_Hab04_Cod, _perso01_Hab02_KI, _perso01_Hab04_KI;

	//Personagem 2
	public static int _Perso02_Cod;
	public static string _Perso02_Nome, _Perso02_NomeHab02, _Perso02_NomeHab04;
	public static decimal _perso02_HP, _perso02_KI, _perso02_Ataque, _perso02_Defesa, _perso02_PoderLuta;
	public static int _perso02_Hab01, _perso02_Hab02, _perso02_Hab03, _perso02_Hab04;
	public static int _perso02_Hab02_Cod, _perso02_Hab03_Cod, _perso02_Hab04_Cod, _perso02_Hab02_KI, _perso02_Hab04_KI;

	//Personagem 3
	public static int _Perso03_Cod;
	public static string _Perso03_Nome, _Perso03_NomeHab02, _Perso03_NomeHab04;
	public static decimal _perso03_HP, _perso03_KI, _perso03_Ataque, _perso03_Defesa, _perso03_PoderLuta;
	public static int _perso03_Hab01, _perso03_Hab02, _perso03_Hab03, _perso03_Hab04;
	public static int _perso03_Hab02_Cod, _perso03_Hab03_Cod, _perso03_Hab04_Cod, _perso03_Hab02_KI, _perso03_Hab04_KI;

	//Personagem 4
	public static int _Perso04_Cod;
	public static string _Perso04_Nome, _Perso04_NomeHab02, _Perso04_NomeHab04;
	public static decimal _perso04_HP, _perso04_KI, _perso04_Ataque, _perso04_Defesa, _perso04_PoderLuta;
	public static int _perso04_Hab01, _perso04_Hab02, _perso04_Hab03, _perso04_Hab04;
	public static int _perso04_Hab02_Cod, _perso04_Hab03_Cod, _perso04_Hab04_Cod, _perso04_Hab02_KI, _perso04_Hab04_KI;

	//Personagem 5
	public static int _Perso05_Cod;
	public static string _Perso05_Nome, _Perso05_NomeHab02, _Perso05_NomeHab04;
	public static decimal _perso05_HP, _perso05_KI, _perso05_Ataque, _perso05_Defesa, _perso05_PoderLuta;
	public static int _perso05_Hab01, _perso05_Hab02, _perso05_Hab03, _perso05_Hab04;
	public static int _perso05_Hab02_Cod, _perso05_Hab03_Cod, _perso05_Hab04_Cod, _perso05_Hab02_KI, _perso05_Hab04_KI;

	//Personagem 6
	public static int _Perso06_Cod;
	public static string _Perso06_Nome, _Perso06_NomeHab02, _Perso06_NomeHab04;
	public static decimal _perso06_HP, _perso06_KI, _perso06_Ataque, _perso06_Defesa, _perso06_PoderLuta;
	public static int _perso06_Hab01, _perso06_Hab02, _perso06_Hab03, _perso06_Hab04;
	public static int _perso06_Hab02_Cod, _perso06_Hab03_Cod, _perso06_Hab04_Cod, _perso06_Hab02_KI, _perso06_Hab04_KI;
}
