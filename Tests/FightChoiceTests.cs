/*
 * Tests the fight-choice screens: story chapters, dialogue, fixed fights, time patrol, time
 * travel, arena, tournament, Whis training, Snake Way and Babidi. Login fills a known account,
 * team, enemies and items, then each test drives one screen through Player.Step. Each test then
 * checks what the screen wrote to Dados_Batalha and Inicio_Batalha, what it charged the account,
 * and whether it asked for Tela_Batalha. The gate tests check that a missing requirement shows its
 * panel and leaves the account as it was.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Choosing a fight: story, dialogues, fixed fight, time patrol, time travel, arena, tournament, training, Snake Way, Babidi.
public class FightChoiceTests : World
{
    /// <summary>
    /// Ten copies of enemy code 5, joined by commas as the roster fields take them.
    /// </summary>
    static readonly string Dez = string.Join(",", Enumerable.Repeat("5", 10));

    // Input rows: a team of six (slot n: ATK 100n, DEF 50n, HP 1000n, skills 10n+1..10n+4 with KI cost 10n+h),
    // enemies 5 and 700 and every code of the rosters, a card, and the account's items; then login.
    void Login(string conta = "Conta_Adicional2 = 50, Conta_ZSilver = 600")
    {
        // The account starts with 50 story points in Conta_Adicional2, 10 stamina, 400 ZGold, the
        // current dialogue Dialogo002, and items 49, 74, 39, 9 and 99 at 5, 3, 6, 7 and 1.
        Sql("update Conta set Conta_Sexo = 'Dialogo002', Conta_NomeEquipe = 'Os Z', Conta_PontosConta = 100, Conta_Zenis = 200000000, Conta_ZGold = 400, Conta_Stamina = 10, Conta_Adicional1 = 'LIVRE', " + conta + " where Conta_Cod = 4444;" +
            "insert into CardsLista values (8, 'Card Raditz', 'Cards/Imagem_0123', 0, 0, 0, 0, 0, 1);" +
            "insert into Habilidades values (90, 'Soco', '', 35, 0), (91, 'Raio', '', 70, 0);" +
            "update Meus_Itens set ItensMeu_Qtde = case Itens_Cod when 49 then 5 when 74 then 3 when 39 then 6 when 9 then 7 else 1 end where Conta_Cod = 4444 and Itens_Cod in (49, 74, 39, 9, 99);");
        for (int n = 1; n <= 6; n++)
        {
            // Slot n gets 100n attack, 50n defence, 1000n HP and 2000n power, so the team sums are
            // 2100 attack and 21000 HP.
            Sql("update Personagem_equipeluta" + n + " set EquipeLuta_cod = " + n + ", EquipeLuta_nome = 'Lutador" + n + "', EquipeLuta_ataque = " + 100 * n + ", EquipeLuta_defesa = " + 50 * n +
                ", EquipeLuta_ki = " + 30 * n + ", EquipeLuta_hp = " + 1000 * n + ", EquipeLuta_poder_luta = " + 2000 * n + ", EquipeLuta_PontosAdicionais = 6, Dragon_Cod = " + n + ";" +
                "insert into Dragon_List values (" + n + ", 'Lutador" + n + "', 1, 0, 0, 0, 0, 0, " + (10 * n + 1) + ", " + (10 * n + 2) + ", " + (10 * n + 3) + ", " + (10 * n + 4) + ", 0, 0, 0);");
            // Skill 10n+h is worth 40+h and costs 10n+h KI, so slot 2's second skill costs 22 KI.
            for (int h = 1; h <= 4; h++) Sql("insert into Habilidades values (" + (10 * n + h) + ", 'Golpe" + n + h + "', '', " + (40 + h) + ", " + (10 * n + h) + ")");
        }
        // The roster adds code 236, codes 272 to 275, 490 to 509 and 590 to 658 to enemies 5 and
        // 700, so any code the screens draw has a row.
        string nomes = "5 Raditz,700 Viajante," + string.Join(",", Enumerable.Range(236, 1).Concat(Enumerable.Range(272, 4)).Concat(Enumerable.Range(490, 20)).Concat(Enumerable.Range(590, 69)).Select(c => c + " Guerreiro" + c));
        foreach (string e in nomes.Split(','))
        {
            string[] p = e.Split(' ');
            // Every enemy has 5000 HP, 400 attack, skills 90 and 91 (worth 35 and 70) and card 8.
            Sql("insert into Inimigos values (" + p[0] + ", '" + p[1] + "', 'Fala', 1, 9000, 5000, 400, 300, 90, 91, 77, 11, 3, 45, 8, 46, 47, 48)");
        }
        Player.Step("Login_Menu");
        Player.Step("Login_Menu.User");
        // Difficulty 1 is set after login, as the default for the tests that don't change it.
        verificaQtdePontos.dificuldade = 1;
    }

    static bool Active(string objectName, int child)
    {
        return GameObject.Find(objectName).transform.GetChild(child).gameObject.activeSelf;
    }

    // Clicks with the panel hidden, as the scene has it; true where the click showed it.
    static bool Shows(string step, string objectName, int child)
    {
        // The panel is hidden before the click, so a true result can only come from the click.
        GameObject panel = GameObject.Find(objectName).transform.GetChild(child).gameObject;
        panel.SetActive(false);
        Player.Step(step);
        return panel.activeSelf;
    }

    static bool Batalha()
    {
        return EngineHost.ScenesLoaded.Contains("Tela_Batalha");
    }

    object Conta(string coluna)
    {
        return Scalar("select " + coluna + " from Conta where Conta_Cod = 4444");
    }

    long Item(int cod)
    {
        return (long)Scalar("select ItensMeu_Qtde from Meus_Itens where Conta_Cod = 4444 and Itens_Cod = " + cod);
    }

    void Historia(int capitulo, string codigos)
    {
        // Chapters list 13 episodes, so all 13 name slots are filled.
        string nomes = string.Join(",", Enumerable.Repeat("Episodio", 13));
        Player.Step("verificaQtdePontos");
        Player.Step("escolha_Historia.historiaCapitulo_00" + capitulo + "=" + codigos);
        Player.Step("escolha_Historia.nomeHistoriaCapitulo_00" + capitulo + "=" + nomes);
        Player.Step("escolha_Historia.nomeBatalhaCapitulo_00" + capitulo + "=" + nomes);
        Player.Step("escolha_Historia");
        // escolhas selects which chapter the screen reads.
        Player.Step("escolha_Historia.escolhas=" + capitulo);
    }

    // Jobs

    [Fact]
    public void Story_chapter_draws_an_enemy_loads_team_and_enemy_and_asks_for_the_battle()
    {
        Login();
        Historia(1, Dez);
        Player.Step("escolha_Historia.verificaHistoria");
        Assert.Equal(5, Dados_Batalha._Inimigo_Cod);
        Assert.Equal("Raditz", Dados_Batalha._Inimigo_Nome);
        Assert.Equal(400m, Dados_Batalha._Inimigo_Ataque);
        Assert.Equal(35, Dados_Batalha._Inimigo_Hab01);
        // 123 is the number in the image path of card 8, not the card's code.
        Assert.Equal(123, Dados_Batalha._Inimigo_DropCardCod);
        Assert.Equal("Lutador3", Dados_Batalha._Perso03_Nome);
        Assert.Equal(300m, Dados_Batalha._perso03_Ataque);
        // Slot 2 skill 2 costs 22 KI and slot 3 skills 2 and 4 cost 32 and 34, matching 10n+h.
        Assert.Equal(22, Dados_Batalha._perso02_Hab02_KI);
        Assert.Equal(32, Dados_Batalha._perso03_Hab02_KI);
        Assert.Equal(34, Dados_Batalha._perso03_Hab04_KI);
        Assert.Equal(50, Inicio_Batalha._pontosChecaRank);
        Assert.Equal("Tela_Historia_Humano", Selecao.linkMapa);
        // Story points rise from 50 to 51 and stamina from 10 to 12.
        Assert.Equal(51L, Conta("Conta_Adicional2"));
        Assert.Equal(12L, Conta("Conta_Stamina"));
        Assert.Equal("Episodio", TextOf("nomeEpisodioExibido"));
        Assert.True(Batalha());
    }

    [Fact]
    public void Story_dialogue_advances_the_slides_and_the_account_to_the_next_dialogue()
    {
        Login();
        Player.Step("dialogos_Historia");
        // Five calls reach part 5, and the saved dialogue stays Dialogo002 until the next call.
        for (int i = 0; i < 5; i++) Player.Step("dialogos_Historia.chamarHistoria002");
        Assert.Equal("Historia/Dialogos/Historia_002_Parte005", GameObject.FindGameObjectWithTag("historia").GetComponent<UnityEngine.UI.Image>().sprite.name);
        Assert.Equal("Dialogo002", Conta("Conta_Sexo"));
        Player.Step("dialogos_Historia.chamarHistoria002");
        // The sixth call moves the account and Selecao on to Dialogo003 and hides the dialogue
        // panel.
        Assert.Equal("Dialogo003", Conta("Conta_Sexo"));
        Assert.Equal("Dialogo003", Selecao.dialogo);
        Assert.False(Active("Hist_002", 0));
    }

    [Fact]
    public void Fixed_fight_loads_the_enemy_with_the_difficulty_and_asks_for_the_battle()
    {
        Login();
        Player.Step("verificaQtdePontos");
        Player.Step("verificaQtdePontos.dificuldade=2");
        Player.Step("Escolha_Luta.codInimigo=5");
        Player.Step("Escolha_Luta.nomeMapa=Tela_Historia_Humano");
        Player.Step("Escolha_Luta.qtdeRank=100");
        // 40 is within the account's 50 story points, so the fight is allowed.
        Player.Step("Escolha_Luta.pontosHistoria=40");
        Player.Step("Escolha_Luta");
        Player.Step("Escolha_Luta.chamarLuta");
        // Difficulty 2 multiplies the enemy's stats by 17: attack 400 becomes 6800 and HP 5000
        // becomes 85000.
        Assert.Equal(400m * 17, Dados_Batalha._Inimigo_Ataque);
        Assert.Equal(5000m * 17, Dados_Batalha._Inimigo_HP);
        Assert.Equal(154L, Dados_Batalha._Inimigo_DropPontosTreino);
        Assert.Equal(32, Dados_Batalha._perso03_Hab02_KI);
        Assert.Equal(34, Dados_Batalha._perso03_Hab04_KI);
        Assert.Equal(100, Inicio_Batalha._pontosChecaRank);
        Assert.True(Inicio_Batalha.autorizaContinue);
        Assert.Equal(51L, Conta("Conta_Adicional2"));
        Assert.True(Batalha());
    }

    [Fact]
    public void Time_patroller_is_picked_by_the_leaders_power_and_its_challenge_loaded()
    {
        Login();
        Player.Step("verificaQtdePontos");
        Player.Step("TimePatroller.somandoPatroller=100");
        Player.Step("TimePatroller");
        Player.Step("conversas");
        Player.Step("conversas.ConversarBattle");
        // "0,5" gives the patroller a second enemy, code 5, so two enemies start alive.
        Player.Step("Escolha_LutaDesafio.codInimigo=0,5");
        Player.Step("Escolha_LutaDesafio.pontosHistoria=10");
        Player.Step("Escolha_LutaDesafio");
        Player.Step("Escolha_LutaDesafio.chamarLuta");
        Assert.InRange(verificaBattleDesafios.numeroSort, 272, 275);
        Assert.Equal("Eu irei eliminar todos vocês!", TextOf("textoConversa"));
        Assert.Equal(verificaBattleDesafios.numeroSort, Dados_Batalha._Inimigo_Cod);
        Assert.Equal(5, Dados_Batalha._Inimigo_Cod02);
        Assert.Equal(2, Inicio_Batalha.qtdeInimigosVivos);
        // A challenge fight can't be continued once it ends.
        Assert.False(Inicio_Batalha.autorizaContinue);
        Assert.True(Batalha());
    }

    [Fact]
    public void Time_travel_fight_with_the_stamina_asks_for_the_battle()
    {
        Login();
        Player.Step("verificaQtdePontos");
        Player.Step("Luta_ViagemTempo.codInimigo=700");
        Player.Step("Luta_ViagemTempo.nomeMapa=Tela_Viagem_Tempo");
        // A level cost of 10 fits the 10 stamina; the gate test below uses 20.
        Player.Step("Luta_ViagemTempo.qtdeNivel=10");
        Player.Step("Luta_ViagemTempo");
        Player.Step("Luta_ViagemTempo.chamarLuta");
        Assert.Equal("Viajante", Dados_Batalha._Inimigo_Nome);
        Assert.Equal("Tela_Viagem_Tempo", Selecao.linkMapa);
        Assert.Equal("Batalha_022", Inicio_Batalha._imagemFundoBatalha);
        Assert.True(Batalha());
    }

    [Fact]
    public void Arena_takes_the_ZGold_and_builds_the_enemy_from_the_team()
    {
        Login();
        Player.Step("Escolha_LutaBattleArena.codInimigo=" + Dez);
        Player.Step("Escolha_LutaBattleArena.dificuldade=2");
        Player.Step("Escolha_LutaBattleArena");
        Player.Step("Escolha_LutaBattleArena.TipoZgold");
        // The ZGold entry costs 300, so 400 drops to 100.
        Assert.Equal(100L, Conta("Conta_ZGold"));
        Assert.InRange(Dados_Batalha._Inimigo_Cod, 590, 658);
        // The arena enemy copies the team: summed attack 2100 and HP 21000, both doubled by
        // difficulty 2.
        Assert.Equal(2100m * 2, Dados_Batalha._Inimigo_Ataque);
        Assert.Equal(21000m * 2, Dados_Batalha._Inimigo_HP);
        // The enemy's power is 21000 plus 4200 plus 2100, which is 27300.
        Assert.Equal(21000m + 4200m + 2100m, Dados_Batalha._Inimigo_PoderLuta);
        Assert.Equal(100L * 100 / 2, Dados_Batalha._Inimigo_DropPontosTreino);
        Assert.Equal(10, Inicio_Batalha.qtdeInimigosVivos);
        Assert.True(Batalha());
    }

    [Fact]
    public void Tournament_rank_takes_the_tickets_shows_the_taunt_and_asks_for_the_battle()
    {
        Login();
        Player.Step("Selecao");
        Player.Step("VerificaTorneio");
        Player.Step("Escolha_Luta_Torneio.codInimigo=" + Dez);
        Player.Step("Escolha_Luta_Torneio");
        Assert.True(Shows("Escolha_Luta_Torneio.Rank01", "FalasKaio", 0));
        // Rank 1 takes two tournament tickets (item 49), so 5 drops to 3.
        Assert.Equal(3L, Item(49));
        Assert.Equal(11, Escolha_Luta_Torneio.tipoResultadoBattle);
        Assert.NotEqual("", GameObject.Find("FalasKaio").transform.GetChild(0).GetChild(3).GetComponent<UnityEngine.UI.Text>().text);
        // The opponent is drawn from codes 490 to 509, and the tournament keeps ten enemies alive.
        Assert.InRange(Dados_Batalha._Inimigo_Cod, 490, 509);
        Assert.Equal(10, Inicio_Batalha.qtdeInimigosVivos);
        Assert.True(Batalha());
    }

    [Fact]
    public void Whis_training_takes_a_medal_and_asks_for_the_battle()
    {
        Login();
        Player.Step("VERIFICAwHISS");
        Player.Step("Escolha_Luta_Torneio.codInimigo=" + Dez);
        Player.Step("Escolha_Luta_Torneio");
        Player.Step("Escolha_Luta_Torneio.TreinoWhiss");
        Assert.Equal("3", GameObject.Find("itemTorneio").transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text);
        // One Whis medal (item 74) is used, so 3 drops to 2, and the fight is paid in currency
        // type 2 with result type 9.
        Assert.Equal(2L, Item(74));
        Assert.Equal(2, Vitoria.tipoMoeda);
        Assert.Equal(9, Escolha_Luta_Torneio.tipoResultadoBattle);
        Assert.True(Batalha());
    }

    [Fact]
    public void Snake_way_walk_spends_five_energy_for_five_items()
    {
        Login();
        Player.Step("Caminho_Serpente");
        // Thirty reward slots alternate items 41 and 42, so any walk yields only those two items.
        Player.Step("Andar_Caminho_Serpente.quaisItens=" + string.Join(",", Enumerable.Range(0, 30).Select(i => 41 + i % 2)));
        Player.Step("Andar_Caminho_Serpente.valorQtde=5");
        Player.Step("Andar_Caminho_Serpente");
        Player.Step("Andar_Caminho_Serpente.ChamarVerificacao");
        Assert.Equal(1L, Item(39));
        Assert.Equal(5L, Item(41) + Item(42));
        // Five steps use five of the six energy items (item 39), leaving 1, and add five items in
        // all.
        Assert.Equal(1, Caminho_Serpente.qtdeEnergia);
    }

    [Fact]
    public void Babidi_shows_the_energy_count()
    {
        Login();
        Player.Step("Babidi");
        // Babidi's energy is item 9, which Login sets to 7.
        Assert.Equal("7", TextOf("energiaQtdeBabidi"));
        Assert.Equal(7, Babidi.qtdeEnergia);
    }

    // Gates and branches

    [Fact]
    public void Story_chapter_without_the_points_shows_what_it_needs()
    {
        // 5 story points are below chapter 2's requirement of 10, so nothing is charged.
        Login("Conta_Adicional2 = 5");
        Historia(2, Dez);
        Player.Step("escolha_Historia.verificaHistoria");
        Assert.Equal("10 pontos!", TextOf("qtdePrecisa"));
        Assert.Equal(5L, Conta("Conta_Adicional2"));
        Assert.False(Batalha());
    }

    [Fact]
    public void Story_draw_without_a_fight_gives_the_team_training_points()
    {
        Login();
        // Code 1001 has no enemy row, so the draw gives training points instead of a fight.
        Historia(1, string.Join(",", Enumerable.Repeat("1001", 10)));
        Player.Step("escolha_Historia.verificaHistoria");
        string texto = TextOf("lbResposta");
        long pontos = (long)Scalar("select EquipeLuta_pontos from Personagem_equipeluta6");
        Assert.InRange(pontos, 1, 4);
        Assert.Equal("Você ganhou " + pontos + " Pontos Treino", texto);
        // Each slot gets the same 1 to 4 points, checked here at slot 1 against slot 6.
        Assert.Equal(pontos, (long)Scalar("select EquipeLuta_pontos from Personagem_equipeluta1"));
        Assert.False(Batalha());
    }

    [Fact]
    public void Training_draw_fights_without_touching_the_account()
    {
        Login();
        // Training reads 11 codes from the chapter list.
        Historia(1, string.Join(",", Enumerable.Repeat("5", 11)));
        Player.Step("escolha_Historia.verificaTreino");
        Assert.Equal("Tela_Treino", Selecao.linkMapa);
        // Story points stay at 50, so training neither checks nor charges them.
        Assert.Equal(50L, Conta("Conta_Adicional2"));
        Assert.True(Batalha());
    }

    [Fact]
    public void Fixed_fight_without_the_points_shows_the_panel()
    {
        Login();
        Player.Step("verificaQtdePontos");
        // 60 points needed against 50 held shows the shortfall panel.
        Player.Step("Escolha_Luta.pontosHistoria=60");
        Player.Step("Escolha_Luta");
        Player.Step("Escolha_Luta.chamarLuta");
        Assert.Equal("60 pontos!", TextOf("qtdePrecisa"));
        Assert.Equal(50L, Conta("Conta_Adicional2"));
        Assert.False(Batalha());
    }

    [Fact]
    public void Time_travel_without_the_stamina_shows_the_panel()
    {
        Login();
        Player.Step("verificaQtdePontos");
        // A level cost of 20 is more than the 10 stamina held.
        Player.Step("Luta_ViagemTempo.qtdeNivel=20");
        Player.Step("Luta_ViagemTempo");
        GameObject falta = GameObject.Find("Luta_ViagemTempo").GetComponent<Luta_ViagemTempo>().falta;
        falta.SetActive(false);
        Player.Step("Luta_ViagemTempo.chamarLuta");
        Assert.True(falta.activeSelf);
        Assert.False(Batalha());
    }

    [Fact]
    public void Arena_short_of_ZSilver_shows_the_failure_and_takes_nothing()
    {
        // 400 ZSilver is too little for the ZSilver entry, while Login's default of 600 is enough.
        Login("Conta_Adicional2 = 50, Conta_ZSilver = 400");
        Player.Step("Escolha_LutaBattleArena.codInimigo=" + Dez);
        Player.Step("Escolha_LutaBattleArena");
        Assert.True(Shows("Escolha_LutaBattleArena.TipoZSilver", "Falhas", 0));
        Assert.Equal(400L, Conta("Conta_ZSilver"));
        Assert.False(Batalha());
    }

    [Fact]
    public void Arena_tournament_takes_the_ticket_and_fills_the_ten_enemies()
    {
        Login();
        Player.Step("VerificaTorneio");
        Player.Step("Escolha_LutaBattleArena.codInimigo=" + Dez);
        Player.Step("Escolha_LutaBattleArena.dificuldade=1");
        Player.Step("Escolha_LutaBattleArena");
        Player.Step("Escolha_LutaBattleArena.EntrarTorneioArena");
        // The single arena ticket (item 99) is used up, and result type 9999 marks the arena
        // tournament.
        Assert.Equal(0L, Item(99));
        Assert.Equal(9999, Escolha_Luta_Torneio.tipoResultadoBattle);
        Assert.Equal(625, Dados_Batalha._Inimigo_Cod08);
        Assert.True(Batalha());
    }

    [Fact]
    public void Tournament_rank_of_another_bracket_fails_and_takes_nothing()
    {
        Login();
        Player.Step("Selecao");
        Player.Step("VerificaTorneio");
        Player.Step("Escolha_Luta_Torneio.codInimigo=" + Dez);
        Player.Step("Escolha_Luta_Torneio");
        // Rank 0 is another bracket for this leader, so the second failure panel shows and no
        // tickets are taken.
        Assert.True(Shows("Escolha_Luta_Torneio.Rank00", "Falhas", 1));
        Assert.Equal(5L, Item(49));
        Assert.False(Batalha());
    }

    [Fact]
    public void Tournament_rank_short_of_tickets_fails_and_takes_nothing()
    {
        Login();
        // One ticket is less than the two that rank 1 takes.
        Sql("update Meus_Itens set ItensMeu_Qtde = 1 where Conta_Cod = 4444 and Itens_Cod = 49");
        Player.Step("Selecao");
        Player.Step("VerificaTorneio");
        Player.Step("Escolha_Luta_Torneio.codInimigo=" + Dez);
        Player.Step("Escolha_Luta_Torneio");
        Assert.True(Shows("Escolha_Luta_Torneio.Rank01", "Falhas", 0));
        Assert.Equal(1L, Item(49));
        Assert.False(Batalha());
    }

    [Fact]
    public void Christmas_fight_needs_a_Noel_or_Claus_leader()
    {
        Login();
        Player.Step("Selecao");
        Player.Step("Escolha_Luta_Torneio.codInimigo=" + Dez);
        Player.Step("Escolha_Luta_Torneio");
        Assert.True(Shows("Escolha_Luta_Torneio.lutaNatal", "Falhas", 3));
        Assert.False(Batalha());
        // A leader named with Noel passes the check; Selecao runs again to load the new name.
        Sql("update Dragon_List set Dragon_nome = 'Papai Noel' where Dragon_Cod = 1");
        Player.Step("Selecao");
        Player.Step("Escolha_Luta_Torneio.lutaNatal");
        Assert.Equal(21, Escolha_Luta_Torneio.tipoResultadoBattle);
        // The Christmas fight uses result type 21 and enemy 236.
        Assert.Equal(236, Dados_Batalha._Inimigo_Cod);
        Assert.True(Batalha());
    }

    [Fact]
    public void Whis_medals_over_500_are_capped()
    {
        Login();
        Sql("update Meus_Itens set ItensMeu_Qtde = 600 where Conta_Cod = 4444 and Itens_Cod = 74");
        Player.Step("VERIFICAwHISS");
        // 600 medals are cut to 500 both in the stored row and in the static count.
        Assert.Equal(500L, Item(74));
        Assert.Equal(500, VERIFICAwHISS.qtdeItemWhiss);
    }

    [Fact]
    public void Snake_way_without_the_energy_plays_the_failure()
    {
        Login();
        // 3 energy is less than the 5 steps, so nothing is spent and the chest stays hidden.
        Sql("update Meus_Itens set ItensMeu_Qtde = 3 where Conta_Cod = 4444 and Itens_Cod = 39");
        Player.Step("Caminho_Serpente");
        Player.Step("Andar_Caminho_Serpente.valorQtde=5");
        Player.Step("Andar_Caminho_Serpente");
        Player.Step("Andar_Caminho_Serpente.ChamarVerificacao");
        Assert.Equal(3L, Item(39));
        Assert.False(GameObject.Find("Andar_Caminho_Serpente").GetComponent<Andar_Caminho_Serpente>().Bau.activeSelf);
    }
}
