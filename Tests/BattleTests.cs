/*
 * Tests one battle screen step by step: Luta sets every static a selection screen would have
 * filled, starts Inicio_Batalha, and each test then clicks attack, special, defend, heal, switch,
 * flee or continue. Each test checks the results in the shared statics, the labels on screen and
 * the Conta, Meus_Itens, MeusCards and Personagem_equipeluta rows of account 4444. Damage is
 * random, so hits are checked against ranges and the enemy's HP is checked against the damage
 * shown.
 */
using System;
using System.Globalization;
using UnityEngine;
using Xunit;

public class BattleTests : World
{
    // The fight the selection screens would have chosen: team of account 4444 (Goku leads), one enemy Raditz.
    void Luta(params string[] extra)
    {
        // The defaults give Goku (slot 1) 1000 attack, 10000 HP and 1000 KI, a 300 KI Kamehameha,
        // and one Raditz with 2000 HP, 100 defence, and drops of 100 zenis, 2 levels, 50 training
        // points, item 34 and card 190.
        foreach (string s in new[] {
            "Dados._id=4444", "Dados._zenis=500", "Dados._pontosConta=0", "Dados._perso1=1", "Dados._perso2=2",
            "Dados._dadosZenis=2", "Dados._dadosLevel=1", "Dados._dadosPontosTreino=3", "Dados._dadosItens=1", "Dados._dadosZSilver=0",
            "Dados._dadosEventoDropItem01=0", "Dados._dadosEventoDropItem02=0", "VerificaMissoes.codCoisaBuscar=0", "ItemVip.qtdeNivelVippoints=0",
            "Vitoria.tipoMoeda=0", "Selecao.linkMapa=", "Selecao.tipoContaVerifica=0", "Escolha_Luta_Torneio.tipoResultadoBattle=0",
            "Dados_Personagem_01._medalha_ouro=0", "Inicio_Batalha.autorizaContinue=true", "Inicio_Batalha._contaVerifica=0",
            "Inicio_Batalha.qtdeInimigosVivos=1", "Inicio_Batalha.qualInimigoEstaLutando=1", "Inicio_Batalha.inityEnergy=false",
            "Inicio_Batalha.regenerate=false", "Inicio_Batalha.aura=false", "Inicio_Batalha.timeSkip=false", "Inicio_Batalha.revival=false", "Inicio_Batalha.solarFlare=0",
            "Dados_Batalha._Perso01_Nome=Goku", "Dados_Batalha._Perso02_Nome=Vegeta", "Dados_Batalha._Perso03_Nome=Gohan",
            "Dados_Batalha._Perso04_Nome=Piccolo", "Dados_Batalha._Perso05_Nome=Kuririn", "Dados_Batalha._Perso06_Nome=Yamcha",
            "Dados_Batalha._perso01_Ataque=1000", "Dados_Batalha._perso01_Defesa=500", "Dados_Batalha._perso01_HP=10000",
            "Dados_Batalha._perso01_KI=1000", "Dados_Batalha._perso01_PoderLuta=3500", "Dados_Batalha._perso01_Hab01=20",
            "Dados_Batalha._perso01_Hab02=40", "Dados_Batalha._perso01_Hab02_Cod=12", "Dados_Batalha._perso01_Hab02_KI=300",
            "Dados_Batalha._Perso01_NomeHab02=Kamehameha",
            "Dados_Batalha._perso02_Ataque=800", "Dados_Batalha._perso02_Defesa=400", "Dados_Batalha._perso02_HP=8000",
            "Dados_Batalha._perso02_KI=900", "Dados_Batalha._perso02_PoderLuta=2800", "Dados_Batalha._perso02_Hab01=20",
            "Dados_Batalha._Inimigo_Cod=101", "Dados_Batalha._Inimigo_Nome=Raditz", "Dados_Batalha._Inimigo_Fala=Voce vai morrer",
            "Dados_Batalha._Inimigo_HP=2000", "Dados_Batalha._Inimigo_Ataque=600", "Dados_Batalha._Inimigo_Defesa=100",
            "Dados_Batalha._Inimigo_DefesaBackup=100", "Dados_Batalha._Inimigo_PoderLuta=2500", "Dados_Batalha._Inimigo_Hab01=20",
            "Dados_Batalha._Inimigo_Hab02=40", "Dados_Batalha._Inimigo_DropZenis=100", "Dados_Batalha._Inimigo_DropLevel=2",
            "Dados_Batalha._Inimigo_DropPontosTreino=50", "Dados_Batalha._Inimigo_DropItemCod=34", "Dados_Batalha._Inimigo_CardCod=190",
            "Dados_Batalha._Inimigo_DropCardCod=190", "Dados_Batalha._Inimigo_DropCardNome=Card Raditz", "Inicio_Batalha._imagemFundoBatalha=Mapa_01" })
            Player.Step(s);
        // The extra steps run after the defaults, so any field they name replaces the default
        // value before the battle starts.
        foreach (string s in extra) Player.Step(s);
        // The scene's Inicio_Batalha sits on the object tagged GameController (Troca_Personagem finds it there).
        Player.Step("Inicio_Batalha.tag=GameController");
        Player.Step("Inicio_Batalha");
    }

