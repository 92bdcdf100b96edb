/*
 * Exercises the delivery-mission, quest and periodic-reward screens for account 4444, checking the
 * rows, texts and panels each step leaves. Tests seed rows with Sql and SetItem, log in through
 * Entrar, then step the screen objects in the order each screen needs. Mission state is kept in
 * items 4 to 7 of account 4400, which is how a started mission carries over a Restart. Random
 * draws are checked by range, and the values read back from VerificaMissoes are then traced
 * through the later asserts.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionsTests : World
{
    void Entrar()
    {
        Sql("update Conta set Conta_Sexo = 'Dialogo002' where Conta_Cod = 4444");
        Player.Step("Login_Menu");
        Player.Step("Login_Menu.User");
    }

    /// <summary>
    /// Unboxing the scalar to long throws if the Meus_Itens row is missing, so the item row must
    /// exist.
    /// </summary>
    long Qtde(int conta, int item)
    {
        return (long)Scalar("select ItensMeu_Qtde from Meus_Itens where Conta_Cod = " + conta + " and Itens_Cod = " + item);
    }

    /// <summary>
    /// GameObject.Find sees only active objects, so the root must be active; the child's own
    /// activeSelf is returned.
    /// </summary>
    static bool Painel(string nome, int filho)
    {
        return GameObject.Find(nome).transform.GetChild(filho).gameObject.activeSelf;
    }

    // --- Delivery mission (ComecaMissao / FinalizaMissao) ---

    // Mission tickets (item 4 of account 4400); the main screen hands the account its mission items, of which it holds `tenho` of 101..119.
    void Missao(int tickets, int tenho)
    {
        SetItem(4400, 4, tickets);
        Entrar();
        Player.Step("Selecao");
        // Done after Selecao has handed the items out, so the account holds `tenho` of whichever
        // of 101..119 is drawn.
        Sql("update Meus_Itens set ItensMeu_Qtde = " + tenho + " where Conta_Cod = 4444 and Itens_Cod between 101 and 119");
        Missoes();
        Player.Step("ComecaMissao.chamar");
    }

    // The mission screen: its hidden panels, the holder of the started mission and the mission's buttons.
    static void Missoes()
    {
        // Children 2 to 4 are hidden first, so a later Painel check sees only what the mission
        // steps switch on.
        for (int i = 2; i <= 4; i++) GameObject.Find("Missoes").transform.GetChild(i).gameObject.SetActive(false);
        Player.Step("VerificaMissoes");
        Player.Step("ComecaMissao");
    }

    [Fact]
    public void Start_mission_spends_tickets_and_draws_item_and_quantity()
    {
        Missao(7, 1000);
        int item = VerificaMissoes.codCoisaBuscar, precisa = VerificaMissoes.QtdePrecisaCoisaQuest;
        Assert.InRange(item, 101, 119);
        Assert.InRange(precisa, 15, 50);
        // 7 tickets less the 5 a start costs leaves 2; item 5 turns to 1, and items 6 and 7 keep
        // the drawn code and quantity.
        Assert.Equal(2, Qtde(4400, 4));
        Assert.Equal(1, Qtde(4400, 5));
        Assert.Equal(item, Qtde(4400, 6));
        Assert.Equal(precisa, Qtde(4400, 7));
        Assert.Equal(precisa.ToString(), TextOf("Missoes_0_3"));
        Assert.Equal("1000", TextOf("Missoes_0_6"));
    }

    [Fact]
    public void Started_mission_goes_on_after_a_restart_and_its_finish_pays_by_level()
    {
        Missao(5, 1000);
        Restart();
        Entrar();
        Missoes();
        // The mission is reopened through chamarMissao, not started again, so the tickets stay at
        // 5 - 5 = 0.
        Player.Step("ComecaMissao.chamarMissao");
        Assert.Equal(0, Qtde(4400, 4));
        int item = VerificaMissoes.codCoisaBuscar, precisa = VerificaMissoes.QtdePrecisaCoisaQuest;
        Assert.InRange(item, 101, 119);
        Assert.Equal(precisa.ToString(), TextOf("Missoes_0_3"));
        Player.Step("FinalizaMissao");
        Player.Step("FinalizaMissao.finalizarMissao");
        // Exactly the required quantity is taken: 1000 less `precisa` remains, and item 7 of 4400
        // is cleared.
        Assert.Equal(1000 - precisa, Qtde(4444, item));
        Assert.Equal(50L, Scalar("select Conta_ZGold from Conta where Conta_Cod = 4444"));
        Assert.Equal(110L, Scalar("select Conta_ZSilver from Conta where Conta_Cod = 4444"));
        Assert.Equal(1L, Scalar("select Conta_PontosConta from Conta where Conta_Cod = 4444"));
        Assert.Equal(1, Qtde(4444, 74));
        Assert.Equal(0, Qtde(4400, 7));
        Assert.True(Painel("Missoes", 4));
        Assert.False(Painel("Missoes", 3));
    }

    [Fact]
    public void Too_few_tickets_shows_the_no_tickets_panel()
    {
        Missao(4, 1000);
        // With one ticket short of 5, nothing is spent, item 5 stays 0 and panel 2 opens with no
        // quantity shown.
        Assert.Equal(4, Qtde(4400, 4));
        Assert.Equal(0, Qtde(4400, 5));
        Assert.True(Painel("Missoes", 2));
        Assert.Equal("", TextOf("Missoes_0_3"));
    }

    [Fact]
    public void Too_few_items_to_deliver_pays_nothing()
    {
        Missao(5, 10);
        int item = VerificaMissoes.codCoisaBuscar;
        Player.Step("FinalizaMissao");
        Player.Step("FinalizaMissao.finalizarMissao");
        // 10 held is below the smallest draw of 15, so delivery fails whatever is drawn: the stock
        // stays 10, no ZGold is paid, and panel 3 opens instead of 4.
        Assert.Equal(10, Qtde(4444, item));
        Assert.Equal(0L, Scalar("select Conta_ZGold from Conta where Conta_Cod = 4444"));
        Assert.True(Painel("Missoes", 3));
        Assert.False(Painel("Missoes", 4));
    }

    // --- Quests (Quests / ConfigQuest) ---

    void Quest(int possui)
    {
        // Quest 4 becomes current with a goal of 20 and `possui` already counted; its reward row
        // gives 5 of item 49 and the 300 later found in Conta_Zenis.
        Sql("update Conta set Conta_Adicional3 = 4 where Conta_Cod = 4444");
        Sql("insert into MissoesLista values (4, 'Coletar', 'Junte 20 sementes', 20, 1)");
        Sql("insert into MinhasMissoes values (4, " + possui + ", 4444)");
        Sql("insert into Recompensa values (4, 49, 5, 300, null, null, 0)");
        SetItem(4444, 49, 10);
        Entrar();
        Player.Step("Quests");
    }

    [Fact]
    public void Quest_shows_progress_and_reward_and_start_marks_it_in_progress()
    {
        Quest(5);
        Assert.Equal("Coletar", TextOf("Quest_1"));
        // Progress is possui over the goal: 5 of 20 shows 25 %, and 25 of 20 shows 125 % with no
        // cap. Panel 8 marks an unfinished quest and panel 10 a finishable one.
        Assert.Equal("25 %", TextOf("Quest_6"));
        Assert.Equal("5", TextOf("Quest_4_0"));
        Assert.Equal("300", TextOf("Quest_5_0"));
        Assert.True(Painel("Quest", 8));
        Assert.False(Painel("Quest", 10));
        Player.Step("ConfigQuest");
        Player.Step("ConfigQuest.ComecarQuest");
        Assert.Equal("FAZENDO", PlayerPrefs.GetString("questVerifica"));
    }

    [Fact]
    public void Complete_quest_finishes_once_paying_its_reward_and_moving_on()
    {
        Quest(25);
        Assert.Equal("125 %", TextOf("Quest_6"));
        Assert.True(Painel("Quest", 10));
        Assert.False(Painel("Quest", 8));
        Player.Step("ConfigQuest");
        Player.Step("ConfigQuest.TerminarQuest");
        // The step runs twice, yet item 49 goes from 10 to 15 and Zenis to 300 only once, while
        // the current quest moves from 4 to 5.
        Player.Step("ConfigQuest.TerminarQuest");
        Assert.Equal(15, Qtde(4444, 49));
        Assert.Equal(300L, Scalar("select Conta_Zenis from Conta where Conta_Cod = 4444"));
        Assert.Equal(5L, Scalar("select Conta_Adicional3 from Conta where Conta_Cod = 4444"));
        Assert.Equal("", PlayerPrefs.GetString("questVerifica"));
        // The last quest done, the screen opens on no quest at 0 %.
        Player.Step("Quests");
        Assert.Equal("0 %", TextOf("Quest_6"));
    }

    // --- Daily, weekly and monthly rewards (Recompensas) ---

    // A claim on a new world: its date is due.
    void Premio(int escolha)
    {
        Sql("update Conta set Conta_Adicional1 = 'FECHADO' where Conta_Cod = 4444");
        Entrar();
        // Each list for the chosen type gets 29 comma-separated entries; the field suffix is _00
        // plus escolha, so 1 gives _001.
        Player.Step("Recompensas.nomeItemRecompensaTipo_00" + escolha + "=" + string.Join(",", Enumerable.Repeat("Semente", 29)));
        Player.Step("Recompensas.codigoItemRecompensaTipo_00" + escolha + "=" + string.Join(",", Enumerable.Repeat("12", 29)));
        Player.Step("Recompensas.qtdeRecompensaTipo_00" + escolha + "=" + string.Join(",", Enumerable.Repeat("4", 29)));
        Player.Step("Recompensas");
        // 1 picks the daily, 2 the weekly and 3 the monthly reward.
        Player.Step("Recompensas.escolhas=" + escolha);
        Player.Step("Recompensas.pegarPremio");
    }

    DateTime Data(string coluna, int recQtde1)
    {
        // Dates are stored as text and parsed with the current culture. Rec_Qtde1 selects the row:
        // 15 for daily, 14 for weekly and 16 for monthly here.
        return DateTime.Parse((string)Scalar("select " + coluna + " from Recompensa where Rec_Qtde1 = " + recQtde1));
    }

    [Fact]
    public void Daily_reward_pays_items_moves_date_a_day_and_frees_the_boss()
    {
        Premio(1);
        Assert.InRange(Qtde(4444, 12), 1, 3);
        Assert.Equal(3, Qtde(4444, 4));
        Assert.Equal(5, Qtde(4444, 49));
        Assert.Equal(2, Qtde(4444, 69));
        Assert.Equal(30, Qtde(4400, 4));
        Assert.Equal(TimeSpan.FromDays(1), Data("Rec_DataProximo", 15) - Data("Rec_DataAtual", 15));
        // Only the daily claim turns Conta_Adicional1 from FECHADO to LIVRE; the other two leave
        // it as it was.
        Assert.Equal("LIVRE", Scalar("select Conta_Adicional1 from Conta where Conta_Cod = 4444"));
        Assert.StartsWith("Semente - Qtde: ", TextOf("nomeItem"));
    }

    [Theory]
    [InlineData(2, 14)]
    [InlineData(3, 16)]
    public void Weekly_and_monthly_rewards_move_their_date_a_week_or_a_month(int escolha, int recQtde1)
    {
        Premio(escolha);
        DateTime atual = Data("Rec_DataAtual", recQtde1);
        // AddMonths keeps the day of the month where it can and otherwise clamps to the month's
        // last day.
        Assert.Equal(escolha == 2 ? atual.AddDays(7) : atual.AddMonths(1), Data("Rec_DataProximo", recQtde1));
        Assert.Equal(3, Qtde(4444, 4));
        Assert.Equal("FECHADO", Scalar("select Conta_Adicional1 from Conta where Conta_Cod = 4444"));
    }

    [Fact]
    public void Daily_reward_claimed_twice_before_its_date_says_so()
    {
        Premio(1);
        // A second claim before the next date is refused with the hours left shown, and no count
        // from the first claim changes.
        Player.Step("Recompensas.pegarPremio");
        Assert.Equal("Você já ganhou sua Recompensa Hoje!", TextOf("lbResposta"));
        Assert.EndsWith(" hora(s)", TextOf("qtdePrecisa"));
        Assert.Equal(3, Qtde(4444, 4));
        Assert.Equal(30, Qtde(4400, 4));
    }
}
