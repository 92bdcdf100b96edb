/*
 * Static fields for one team character: counters, a training start and end DateTime, decimal stats
 * with Plus values (int, except the decimal _persoPoderLutaPlus); they start at 0, null or
 * DateTime.MinValue.
 */
using System;

//Dados do personagem 1 da equipe
public class Dados_Personagem_01 {

	public static int _Perso_Cod;
	public static string _Perso_Nome;
	public static decimal _level;
	public static int _resets, _vitoria_qtde, _derrota_qtde, _medalha_ouro, _medalha_prata, _medalha_bronze;
	public static int _treinoOffLine, _SkillPontosAdicionais, _trasformacaoNormal, _resetsTrasformacaoNormal;
	public static DateTime _tempoTreinoInicial, _tempoTreinoFinal;
	public static decimal _persoHP, _persoKI, _persoAtaque, _persoDefesa, _persoPoderLuta, _persoPontos;
	public static int _persoHPPlus, _persoKIPlus, _persoAtaquePlus, _persoDefesaPlus, _persoPontosPlus;
	public static decimal _persoPoderLutaPlus;
}
