/*
 * Redeems promo codes on the Promo screen for account 4444 and checks which result panel opens and
 * what the code wrote. Entrar seeds the counter in Conta_QtdeDerrota, the points and item 74,
 * hides the panels, sets codAcc and opens the screen. Resgatar then sets the code and claims it.
 */
using UnityEngine;
using Xunit;

public class PromoTests : World
{
    // Logs in account 4444 with its own counter and points, the scene's result panels hidden, and opens the Promo screen.
    void Entrar(int contador, int pontos)
    {
        Sql("update Conta set Conta_Sexo = 'Dialogo002', Conta_NomeEquipe = 'Os Z', Conta_QtdeDerrota = " + contador + ", Conta_PontosConta = " + pontos + " where Conta_Cod = 4444");
        SetItem(4444, 74, 5);
        Player.Step("Login_Menu");
        Player.Step("Login_Menu.User");
        // Children 11 to 13 are the failure, success and refused-account panels; hiding them first
        // makes each activeSelf check reflect only this claim.
        for (int i = 11; i <= 13; i++) GameObject.Find("pnlSistemas_Conta").transform.GetChild(i).gameObject.SetActive(false);
        // codAcc is set before Promo opens; with 1049 here, account 4444 counts as not in codAcc.
        Player.Step("Promo.codAcc=1049");
        Player.Step("Promo");
    }

    void Resgatar(string codigo)
    {
        Player.Step("Promo.promo=" + codigo);
        Player.Step("Promo.resgatar");
    }

    static bool Painel(int filho) { return GameObject.Find("pnlSistemas_Conta").transform.GetChild(filho).gameObject.activeSelf; }

    long Conta(string coluna) { return (long)Scalar("select " + coluna + " from Conta where Conta_Cod = 4444"); }

    long Item(int conta, int item) { return (long)Scalar("select ItensMeu_Qtde from Meus_Itens where Conta_Cod = " + conta + " and Itens_Cod = " + item); }

    [Fact]
    public void Character_code_pays_gives_the_six_characters_and_moves_the_counter()
    {
        Sql("insert into PersonagemRank values (1, 'C')");
        foreach (int cod in new[] { 663, 50, 640, 2221, 2204, 895 }) Sql("insert into Dragon_List (Dragon_Cod, Dragon_nome, Rank_Cod) values (" + cod + ", 'P" + cod + "', 1)");
        Entrar(4, 0);
        Resgatar("CSKAME");
        Assert.True(Painel(12));
        // From a counter of 4, CSKAME adds 30 to reach 34, pays 1000 ZGold and raises item 74 from
        // 5 to 55.
        Assert.Equal(34, Conta("Conta_QtdeDerrota"));
        Assert.Equal(1000, Conta("Conta_ZGold"));
        Assert.Equal(55, Item(4444, 74));
        // The six characters must be exactly the Dragon_List rows seeded above, each named P plus
        // its code and at level 1.
        Assert.Equal(6L, Scalar("select count(*) from Personagem_equipe where Conta_Cod = 4444 and Equipe_nome = 'P' || Dragon_Cod and Equipe_level = 1"));
    }

    [Fact]
    public void Code_past_its_counter_limit_shows_failure_and_writes_nothing()
    {
        Entrar(1, 0);
        Resgatar("WORLDZ");
        // A counter of 1 puts WORLDZ past its limit: panel 11 opens and neither the counter nor
        // ZGold moves.
        Assert.True(Painel(11));
        Assert.False(Painel(12));
        Assert.Equal(1, Conta("Conta_QtdeDerrota"));
        Assert.Equal(0, Conta("Conta_ZGold"));
    }

    [Fact]
    public void Account_not_in_codAcc_is_refused()
    {
        Entrar(0, 0);
        Resgatar("ANTIGO00001143");
        Assert.True(Painel(13));
        Assert.False(Painel(12));
        Assert.Equal(0, Conta("Conta_QtdeDerrota"));
        Assert.Equal(0, Conta("TpConta_Cod"));
        Assert.Equal(0L, Scalar("select count(*) from Personagem_equipe where Conta_Cod = 4444"));
    }

    [Fact]
    public void Moderator_code_without_the_points_is_refused()
    {
        Entrar(0, 75000);
        Resgatar("MODE@");
        Assert.True(Painel(11));
        Assert.Equal("Os Z", Scalar("select Conta_NomeEquipe from Conta where Conta_Cod = 4444"));
        Assert.Equal(0, Item(4400, 49));
    }

    [Fact]
    public void Moderator_code_with_the_points_tags_the_team()
    {
        // 75000 points are refused and 80000 accepted. On success the team name gains the [MOD]
        // prefix and account 4400's item 49 is set to 999.
        Entrar(0, 80000);
        Resgatar("MODE@");
        Assert.True(Painel(12));
        Assert.Equal("[MOD]Os Z", Scalar("select Conta_NomeEquipe from Conta where Conta_Cod = 4444"));
        Assert.Equal(999, Item(4400, 49));
    }
}