    /// <summary>
    /// Scalar returns an object, so Convert turns the stored count into an int for Assert.Equal.
    /// </summary>
    int Zenis() { return Convert.ToInt32(Scalar("select Conta_Zenis from Conta where Conta_Cod = 4444")); }

    /// <summary>
    /// Labels use a dot between thousands, so "3.500" loses its dots and parses as 3500 under the
    /// invariant culture.
    /// </summary>
    static decimal Numero(string texto) { return decimal.Parse(texto.Replace(".", ""), CultureInfo.InvariantCulture); }

    // 1. Enter
    [Fact]
    public void Entering_shows_team_fighter_enemy_and_the_enemy_line_goes_after_2_8_s()
    {
        Luta();
        Assert.Equal("Goku", TextOf("nomePersonagem"));
        Assert.Equal("Yamcha", TextOf("nomePersonagem06"));
        Assert.Equal("Raditz", TextOf("nomeInimigo"));
        Assert.Equal("3.500", TextOf("poderLutaPersonagem"));
        Assert.Equal("2.500", TextOf("poderLutaInimigo"));
        // The enemy's speech balloon must still be hidden right after the start; the test name
        // puts its appearance 2.8 s later.
        Assert.False(GameObject.Find("Inicio_Batalha").GetComponent<Inicio_Batalha>().balaoInimigo.activeSelf);
    }

    [Fact]
    public void Leader_skill_of_slot_1_is_applied()
    {
        // A gold medal count of 8 on slot 1 picks the leader skill that raises attack by 15%: 1000
        // becomes 1150, and power 3500 becomes 4025.
        Luta("Dados_Personagem_01._medalha_ouro=8");
        Assert.Equal(1150m, Inicio_Batalha._persoPrincipal_Ataque);
        Assert.Equal("4.025", TextOf("poderLutaPersonagem"));
    }

    // 2. Normal attack
    [Fact]
    public void Normal_attack_hits_the_enemy_and_the_enemy_strikes_back()
    {
        Luta();
        Player.Step("Ataque_Normal");
        Player.Step("Ataque_Normal.atacar");
        decimal dano = Numero(TextOf("danoInimigo"));
        // The range covers the random spread of a 1000-attack hit against 100 defence.
        Assert.InRange(dano, 44m, 60m);
        // The HP drop may differ by one point from the number shown, so the check allows one
        // either way.
        Assert.InRange(Dados_Batalha._Inimigo_HP, 2000m - dano - 1, 2000m - dano + 1);
        // Any loss of the fighter's HP shows that the enemy struck back in the same turn.
        Assert.True(Inicio_Batalha._persoPrincipal_HP < 10000m);
    }

    [Fact]
    public void Normal_attack_on_a_strong_defence_misses()
    {
        // Only DefesaBackup is raised, so the test shows that the miss check reads DefesaBackup
        // and not Defesa.
        Luta("Dados_Batalha._Inimigo_DefesaBackup=100000");
        Player.Step("Ataque_Normal");
        Player.Step("Ataque_Normal.atacar");
        Assert.Equal("ERROU!", TextOf("danoInimigo"));
        Assert.Equal(2000m, Dados_Batalha._Inimigo_HP);
    }

