/*
 * Logs account 4444 in through the two Login_Menu steps and checks both outcomes. A found account
 * fills Dados with its code and team name and loads Tela_Principal. After Conta_Usuario is
 * changed, the not-found message shows and no main screen loads.
 */
using UnityEngine;
using Xunit;

public class LoginTests : World
{
    [Fact]
    public void Registered_account_logs_in_and_asks_for_the_main_screen()
    {
        Sql("update Conta set Conta_Sexo = 'Dialogo002', Conta_NomeEquipe = 'Os Z', Conta_PontosConta = 30 where Conta_Cod = 4444");
        Player.Step("Login_Menu");
        Player.Step("Login_Menu.User");
        Assert.Equal(4444, Dados._id);
        Assert.Equal("Os Z", Dados._nomeEquipe);
        Assert.Contains("Tela_Principal", EngineHost.ScenesLoaded);
    }

    [Fact]
    public void Missing_account_says_so()
    {
        Sql("update Conta set Conta_Sexo = 'Dialogo002', Conta_Usuario = 'outro' where Conta_Cod = 4444");
        Player.Step("Login_Menu");
        Player.Step("Login_Menu.User");
        Assert.Equal("Usuario Não Encontrado", TextOf("Msg"));
        Assert.DoesNotContain("Tela_Principal", EngineHost.ScenesLoaded);
    }
}
