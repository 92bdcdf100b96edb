using System.Linq;
using Xunit;

public class SummonsTests : World
{
    void Entrar()
    {
        Sql("update Conta set Conta_Sexo = 'Dialogo002' where Conta_Cod = 4444");
        Player.Step("Login_Menu");
        Player.Step("Login_Menu.User");
    }

    long Qtde(int item)
    {
        return (long)Scalar("select ItensMeu_Qtde from Meus_Itens where Conta_Cod = 4444 and Itens_Cod = " + item);
    }

    long Conta(string coluna)
    {
        return (long)Scalar("select " + coluna + " from Conta where Conta_Cod = 4444");
    }

    static string Lista(int cod, int n)
    {
        return string.Join(",", Enumerable.Repeat(cod, n));
    }

    // Goku (7, rank SSR) with skills 11, 12 and 14: the character every draw list below holds.
    void Goku()
    {
        Sql("insert into PersonagemRank values (3, 'SSR')");
        Sql("insert into Dragon_List values (7, 'Goku', 3, 100, 90, 80, 1000, 5000, 11, 12, 0, 14, 0, 0, 0)");
        Sql("insert into Habilidades values (11, 'Kamehameha', 'Onda', 50, 10), (12, 'Kaioken', 'Aumenta o poder', 20, 5), (14, 'Genki', 'Esfera', 80, 30)");
    }

    // --- DNA (Usar_DNA with the planet's list on valores) ---

    void Dna(int qtde, string botao)
    {
        Goku();
        SetItem(4444, 58, qtde);
        Entrar();
        Player.Step("Dados._meuPlaneta=2");
        Player.Step("Planeta_Saiyan.codDNA=51,52,53,54,55,56,57,58");
        Player.Step("Planeta_Saiyan.DNA_008=" + Lista(7, 25));
        Player.Step("Usar_DNA.codItem=58");
        Player.Step("Usar_DNA");
        Player.Step("Usar_DNA." + botao);
    }

    [Fact]
    public void Dna_draws_a_character_into_the_team_and_spends_the_dna()
    {
        Dna(150, "verificaQtde08");
        Assert.Equal(50, Qtde(58));
        Assert.Equal("Goku", (string)Scalar("select Equipe_nome from Personagem_equipe where Conta_Cod = 4444 and Dragon_Cod = 7"));
        Assert.Equal("Goku", TextOf("nomePersonagem"));
        Assert.Equal("5000", TextOf("poderLutaPersonagem"));
        Assert.Equal("SSR", TextOf("raridadePersonagem"));
        Assert.Equal("Kaioken", TextOf("Menu_Habilidades_5"));
        Assert.Equal("Genki", TextOf("Menu_Habilidades_9"));
    }

    [Fact]
    public void Dna_without_enough_dna_draws_nothing()
    {
        Dna(99, "verificaQtde08");
        Assert.Equal(99, Qtde(58));
        Assert.Equal(0L, Scalar("select count(*) from Personagem_equipe"));
    }

    // --- Premium summon (Usar_Premium_002 with Personagem_Premium on valores) ---

    void Premium(int zgold, string botao)
    {
        Goku();
        Sql("update Conta set Conta_ZGold = " + zgold + " where Conta_Cod = 4444");
        Entrar();
        Player.Step("Personagem_Premium.PremiumPequeno_002=" + Lista(7, 28));
        Player.Step("Personagem_Premium.PremiumGrande_002=" + Lista(7, 69));
        Player.Step("Usar_Premium_002");
        Player.Step("Usar_Premium_002." + botao);
    }

    [Fact]
    public void Premium_summon_draws_a_character_for_zgold()
    {
        Premium(400, "verificaQtde02");
        Assert.Equal(50, Conta("Conta_ZGold"));
        Assert.Equal(1L, Scalar("select count(*) from Personagem_equipe where Conta_Cod = 4444 and Dragon_Cod = 7"));
        Assert.Equal("Goku", TextOf("nomePersonagem"));
    }

    [Fact]
    public void Premium_summon_without_enough_zgold_draws_nothing()
    {
        Premium(99, "verificaQtde01");
        Assert.Equal(99, Conta("Conta_ZGold"));
        Assert.Equal(0L, Scalar("select count(*) from Personagem_equipe"));
    }

    // --- Shenlong's wish (Pedido_Botao / Pedido_Escolher) ---