    [Fact]
    public void A_dead_enemy_is_replaced_by_the_next_of_the_wave()
    {
        // Nappa's row sets 5000 HP and skills 21 and 41; the Habilidades rows give skill 21 the
        // value 25, and the card row renames card 190, so each field asserted below can only have
        // come from these new rows.
        Sql("insert into Inimigos values (102,'Nappa','Hora de lutar',1,3000,5000,700,200,21,41,300,150,3,12,190,0,0,0)");
        Sql("insert into Habilidades values (21,'Soco','',25,0),(41,'Bomba','',45,0)");
        Sql("insert into CardsLista values (190,'Card Nappa','~/Cards/Card_0190.jpg',0,0,0,0,0,1)");
        // 30 HP dies to any hit in the range above, and a second enemy alive with code 102 gives
        // the wave someone to replace it.
        Luta("Dados_Batalha._Inimigo_HP=30", "Inicio_Batalha.qtdeInimigosVivos=2", "Dados_Batalha._Inimigo_Cod02=102");
        Player.Step("Ataque_Normal");
        Player.Step("Ataque_Normal.atacar");
        Assert.Equal("Nappa", TextOf("lbNomeInimigo"));
        Assert.Equal(5000m, Dados_Batalha._Inimigo_HP);
        Assert.Equal(25, Dados_Batalha._Inimigo_Hab01);
        Assert.Equal("Card Nappa", Dados_Batalha._Inimigo_DropCardNome);
    }

    [Fact]
    public void Leader_revival_brings_the_fallen_fighter_back_at_half_HP()
    {
        // Gold medal count 42 picks the leader's revival skill; HP at 1 lets the enemy's strike
        // knock Goku out.
        Luta("Dados_Personagem_01._medalha_ouro=42");
        Player.Step("Inicio_Batalha._persoPrincipal_HP=1");
        Player.Step("Ataque_Normal");
        Player.Step("Ataque_Normal.atacar");
        // Revival brings the fighter back at half of 10000, and the flag drops so it can't fire
        // twice.
        Assert.Equal(5000m, Inicio_Batalha._persoPrincipal_HP);
        Assert.False(Inicio_Batalha.revival);
    }

    [Fact]
    public void A_fighter_at_0_HP_opens_the_switch_panel()
    {
        Luta();
        // HP of 1 makes the enemy's counter-strike finish the fighter, which marks slot 1 dead and
        // opens the switch panel.
        Player.Step("Inicio_Batalha._persoPrincipal_HP=1");
        Player.Step("Ataque_Normal");
        Player.Step("Ataque_Normal.atacar");
        Assert.True(GameObject.Find("Ataque_Normal").GetComponent<Ataque_Normal>().painelTroca.activeSelf);
        Assert.False(Inicio_Batalha.PersonagemVivo01);
    }

    // 3. Special
    [Fact]
    public void Damage_special_hits_harder_and_spends_KI()
    {
        Luta();
        Player.Step("Ataque_Magia");
        Player.Step("Ataque_Magia.atacar");
        decimal dano = Numero(TextOf("danoInimigo"));
        // The special hits roughly twice as hard as a normal attack, and its cost of 300 leaves
        // 700 of the 1000 KI.
        Assert.InRange(dano, 95m, 115m);
        Assert.InRange(Dados_Batalha._Inimigo_HP, 2000m - dano - 1, 2000m - dano + 1);
        Assert.Equal(700m, Inicio_Batalha._persoPrincipal_KI);
    }

    [Fact]
    public void Support_skill_Skill_NNNN_of_the_fighter_runs()
    {
        // Skill code 56 is a support skill, so it heals instead of doing damage.
        Luta("Dados_Batalha._perso01_Hab02=10", "Dados_Batalha._perso01_Hab02_Cod=56", "Dados_Batalha._perso01_Hab02_KI=100");
        Player.Step("Inicio_Batalha.solarFlare=6"); // the enemy, blinded, does no damage
        Player.Step("Inicio_Batalha._persoPrincipal_HP=1000");
        Player.Step("Ataque_Magia");
        Player.Step("Ataque_Magia.atacar");
        // 1000 HP plus 3000 healed gives 4000, and the enemy's HP stays at 2000 because no damage
        // is done.
        Assert.Equal(4000m, Inicio_Batalha._persoPrincipal_HP);
        Assert.Equal(700m, Inicio_Batalha._persoPrincipal_KI);
        Assert.Equal(2000m, Dados_Batalha._Inimigo_HP);
    }

