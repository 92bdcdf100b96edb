/*
 * Tests the account's small screens end to end through the World base: each test sets static
 * fields or rows, starts a scene script with Player.Step, calls one of its methods, then checks
 * screen text, database rows, PlayerPrefs or the engine host's records. A step written as
 * Type.field=value sets a field, a bare name starts that object, and Type.method calls the method.
 * The jobs come first, then the gates that block or branch them.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The account's smaller screens: e-mail, inbox, share, NPC talk, chat name, tournament loading, menu helpers, IP check.
public class AccountTests : World
{
    // Jobs

    [Fact]
    public void Email_change_saves_the_address_and_locks_the_week()
    {
        // The e-mail change writes to the row of whichever account Dados._id names, so it is set
        // first.
        Player.Step("Dados._id=4444");
        Player.Step("AtualizarEmail");
        Player.Step("AtualizarEmail.meuemail=goku@z.example");
        Player.Step("AtualizarEmail.mudarEmail");
        Assert.Equal("goku@z.example", Scalar("select Conta_Email from Conta where Conta_Cod = 4444"));
        // The trocaemail preference left at 1 is what the week-lock test further down uses to
        // disable the button.
        Assert.Equal(1, PlayerPrefs.GetInt("trocaemail"));
    }

    [Fact]
    public void Inbox_lists_the_messages_newest_first_and_marks_them_read()
    {
        // The sender's team name is set first, because the inbox shows the sender by team name
        // rather than by account code, so the line below must read De: Rivais.
        Sql("update Conta set Conta_NomeEquipe = 'Rivais' where Conta_Cod = 4445");
        // Registering the account also leaves a welcome message, which gives the inbox a second,
        // older entry to order against.
        Player.Step("Cadastro");
        Player.Step("Cadastro.selecionarNamek");
        Player.Step("Cadastro.Equipe=Guerreiros");
        Player.Step("Cadastro.finaliza");
        Sql("insert into MensagemRecebida values (null, 'Desafio', 'Venha lutar', null, null, 4444, 4445, null, 0)");
        Player.Step("Minhas_Mensagens");
        string inbox = TextOf("textoRank");
        Assert.Contains("TÍTULO:  Desafio\n De: Rivais\n Mensagem: Venha lutar", inbox);
        Assert.Contains("TÍTULO:  Bem Vindo!!", inbox);
        // The challenge was inserted after the welcome, so a smaller index means the newest
        // message is listed first.
        Assert.True(inbox.IndexOf("Desafio") < inbox.IndexOf("Bem Vindo!!"));
        // "is not 1" also counts NULLs, so every message to 4444 must have been set to exactly 1
        // when the inbox opened.
        Assert.Equal(0L, Scalar("select count(*) from MensagemRecebida where Item_Cod = 4444 and MsgE_Lida is not 1"));
    }

    [Fact]
    public void Share_opens_the_page_and_after_the_daily_reward_a_share_link()
    {
        Player.Step("Compartilhar");
        Player.Step("Compartilhar.compartilharPagina");
        // The first share call runs with the flag unset and opens the page; this second call, with
        // the flag set, must open the share link and then clear the flag again.
        Player.Step("Compartilhar.recompensaDiaria=true");
        Player.Step("Compartilhar.compartilharPagina");
        Assert.Equal("https://www.facebook.com/examplegamepage/", EngineHost.UrlsOpened[0]);
        Assert.StartsWith("https://www.facebook.com/sharer.php?u=", EngineHost.UrlsOpened[1]);
        Assert.False(Compartilhar.recompensaDiaria);
    }

    [Fact]
    public void Share_photo_saves_the_screen_as_a_png()
    {
        Player.Step("compartilharFoto");
        Player.Step("compartilharFoto.OnMouseDown");
        // Exactly one PNG must land in the data folder, so a second capture or none fails.
        Assert.Single(Directory.GetFiles(data, "*.png"));
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void Npc_shows_a_tip_and_the_talk()
    {
        Player.Step("NPC_Conversa01");
        Player.Step("conversas.textoFala=Olá, guerreiro");
        Player.Step("conversas");
        Player.Step("conversas.Conversar");
        Assert.NotEqual("", TextOf("descricaoDicas"));
        Assert.Equal("Olá, guerreiro", TextOf("textoConversa"));
        // Opening the talk must also show the talk panel, not just fill its text.
        Assert.True(GameObject.Find("conversaAbrir").activeSelf);
    }

    [Fact]
    public void Npc_battle_talk_gives_the_time_patrollers_line()
    {
        Player.Step("Dados._id=4444");
        // The patroller sum is set before TimePatroller starts, so the battle talk has a value to
        // pick its line from.
        Player.Step("TimePatroller.somandoPatroller=100");
        Player.Step("TimePatroller");
        Player.Step("conversas");
        Player.Step("conversas.ConversarBattle");
        Assert.Equal("Eu irei eliminar todos vocês!", TextOf("textoConversa"));
    }

    [Fact]
    public void Chat_name_is_the_team_name()
    {
        Player.Step("Dados._nomeEquipe=Os Z");
        Player.Step("Chat_Config");
        Assert.Equal("Os Z", GameObject.FindGameObjectWithTag("Login_Chat").GetComponent<InputField>().text);
    }

    [Fact]
    public void Tournament_loading_shows_the_universes_background()
    {
        Player.Step("Escolha_Luta_Torneio.universoEscolha=12");
        Player.Step("Loading_Torneio");
        // Universe 12 becomes the zero-padded three-digit name Torneio_012.
        Assert.Equal("Mapa/Torneio_012", GameObject.Find("fundo").GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void Cancel_closes_the_panel()
    {
        Player.Step("CancelarMenu");
        Player.Step("CancelarMenu.cancelPainel");
        Assert.False(GameObject.Find("CancelarMenu").GetComponent<CancelarMenu>().fecharPainel.activeSelf);
    }

    [Fact]
    public void Ctrl_v_makes_the_field_read_only_until_ctrl_is_released()
    {
        Player.Step("Nao_Ctrl");
        InputField field = GameObject.Find("Nao_Ctrl").GetComponent<InputField>();
        // "^v" with true presses Ctrl+V and with false releases it; the field stays read-only
        // between the two.
        Player.Step("UnityEngine.EngineHost.Key(^v,true)");
        Assert.True(field.readOnly);
        Player.Step("UnityEngine.EngineHost.Key(^v,false)");
        Assert.False(field.readOnly);
    }

    // Reaches stubs/ipecho (the checkip page's stand-in) that .ci/run starts on 127.0.0.1:18080, through http_proxy.
    [Fact]
    public void Ip_check_shows_the_addresss_first_number()
    {
        // The proxy variable is set before the script starts, so its request goes through it;
        // "127" is the part of the reported address before the first dot.
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:18080");
        Player.Step("NewBehaviourScript");
        Assert.Equal("127", TextOf("scoreText"));
        Assert.Empty(EngineHost.Errors);
    }

    // Gates and branches

    [Fact]
    public void Email_button_is_locked_for_the_week_after_a_change()
    {
        // The lock is set before the screen starts, because the button's state is decided when the
        // script runs.
        PlayerPrefs.SetInt("trocaemail", 1);
        Player.Step("AtualizarEmail");
        Assert.False(GameObject.Find("AtualizarEmail").GetComponent<Button>().interactable);
    }

    [Fact]
    public void Inbox_with_no_messages_is_empty()
    {
        Player.Step("Dados._id=4444");
        Player.Step("Minhas_Mensagens");
        // With no rows for the account the list is an empty string, and no error may be logged.
        Assert.Equal("", TextOf("textoRank"));
        Assert.Empty(EngineHost.Errors);
    }
}
