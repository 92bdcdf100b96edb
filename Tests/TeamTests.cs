using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Team and characters: team overview, character sheets, slot fighters, swap, cards, equipment.
public class TeamTests : World
{
    // The account logs in with a team of six, one reserve, two cards and two items (input rows).
    void Login()
    {
        Sql("update Conta set Conta_Sexo = 'Dialogo002', Conta_NomeEquipe = 'Os Z', Conta_Zenis = 1500, Conta_ZSilver = 30, Conta_ZGold = 7, Conta_DataVipTermino = '2030-01-01' where Conta_Cod = 4444;" +
            "insert into PersonagemRank values (1, 'Rank C'), (3, 'Rank A'), (12, 'Rank SS');" +
            "insert into Dragon_List values (1, 'Goku', 3, 0, 0, 0, 0, 0, 1, 2, 3, 4, 0, 0, 0), (2, 'Vegeta', 1, 0, 0, 0, 0, 0, 1, 2, 3, 4, 0, 0, 0), (3, 'Kuririn', 1, 0, 0, 0, 0, 0, 1, 2, 3, 4, 0, 0, 0)," +
            " (14, 'Gohan', 3, 0, 0, 0, 0, 0, 1, 2, 3, 4, 0, 0, 0), (25, 'Trunks', 12, 0, 0, 0, 0, 0, 1, 2, 3, 4, 0, 0, 0), (106, 'Bardock', 12, 0, 0, 0, 0, 0, 1, 2, 3, 4, 0, 0, 0), (20, 'Piccolo', 3, 0, 0, 0, 0, 0, 1, 2, 3, 4, 0, 0, 0);" +
            "insert into Habilidades values (1, 'Soco', 'Um soco', 100, 0), (2, 'Kamehameha', 'Onda', 900, 40), (3, 'Voo', 'Voa', 0, 0), (4, 'Genki Dama', 'Esfera', 5000, 300);" +
            "insert into LojaVip values (7, 'Lider Saiyajin', '+10% ataque', 0, 0);" +
            "update Personagem_equipeluta1 set EquipeLuta_nome = 'Goku', EquipeLuta_ataque = 1000, EquipeLuta_defesa = 800, EquipeLuta_ki = 600, EquipeLuta_hp = 5000, EquipeLuta_poder_luta = 9000, EquipeLuta_level = 10, EquipeLuta_medalha_ouro = 7, Dragon_Cod = 1, EquipeLuta_cod = 11;" +
            "update Personagem_equipeluta2 set EquipeLuta_nome = 'Vegeta', EquipeLuta_poder_luta = 8000, Dragon_Cod = 2;" +
            "update Personagem_equipeluta3 set EquipeLuta_nome = 'Kuririn', EquipeLuta_poder_luta = 1200, Dragon_Cod = 3;" +
            "update Personagem_equipeluta4 set EquipeLuta_nome = 'Gohan', EquipeLuta_poder_luta = 6000, Dragon_Cod = 14;" +
            "update Personagem_equipeluta5 set EquipeLuta_nome = 'Trunks', EquipeLuta_poder_luta = 7000, Dragon_Cod = 25;" +
            "update Personagem_equipeluta6 set EquipeLuta_nome = 'Bardock', EquipeLuta_poder_luta = 7500, Dragon_Cod = 106;" +
            "insert into Personagem_equipe values (201, 'Piccolo', 750, 700, 300, 4200, 6500, 1, 6, 40, 2, 1, 0, 0, 0, 0, 20, 4444, 5);" +
            "insert into CardsLista values (5, 'Card Piccolo', 'Imagens/Card_0005', 20, 10, 300, 200, 100, 3);" +
            "insert into MeusCards values (31, 12, 5, 4444);" +
            "insert into Equipamentos values (3, 'Armadura', 10, 20, 5, 30), (8, 'Bracelete', 50, 50, 50, 50);" +
            "insert into Meus_Equipamentos values (41, 1, 3, 4444), (42, 1, 8, 4444);");
        Player.Step("Login_Menu");
        Player.Step("Login_Menu.User");
    }

    // The swap screen: slot 1, then the reserve's card.
    static void PickTheReserveForSlot1()
    {
        Player.Step("Personagens_Troca");
        Player.Step("realizaTroca");
        Player.Step("Sacrificio");
        Player.Step("selecionaTroca.posicaoPersonagemEquipe=1");
        Player.Step("selecionaTroca");
        Player.Step("selecionaTroca.chamarSelecao");
        Player.Step("Perso_0/Value.debugar");
    }