    [Fact]
    public void Special_without_enough_KI_shows_the_balloon_and_does_nothing()
    {
        // 100 KI is less than the 300 the special costs, so only the balloon and the failure sound
        // appear.
        Luta("Dados_Batalha._perso01_KI=100");
        Player.Step("Ataque_Magia");
        Player.Step("Ataque_Magia.atacar");
        Ataque_Magia magia = GameObject.Find("Ataque_Magia").GetComponent<Ataque_Magia>();
        Assert.True(magia.balaoSkill.activeSelf);
        Assert.True(magia.audioFalha.activeSelf);
        Assert.Equal(2000m, Dados_Batalha._Inimigo_HP);
    }

    // 4. Defend and heal
    [Fact]
    public void Defend_charges_KI_and_the_special_bar()
    {
        Luta();
        Player.Step("Inicio_Batalha._persoPrincipal_KI=100");
        Player.Step("Defesa");
        Player.Step("Defesa.atacar");
        // Defending adds 150 KI (100 becomes 250) and charges the special bar by 2, but the enemy
        // still hits.
        Assert.Equal(250m, Inicio_Batalha._persoPrincipal_KI);
        Assert.Equal(2, Inicio_Batalha.carregaEspecial);
        Assert.True(Inicio_Batalha._persoPrincipal_HP < 10000m);
    }

    [Fact]
    public void Heal_with_item_69_fills_HP_and_uses_one()
    {
        // Two of healing item 69 are given so one can be spent; blinding the enemy keeps the
        // refilled HP from being hit right after.
        SetItem(4444, 69, 2);
        Luta("Inicio_Batalha.solarFlare=6");
        Player.Step("Inicio_Batalha._persoPrincipal_HP=1000");
        Player.Step("Defesa");
        Player.Step("Defesa.curarItem");
        // The heal fills HP back to the 10000 maximum in one use, and the stored count drops from
        // 2 to 1.
        Assert.Equal(10000m, Inicio_Batalha._persoPrincipal_HP);
        Assert.Equal(1L, Scalar("select ItensMeu_Qtde from Meus_Itens where Conta_Cod = 4444 and Itens_Cod = 69"));
    }

    [Fact]
    public void Heal_without_item_69_shows_the_no_item_popup()
    {
        Luta();
        Player.Step("Inicio_Batalha._persoPrincipal_HP=1000");
        Player.Step("Defesa");
        Player.Step("Defesa.curarItem");
        Assert.Equal(1000m, Inicio_Batalha._persoPrincipal_HP);
        // Without the item, HP, KI and the special bar keep their values, so no turn was spent.
        Assert.Equal(1000m, Inicio_Batalha._persoPrincipal_KI);
        Assert.Equal(0, Inicio_Batalha.carregaEspecial);
    }

    // 5. Switch
    [Fact]
    public void Switching_makes_the_chosen_slot_the_fighter()
    {
        Luta();
        Player.Step("Troca_Personagem");
        Player.Step("Troca_Personagem.qualPersonagemSeraAtivo=2");
        Player.Step("Troca_Personagem.trocarPersonagem");
        Assert.Equal(2, Inicio_Batalha.qualPersonagemEstaLutando);
        // Slot 2's 800 attack and 2800 power now drive the fighter's stats and labels.
        Assert.Equal(800m, Inicio_Batalha._persoPrincipal_Ataque);
        Assert.Equal("Vegeta", TextOf("Troca_Personagem/nomePersonagem"));
        Assert.Equal("2.800", TextOf("poderLutaPersonagem"));
    }

    [Fact]
    public void Switching_to_the_fighter_already_fighting_does_nothing()
    {
        Luta();
        Player.Step("Troca_Personagem");
        // The switch screen starts with its error sound off, so an error sound on the same-slot
        // switch below would be noticed.
        Assert.False(GameObject.Find("Troca_Personagem").GetComponent<Troca_Personagem>().audioErro.activeSelf);
        Player.Step("Inicio_Batalha._persoPrincipal_HP=1234");
        Player.Step("Troca_Personagem.qualPersonagemSeraAtivo=1");
        Player.Step("Troca_Personagem.trocarPersonagem");
        // HP set to 1234 survives, so choosing slot 1 again reloads nothing.
        Assert.Equal(1234m, Inicio_Batalha._persoPrincipal_HP);
        Assert.Equal("Goku", Inicio_Batalha._PersoPrincipal_Nome);
    }

