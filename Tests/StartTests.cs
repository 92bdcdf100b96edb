using UnityEngine;
using Xunit;

public class StartTests : World
{
    [Fact]
    public void Register_gives_the_account_its_team_and_asks_for_the_main_screen()
    {
        Player.Step("Cadastro");
        Player.Step("Cadastro.selecionarNamek");
        Player.Step("Cadastro.Equipe=Guerreiros");
        Player.Step("Cadastro.finaliza");
        Assert.Equal("Guerreiros", Scalar("select Conta_NomeEquipe from Conta where Conta_Cod = 4444"));
        Assert.Equal(1L, Scalar("select Tipo_Cod from Conta where Conta_Cod = 4444"));
        Assert.Equal(361L, Scalar("select Dragon_Cod from Personagem_equipeluta1 where Conta_Cod = 4444"));
        Assert.Equal(412L, Scalar("select Dragon_Cod from Personagem_equipeluta6 where Conta_Cod = 4444"));
        Assert.Equal(1L, Scalar("select count(*) from MensagemRecebida where Item_Cod = 4444 and Conta_Cod = 1000"));
        Assert.Equal("Guerreiros", Dados._nomeEquipe);
        Assert.Contains("Tela_Principal", EngineHost.ScenesLoaded);
    }

    [Fact]
    public void Register_refuses_an_empty_team_name()
    {
        Player.Step("Cadastro");
        Player.Step("Cadastro.selecionarSaiyajin");
        Player.Step("Cadastro.finaliza");
        Assert.Equal("Preencha todos os Campos", TextOf("mensagem"));
        Assert.Equal("", Scalar("select Conta_NomeEquipe from Conta where Conta_Cod = 4444"));
        Assert.DoesNotContain("Tela_Principal", EngineHost.ScenesLoaded);
    }

    [Fact]
    public void Main_screen_shows_the_account_and_loads_the_team()
    {
        Sql("update Conta set Conta_Sexo = 'Dialogo002', Conta_NomeEquipe = 'Os Z', TpConta_Cod = 2, Conta_Zenis = 5000, Conta_ZSilver = 30, Conta_ZGold = 7 where Conta_Cod = 4444");
        Sql("update Personagem_equipeluta1 set Dragon_Cod = 367 where Conta_Cod = 4444");
        Sql("update Servidor set Serv_Resets = 3 where Serv_Cod = 0");
        Player.Step("Promo.banir=0");
        Player.Step("Login_Menu");
        Player.Step("Login_Menu.User");
        Player.Step("Selecao");
        Assert.Equal("Os Z", TextOf("nomeEquipe"));
        Assert.Equal("Novice Fighter", TextOf("ranking"));
        Assert.Equal("Vip Premium", TextOf("tipoConta"));
        Assert.Equal("5000", TextOf("zenis"));
        Assert.Equal("30", TextOf("zSilver"));
        Assert.Equal("7", TextOf("zGold"));
        Assert.Equal(367, Dados._perso1);
        Assert.Equal(3, Dados._dadosResets);
        Assert.Equal(26L, Scalar("select count(*) from Meus_Itens where Conta_Cod = 4444 and Itens_Cod between 100 and 125"));
    }

    [Fact]
    public void Wallet_shows_the_three_balances()
    {
        Sql("update Conta set Conta_Zenis = 5000, Conta_ZSilver = 30, Conta_ZGold = 7 where Conta_Cod = 4444");
        Player.Step("Dados._id=4444");
        Player.Step("Carregar_Informacoes");
        Assert.Equal("5000", TextOf("meusZenis"));
        Assert.Equal("30", TextOf("meusZSilvers"));
        Assert.Equal("7", TextOf("meusZGolds"));
    }
}