    static bool Active(string objectName, int child)
    {
        return GameObject.Find(objectName).transform.GetChild(child).gameObject.activeSelf;
    }

    // Jobs

    [Fact]
    public void Team_overview_shows_the_account_and_the_six_slots()
    {
        Login();
        Player.Step("MinhaEquipe");
        Assert.Equal("Os Z", TextOf("nomeEquipe"));
        Assert.Equal("4444", TextOf("mundoID"));
        Assert.Equal("1500", TextOf("zenis"));
        Assert.Equal("2030-01-01", TextOf("dataTerminoVip"));
        Assert.Equal("Goku", TextOf("nomePerso1"));
        Assert.Equal("7500", TextOf("poderPerso6"));
        Assert.Equal("Rank/Letra_Rank_012", GameObject.Find("rank06").GetComponent<Image>().sprite.name);
        Assert.Equal(106, Dados._perso6);
    }

    [Fact]
    public void Slot_1_sheet_shows_stats_skills_and_the_leader_skill()
    {
        Login();
        Player.Step("Personagem01");
        Assert.Equal("5,000", TextOf("HPPerso1"));
        Assert.Equal("Rank A", TextOf("rankPerso1"));
        Assert.Equal("Kamehameha", TextOf("nomeSkill2"));
        Assert.Equal(" <b>Consumo Ki: </b>300", TextOf("descricaoSkill4"));
        Assert.Equal("Lider Saiyajin", TextOf("pnlHabilidade_2"));
        Assert.Equal(1000m, Dados_Personagem_01._persoAtaque);
    }

    [Theory]
    [InlineData("Personagem02", "Vegeta", "Rank C")]
    [InlineData("Personagem03", "Kuririn", "Rank C")]
    [InlineData("Personagem04", "Gohan", "Rank A")]
    [InlineData("Personagem05", "Trunks", "Rank SS")]
    [InlineData("Personagem06", "Bardock", "Rank SS")]
    public void Slot_sheets_2_to_6_show_their_fighter(string screen, string name, string rank)
    {
        Login();
        Player.Step(screen);
        Assert.Equal(name, TextOf("nomePerso1"));
        Assert.Equal(rank, TextOf("rankPerso1"));
        Assert.Equal("Genki Dama", TextOf("nomeSkill4"));
    }

    [Theory]
    [InlineData("GeraPersonagem01", "Dados._perso1=1", "Batalha/Guerreiros/0001")]
    [InlineData("GeraPersonagem02", "Dados._perso2=2", "Batalha/Guerreiros/0002")]
    [InlineData("GeraPersonagem03", "Dados._perso3=3", "Batalha/Guerreiros/0003")]
    [InlineData("GeraPersonagem04", "Dados._perso4=14", "Batalha/Guerreiros/0014")]
    [InlineData("GeraPersonagem05", "Dados._perso5=25", "Batalha/Guerreiros/0025")]
    [InlineData("GeraPersonagem06", "Dados._perso6=106", "Batalha/Guerreiros/0106")]
    public void Training_screen_places_the_slot_fighter(string screen, string slot, string prefab)
    {
        Player.Step(slot);
        Player.Step(screen);
        Assert.StartsWith(prefab, GameObject.Find("Personagem_Aqui").transform.GetChild(0).name);
    }

    [Fact]
    public void Swap_exchanges_the_slot_and_the_reserve()
    {
        Login();
        Sql("update Personagem_equipeluta1 set EquipeLuta_medalha_prata = 8");
        PickTheReserveForSlot1();
        Assert.Equal("Deseja realmente Trocar GOKU por Piccolo", TextOf("pnlConfirmaTroca_2"));
        Player.Step("realizaTroca.executar");
        Assert.Equal("Piccolo20/4200", Scalar("select EquipeLuta_nome || Dragon_Cod || '/' || EquipeLuta_hp from Personagem_equipeluta1"));
        Assert.Equal("Goku1/5000/8", Scalar("select Equipe_nome || Dragon_Cod || '/' || Equipe_hp || '/' || Equipe_medalha_prata from Personagem_equipe where Equipe_cod = 201"));
    }

    [Fact]
    public void Cards_show_the_details_and_open_the_exchange()
    {
        Login();
        Player.Step("meusCards");
        Player.Step("Perso_0/selecionarCard.debugar");
        Assert.Equal("Card Piccolo", TextOf("meuCard_1"));
        Assert.Equal("12", TextOf("meuCard_5_0"));
        Assert.Equal("10", TextOf("meuCard_6_0"));
        GameObject.Find("Testando").transform.GetChild(0).gameObject.SetActive(false);
        Player.Step("Perso_0/selecionarCard.abrirTroca");
        Assert.True(Active("Testando", 0));
        Assert.False(Active("Card", 0));
        Assert.Equal(20, ganhaPersonagemCard.codPerso);
    }