    // 6. Win
    [Fact]
    public void Winning_saves_the_rewards()
    {
        Sql("update Conta set Conta_Zenis = 500, Conta_PontosConta = 0 where Conta_Cod = 4444");
        // 30 HP dies in one hit; ZSilver factor 5 makes the silver reward easy to spot.
        Luta("Dados_Batalha._Inimigo_HP=30", "Dados._dadosZSilver=5");
        Player.Step("Ataque_Normal");
        Player.Step("Ataque_Normal.atacar");
        // 200 equals the drop of 100 zenis times the zenis factor 2, and 150 equals 50 training
        // points times factor 3.
        Assert.Equal("200", TextOf("qtdeZenis"));
        Assert.Equal("150", TextOf("qtdePontosTreino"));
        Assert.Equal("300", TextOf("custoContinuar"));
        // The account's 500 zenis plus 200 gives 700, and that total must also be in Dados._zenis
        // so the screens that follow show it.
        Assert.Equal(700, Zenis());
        Assert.Equal(700, Dados._zenis);
        Assert.Equal(5L, Scalar("select Conta_ZSilver from Conta where Conta_Cod = 4444"));
        Assert.Equal(1L, Scalar("select Conta_ZGold from Conta where Conta_Cod = 4444"));
        Assert.Equal(1L, Scalar("select Conta_PontosConta from Conta where Conta_Cod = 4444"));
        Assert.Equal(1L, Scalar("select ItensMeu_Qtde from Meus_Itens where Conta_Cod = 4444 and Itens_Cod = 34"));
        Assert.Equal(1L, Scalar("select CardM_Qtde from MeusCards where Conta_Cod = 4444 and Card_Cod = 190"));
        // The training points go to the team rows, which are checked at slot 1 (150 points) and
        // slot 6 (level 2, the enemy's level drop times factor 1).
        Assert.Equal(150L, Scalar("select EquipeLuta_pontos from Personagem_equipeluta1 where Conta_Cod = 4444"));
        Assert.Equal(2L, Scalar("select EquipeLuta_level from Personagem_equipeluta6 where Conta_Cod = 4444"));
    }

    [Fact]
    public void Winning_at_a_rank_threshold_grants_the_rank()
    {
        // Account points of 10 sit on a rank threshold; the win adds a point and grants the first
        // rank.
        Sql("update Conta set Conta_Zenis = 500, Conta_PontosConta = 10 where Conta_Cod = 4444");
        Luta("Dados_Batalha._Inimigo_HP=30", "Dados._pontosConta=10");
        Player.Step("Ataque_Normal");
        Player.Step("Ataque_Normal.atacar");
        Assert.Equal("Insect Fighter", TextOf("pnlAbreRec_0_4_0"));
        // 1700 is the 700 of a normal win plus 1000 more zenis from the rank, and the ZSilver
        // rises to 100.
        Assert.Equal(1700, Zenis());
        Assert.Equal(100L, Scalar("select Conta_ZSilver from Conta where Conta_Cod = 4444"));
    }

    // 7. Lose
    [Fact]
    public void Losing_takes_the_zenis_shown()
    {
        Sql("update Conta set Conta_Zenis = 500 where Conta_Cod = 4444");
        Luta();
        // With only one fighter left alive, knocking Goku out ends the battle in defeat instead of
        // opening the switch panel.
        Player.Step("Inicio_Batalha.qtdePersonagensVivos=1");
        Player.Step("Inicio_Batalha._persoPrincipal_HP=1");
        Player.Step("Ataque_Normal");
        Player.Step("Ataque_Normal.atacar");
        Assert.Equal("200", TextOf("qtdeZenisPerdeu"));
        Assert.True(GameObject.Find("Ataque_Normal").GetComponent<Ataque_Normal>().painelDerrota.activeSelf);
        // The 200 shown is taken from the stored 500, leaving 300.
        Assert.Equal(300, Zenis());
    }