    void Esferas()
    {
        Sql("update Meus_Itens set ItensMeu_Qtde = 1 where Conta_Cod = 4444 and Itens_Cod between 40 and 46");
        Entrar();
    }

    [Fact]
    public void Shenlong_wish_spends_the_dragon_balls_and_pays_zgold()
    {
        Esferas();
        Player.Step("Pedido_Botao");
        Player.Step("Pedido_Botao.Shenlong");
        Player.Step("Pedido_Escolher.tipoPedido=1");
        Player.Step("Pedido_Escolher");
        Player.Step("Pedido_Escolher.FazerPedido");
        Assert.Equal(0L, Scalar("select sum(ItensMeu_Qtde) from Meus_Itens where Conta_Cod = 4444 and Itens_Cod between 40 and 46"));
        Assert.Equal(400, Conta("Conta_ZGold"));
    }

    [Fact]
    public void Super_wish_pays_points_to_the_team_and_keeps_the_balls()
    {
        Esferas();
        Player.Step("Pedido_Escolher.tipoPedido=3");
        Player.Step("Pedido_Escolher");
        Player.Step("Pedido_Escolher.SuperFazerPedido");
        Assert.Equal(7L, Scalar("select sum(ItensMeu_Qtde) from Meus_Itens where Conta_Cod = 4444 and Itens_Cod between 40 and 46"));
        Assert.Equal(1000000000L, Scalar("select EquipeLuta_pontos from Personagem_equipeluta6 where Conta_Cod = 4444"));
    }

    // --- Genkidama (Genkidama / Escolha_Genkidama) ---

    void Energia(int energia)
    {
        SetItem(4444, 34, energia);
        Entrar();
        Player.Step("Genkidama");
        Player.Step("Escolha_Genkidama.tipoPedido=1");
        Player.Step("Escolha_Genkidama.valorEnergia=200");
        Player.Step("Escolha_Genkidama");
        Player.Step("Escolha_Genkidama.FazerPedido");
    }

    [Fact]
    public void Genkidama_spends_the_energy_and_pays_zenis()
    {
        Energia(300);
        Assert.Equal("300", TextOf("energiaQtdeGenkidama"));
        Assert.Equal(100, Qtde(34));
        Assert.Equal(5000, Conta("Conta_Zenis"));
        Assert.Equal("Você Ganhou 5000 Zenis", TextOf("ganho"));
    }

    [Fact]
    public void Genkidama_without_enough_energy_pays_nothing()
    {
        Energia(150);
        Assert.Equal(150, Qtde(34));
        Assert.Equal(0, Conta("Conta_Zenis"));
    }

    // --- Event and army exchanges (ItemEvento / Verifica_Trabalho / GanhaItemPadrao) ---

    void Troca(int item, int qtde, int valorQtde, string abre, string botao)
    {
        SetItem(4444, item, qtde);
        Entrar();
        Player.Step(abre);
        Player.Step("GanhaItemPadrao.valorQtde=" + valorQtde);
        Player.Step("GanhaItemPadrao.quaisItens=" + Lista(47, 11));
        Player.Step("GanhaItemPadrao");
        Player.Step("GanhaItemPadrao." + botao);
    }

    [Fact]
    public void Event_exchange_spends_event_items_and_pays_the_prize()
    {
        Troca(89, 250, 100, "ItemEvento", "ChamarVerificacao");
        Assert.Equal(150, Qtde(89));
        Assert.Equal(25, Qtde(47));
        Assert.Equal("150", UnityEngine.GameObject.Find("GameController").GetComponent<ItemEvento>().energiaSantaClaus.text);
    }

    [Fact]
    public void Event_exchange_with_too_few_event_items_pays_nothing()
    {
        Troca(89, 50, 100, "ItemEvento", "ChamarVerificacao");
        Assert.Equal(50, Qtde(89));
        Assert.Equal(0, Qtde(47));
    }

    [Fact]
    public void Army_exchange_spends_army_points_and_pays_by_mission_level()
    {
        Troca(4, 6000, 5000, "Verifica_Trabalho", "ChamarVerificacaoArmy");
        Assert.Equal(1000, Qtde(4));
        Assert.Equal(3, Qtde(47));
        Assert.Equal("1X", TextOf("painelItem_0_3_0"));
    }
}