    [Fact]
    public void Equipping_adds_the_bonuses_to_slot_1()
    {
        Login();
        Player.Step("Dados_Batalha._Perso01_Cod=11"); // slot 1's fighter, as the last fight loaded it
        Player.Step("chamarEquips");
        Player.Step("chamarEquips.abrirTela");
        Player.Step("mostrarMeusEquips");
        Player.Step("Perso_0/selecionarEquip.debugar");
        Assert.Equal("20 %", TextOf("meuCard_3_0"));
        Player.Step("Perso_0/selecionarEquip.abrirTroca");
        Assert.Equal("1200/1040/630/5500/3", Scalar("select EquipeLuta_ataque || '/' || EquipeLuta_defesa || '/' || EquipeLuta_ki || '/' || EquipeLuta_hp || '/' || EquipeLuta_medalha_prata from Personagem_equipeluta1"));
        Assert.Equal(0L, Scalar("select count(*) from Meus_Equipamentos where EquipMeu_Cod = 41"));
    }

    // Gates and branches

    [Fact]
    public void Slot_1_over_the_limits_is_banned()
    {
        Login();
        Sql("update Personagem_equipeluta1 set EquipeLuta_hp = 200000000000000000");
        Player.Step("Personagem01");
        int banir = Promo.banir;
        Player.Step("Promo.banir=0");
        Assert.Equal(2, banir);
        Assert.Contains("Tela_Inicial", EngineHost.ScenesLoaded);
    }

    [Fact]
    public void Slot_1_skill_points_are_capped_at_24999()
    {
        Login();
        Sql("update Personagem_equipeluta1 set EquipeLuta_PontosAdicionais = 30000");
        Player.Step("Personagem01");
        Assert.Equal(24999L, Scalar("select EquipeLuta_PontosAdicionais from Personagem_equipeluta1"));
    }

    [Fact]
    public void Swap_is_refused_for_a_slot_in_training()
    {
        Login();
        Sql("update Personagem_equipeluta2 set EquipeLuta_FormaEspecial = 1");
        Player.Step("Personagens_Troca");
        Player.Step("selecionaTroca.posicaoPersonagemEquipe=2");
        Player.Step("selecionaTroca");
        Player.Step("selecionaTroca.chamarSelecao");
        Assert.Equal("Personagem está Treinando na Sala do Tempo", TextOf("persoInfo_3"));
        Assert.False(GameObject.Find("selecionaTroca").GetComponent<selecionaTroca>().persoReserva.activeSelf);
    }

    [Fact]
    public void Swap_with_an_unreadable_reserve_row_changes_neither_row()
    {
        Login();
        Sql("update Personagem_equipe set Equipe_level = null");
        PickTheReserveForSlot1();
        Player.Step("realizaTroca.executar");
        Assert.Equal("Goku/10", Scalar("select EquipeLuta_nome || '/' || EquipeLuta_level from Personagem_equipeluta1"));
        Assert.Equal("Piccolo/4200", Scalar("select Equipe_nome || '/' || Equipe_hp from Personagem_equipe"));
    }

    [Fact]
    public void Too_few_cards_keep_the_exchange_closed()
    {
        Login();
        Sql("update MeusCards set CardM_Qtde = 3");
        Player.Step("meusCards");
        Player.Step("Perso_0/selecionarCard.debugar");
        Player.Step("Perso_0/selecionarCard.abrirTroca");
        Assert.True(Active("Card", 0));
        Assert.False(Active("meuCard", 7));
    }

    [Fact]
    public void Equipping_over_an_equipped_item_gives_it_back()
    {
        Login();
        Sql("update Personagem_equipeluta1 set EquipeLuta_medalha_prata = 3; delete from Meus_Equipamentos where EquipMeu_Cod = 41");
        Player.Step("Dados_Batalha._Perso01_Cod=11");
        Player.Step("mostrarMeusEquips");
        Player.Step("Perso_0/selecionarEquip.debugar");
        Player.Step("Perso_0/selecionarEquip.abrirTroca");
        Assert.Equal(8L, Scalar("select EquipeLuta_medalha_prata from Personagem_equipeluta1"));
        Assert.Equal("3/0", Scalar("select group_concat(Equip_Cod || '/' || EquipMeu_Qtde) from Meus_Equipamentos"));
    }
}