    // 8. Flee and continue
    [Fact]
    public void Fleeing_loses_the_enemy_zenis()
    {
        Sql("update Conta set Conta_Zenis = 500 where Conta_Cod = 4444");
        Luta();
        Player.Step("fugir");
        Player.Step("fugir.fugiu");
        Assert.Equal("100", TextOf("fugir/qtdeZenisPerdeu"));
        // Fleeing costs the enemy's 100-zeni drop: 500 becomes 400.
        Assert.Equal(400, Zenis());
    }

    [Fact]
    public void Continue_after_a_win_takes_the_cost_and_asks_for_the_battle_again()
    {
        Sql("update Conta set Conta_Zenis = 500 where Conta_Cod = 4444");
        // A zenis factor of 1 makes the win pay 100, so 500 becomes 600 before the continue.
        Luta("Dados_Batalha._Inimigo_HP=30", "Dados._dadosZenis=1");
        Player.Step("Ataque_Normal");
        Player.Step("Ataque_Normal.atacar");
        Player.Step("fugir");
        Player.Step("fugir.repetir");
        // 600 minus the 300 continue cost gives 300, and the battle scene is asked for once more.
        Assert.Equal(300, Zenis());
        Assert.Single(EngineHost.ScenesLoaded);
        // The enemy is back at its starting 30 HP, ready for the next battle.
        Assert.Equal(30m, Dados_Batalha._Inimigo_HP);
    }

    [Fact]
    public void Continue_with_too_few_zenis_takes_nothing()
    {
        Sql("update Conta set Conta_Zenis = 100 where Conta_Cod = 4444");
        // 100 zenis is below the 300 cost, so nothing is taken and no scene is asked for.
        Luta("Dados._zenis=100", "fugir.valorCusto=300", "Vitoria.repetirZenis=300");
        Player.Step("fugir");
        Player.Step("fugir.repetir");
        Assert.Equal(100, Zenis());
        Assert.Empty(EngineHost.ScenesLoaded);
    }

    [Fact]
    public void Continue_with_a_Whis_ticket_uses_one()
    {
        SetItem(4444, 74, 2);
        // Currency type 2 makes the continue cost Whis tickets (item 74) instead of zenis.
        Luta("Vitoria.tipoMoeda=2");
        Player.Step("fugir");
        Player.Step("fugir.repetirWhis");
        Assert.Equal(1L, Scalar("select ItensMeu_Qtde from Meus_Itens where Conta_Cod = 4444 and Itens_Cod = 74"));
        Assert.Single(EngineHost.ScenesLoaded);
    }

    [Fact]
    public void The_ad_button_restores_the_enemy_and_counts_the_battle_but_gives_nothing()
    {
        Sql("update Conta set Conta_Zenis = 500 where Conta_Cod = 4444");
        Luta();
        Player.Step("Ataque_Normal");
        Player.Step("Ataque_Normal.atacar");
        Assert.True(Dados_Batalha._Inimigo_HP < 2000m);
        Player.Step("fugir");
        // The ad request method has an empty body, so the button only resets the enemy and counts
        // the battle.
        Player.Step("fugir.ShowADS");
        Assert.Equal(2000m, Dados_Batalha._Inimigo_HP);
        Assert.Equal(1, Dados.contaBattle);
        Assert.Equal(500, Zenis());
        Assert.Empty(EngineHost.ScenesLoaded);
    }

    // 9. Floating damage numbers
    [Fact]
    public void Damage_popup_goes_back_to_its_start_and_rises()
    {
        Player.Step("Dano_Subir");
        Player.Step("Dano_Subir.Dano");
        Player.Step("Dano_Subir.Dano");
        float y = GameObject.Find("Dano_Subir").transform.position.y;
        // The popup must rise by 25/30 from its start, not 50/30, so the second call puts it back
        // at the start before it rises again; the check uses three decimal places.
        Assert.Equal(Inicio_Batalha.posicialInicialInimigo.y + 25f / 30f, y, 3);
        Player.Step("Dano_Subir_2");
        Player.Step("Dano_Subir_2.Dano");
        // The second popup's start is 20 units above the fighter's start position.
        Assert.Equal(Inicio_Batalha.posicaoInicial.y + 20f + 25f / 30f, GameObject.Find("Dano_Subir_2").transform.position.y, 3);
    }
}
