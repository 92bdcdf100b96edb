/*
 * Drives the fusion, sacrifice, stamina and ranking screens for account 4444 and checks the rows
 * and texts they leave. Login must come first. Reservas then seeds the reserve characters, and
 * Fusao and Sacrificio step their screens in a fixed order before each test runs executar. The
 * gate tests repeat a flow after Restart to show that a change needs a picked, uncancelled pair,
 * the needed items or ZSilver, and a slot that is not training.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The game server's screens (fusion, sacrifice, stamina cost, rankings), through the SqlClient stand-in over the player's dbworldNovo.db.
public class ServerTests : World
{
    void Login()
    {
        Sql("update Conta set Conta_Sexo = 'Dialogo002', Conta_NomeEquipe = 'Os Z' where Conta_Cod = 4444");
        Player.Step("Login_Menu");
        Player.Step("Login_Menu.User");
    }

    // Kid Goten (181) and Kid Trunks (149) of account 4444, and one of another account that the lists leave out.
    void Reservas()
    {
        Sql("insert into Personagem_equipe (Equipe_cod, Equipe_nome, Equipe_ataque, Equipe_defesa, Equipe_ki, Equipe_hp, Equipe_poder_luta, Equipe_pontos, Dragon_Cod, Conta_Cod) values " +
            "(10, 'Kid Goten', 100, 80, 50, 500, 280, 10, 181, 4444), (20, 'Kid Trunks', 120, 90, 60, 600, 330, 20, 149, 4444), (30, 'Kid Goten', 1, 1, 1, 1, 2, 0, 182, 4500)");
    }

    void Fusao(bool escolher = true)
    {
        Reservas();
        // Fusion target 1085 must exist in Dragon_List, since numeroPerso=1085 names it and the
        // fused character takes its name.
        Sql("insert into Dragon_List (Dragon_Cod, Dragon_nome) values (1085, 'Gotenks')");
        TelaFusao(escolher);
    }

    // Login, then the fusion screen; `escolher` picks Kid Goten as A and Kid Trunks as B.
    void TelaFusao(bool escolher)
    {
        Login();
        foreach (string s in new[] { "selecionarFusao.numeroPerso=1085", "selecionarFusao", "selecionarFusao.abrirDetalhes", "mostrarPersonagens",
            "mostrarPersonagens.chamarPersonagens", "personagensLadoA", "personagensLadoB", "verificaItens", "cancelaPontos", "realizarFusao" })
            Player.Step(s);
        if (escolher)
        {
            Player.Step("PersoA_0/Value.escolherPersonagemA");
            Player.Step("PersoB_0/Value.escolherPersonagemB");
        }
    }

    object EquipeEItens()
    {
        // Returns the team names and the counts of items 35 and 36, as in Kid Goten,Kid Trunks /
        // 5,5, so one value shows whether a fusion happened and what it cost.
        return Scalar("select (select group_concat(Equipe_nome) from Personagem_equipe where Conta_Cod = 4444) || ' / ' || " +
            "(select group_concat(ItensMeu_Qtde) from Meus_Itens where Conta_Cod = 4444 and Itens_Cod in (35, 36))");
    }

    void Sacrificio(int slot)
    {
        Login();
        Reservas();
        // The slot number is set before selecionaSacrifcio runs, and both reserves are picked
        // through Perso_0 and Perso_1 as the last steps.
        foreach (string s in new[] { "Personagens_Troca", "Sacrificio", "selecionaSacrifcio.posicaoPersonagemEquipe=" + slot, "selecionaSacrifcio",
            "cancelaPontos", "realizaSacrificio", "selecionaSacrifcio.chamarSelecao", "Perso_0/Value.escolherPersonagem", "Perso_1/Value.escolherPersonagem" })
            Player.Step(s);
    }

    // Jobs

    [Fact]
    public void Fusion_lists_the_candidates_and_makes_the_fused_character()
    {
        SetItem(4444, 35, 2);
        SetItem(4444, 36, 1);
        Fusao();
        Assert.Equal("2", TextOf("qtdeItens01Texto"));
        // Only one Kid Goten is counted for side A, so the account 4500 row is left out.
        Assert.Equal(1, personagensLadoA.qtdeLadoA);
        Assert.Equal("1100", TextOf("pnlTotal_0_0"));
        Player.Step("realizarFusao.executar");
        Assert.Equal("Fusão realizada: Gotenks entrou na equipe!", TextOf("pnlConfirmaTroca_5"));
        // Each stat of Gotenks is the pair's sum: attack 100 + 120 = 220, defense 170, ki 110, HP
        // 1100, fighting power 610 and points 30. The 1100 total shown on screen is that HP sum.
        // Both reserves are replaced by Gotenks.
        Assert.Equal("Gotenks 220 170 110 1100 610 30", Scalar("select group_concat(Equipe_nome || ' ' || Equipe_ataque || ' ' || Equipe_defesa || ' ' || Equipe_ki || ' ' || Equipe_hp || ' ' || Equipe_poder_luta || ' ' || Equipe_pontos) from Personagem_equipe where Conta_Cod = 4444"));
        // One of each item is consumed: item 35 goes from 2 to 1 and item 36 from 1 to 0.
        Assert.Equal("1,0", Scalar("select group_concat(ItensMeu_Qtde) from Meus_Itens where Conta_Cod = 4444 and Itens_Cod in (35, 36)"));
    }

    [Fact]
    public void Sacrifice_feeds_the_reserves_into_the_slot()
    {
        Sql("update Personagem_equipeluta1 set EquipeLuta_nome = 'Goku', EquipeLuta_ataque = 1000, EquipeLuta_defesa = 800, EquipeLuta_ki = 300, EquipeLuta_hp = 5000, EquipeLuta_pontos = 100 where Conta_Cod = 4444");
        Sacrificio(1);
        Player.Step("realizaSacrificio.executar");
        Assert.Equal("Os Personagens foram sacrificados e Goku ficou mais forte!", TextOf("finalizaSacrificio_2"));
        // Goku gains 154, 118, 77, 770 and 21 on attack, defense, ki, HP and points, against
        // reserve totals of 220, 170, 110, 1100 and 30. Both reserves are removed.
        Assert.Equal("1154 918 377 5770 121 3226", Scalar("select EquipeLuta_ataque || ' ' || EquipeLuta_defesa || ' ' || EquipeLuta_ki || ' ' || EquipeLuta_hp || ' ' || EquipeLuta_pontos || ' ' || EquipeLuta_poder_luta from Personagem_equipeluta1"));
        Assert.Equal(0L, Scalar("select count(*) from Personagem_equipe where Conta_Cod = 4444"));
    }

    [Fact]
    public void Stamina_cost_comes_off_the_account()
    {
        Sql("update Conta set Conta_Stamina = 20 where Conta_Cod = 4444");
        Login();
        Player.Step("diminuiPontos.qtdePontosDiminuir=5");
        Player.Step("diminuiPontos");
        // 20 stamina less the 5 set through qtdePontosDiminuir leaves 15.
        Assert.Equal(15L, Scalar("select Conta_Stamina from Conta where Conta_Cod = 4444"));
    }

    [Fact]
    public void Rankings_list_the_accounts_and_the_top_fighters()
    {
        Sql("update Conta set Conta_PontosConta = 120 where Conta_Cod = 4444");
        Sql("update Conta set Conta_PontosConta = 900 where Conta_Cod = 4400");
        Sql("insert into Conta (Conta_Cod, Conta_NomeEquipe, Conta_PontosConta, Conta_QtdeVitoria) values (4500, 'Tigres', 300, 3), (4600, 'Leoes', 500, 5), (4410, 'Casa', 0, 7), (4700, 'Zero', 0, 0)");
        Sql("insert into Personagem_equipeluta1 (EquipeLuta_nome, EquipeLuta_poder_luta, Dragon_Cod, Conta_Cod) values ('Goku', 15000, 1, 4500), ('Vegeta', 22000, 2, 4600)");
        Login();
        Player.Step("Rank_Geral");
        Player.Step("Rank_PVP");
        Player.Step("Rank_Top_Perso");
        // Accounts 4400 and 4410 are absent from both lists, although 4400 has the most points and
        // 4410 the most wins.
        Assert.Equal("\n1 º Lugar: Leoes - 500 pontos\n2 º Lugar: Tigres - 300 pontos\n3 º Lugar: Os Z - 120 pontos", EngineHost.All<Rank_Geral>().First().textoRank.text);
        Assert.Equal("\n1 º Lugar: Leoes - 5 vitórias\n2 º Lugar: Tigres - 3 vitórias", EngineHost.All<Rank_PVP>().First().textoRank.text);
        // Fighters are ordered by fighting power and printed with a thousands separator, so 22000
        // shows as 22,000, beside their team's name.
        Assert.Equal("Vegeta 22,000 Leoes", TextOf("nomePerso01") + " " + TextOf("poderPerso01") + " " + TextOf("nomeEquipe01"));
        Assert.Equal("Goku 15,000 Tigres", TextOf("nomePerso02") + " " + TextOf("poderPerso02") + " " + TextOf("nomeEquipe02"));
    }

    // Gates and branches

    [Fact]
    public void Fusion_without_the_items_refuses()
    {
        SetItem(4444, 35, 1);
        Fusao();
        Player.Step("realizarFusao.executar");
        Assert.Equal("Não possui os itens da fusão", TextOf("pnlConfirmaTroca_5"));
        // With item 36 missing, both reserves and the single item 35 stay.
        Assert.Equal(2L, Scalar("select count(*) from Personagem_equipe where Conta_Cod = 4444"));
        Assert.Equal(1L, Scalar("select ItensMeu_Qtde from Meus_Itens where Conta_Cod = 4444 and Itens_Cod = 35"));
    }

    [Fact]
    public void Fusion_fuses_only_a_picked_pair_with_its_totals()
    {
        SetItem(4444, 35, 5);
        SetItem(4444, 36, 5);
        Fusao(false);
        Player.Step("realizarFusao.executar");
        // Without a picked pair nothing fuses, and the names and counts stay as seeded.
        Assert.Equal("Kid Goten,Kid Trunks / 5,5", EquipeEItens());

        Restart();
        TelaFusao(true);
        // Cancelling after picking clears the pair, so executar then changes nothing.
        Player.Step("cancelaPontos.cancelar");
        Player.Step("realizarFusao.executar");
        Assert.Equal("Kid Goten,Kid Trunks / 5,5", EquipeEItens());

        Restart();
        TelaFusao(true);
        Player.Step("realizarFusao.executar");
        // executar runs twice, yet only one fusion happens and each item drops only from 5 to 4.
        Player.Step("realizarFusao.executar");
        Assert.Equal("Gotenks / 4,4", EquipeEItens());
    }

    [Fact]
    public void Paid_sacrifice_takes_10000_ZSilver()
    {
        Sql("update Conta set Conta_ZSilver = 15000 where Conta_Cod = 4444");
        Sacrificio(2);
        Player.Step("realizaSacrificio.executarSkill");
        // The paid path takes 10000, so 15000 leaves 5000, and both reserves are consumed.
        Assert.Equal(5000L, Scalar("select Conta_ZSilver from Conta where Conta_Cod = 4444"));
        Assert.Equal(0L, Scalar("select count(*) from Personagem_equipe where Conta_Cod = 4444"));
    }

    [Fact]
    public void Paid_sacrifice_without_ZSilver_refuses()
    {
        Sql("update Conta set Conta_ZSilver = 9999 where Conta_Cod = 4444");
        Sacrificio(2);
        Player.Step("realizaSacrificio.executarSkill");
        // 9999 is one short of 10000, so nothing is charged or removed.
        Assert.Equal("Não possui 10.000 ZSilvers", TextOf("pnlConfirmaTroca_5"));
        Assert.Equal(9999L, Scalar("select Conta_ZSilver from Conta where Conta_Cod = 4444"));
        Assert.Equal(2L, Scalar("select count(*) from Personagem_equipe where Conta_Cod = 4444"));
    }

    [Fact]
    public void Sacrifice_of_a_slot_in_training_refuses()
    {
        Sql("update Personagem_equipeluta1 set EquipeLuta_nome = 'Goku', EquipeLuta_FormaEspecial = 1 where Conta_Cod = 4444");
        Sacrificio(1);
        Assert.Equal("Personagem está Treinando na Sala do Tempo", TextOf("persoInfo_3"));
        // A slot with EquipeLuta_FormaEspecial = 1 counts as training: the message shows and the
        // reserve panel stays hidden.
        Assert.False(EngineHost.All<selecionaSacrifcio>().First().persoReserva.activeSelf);
    }
}
