/*
 * Ends a battle on the victory or defeat path. It records the result through the Vitoria component
 * on the GameController object and, after a victory, decides which continue buttons the result
 * panel shows. Wins are counted in the static Inicio_Batalha._contaVerifica. Past 50 wins, unless
 * ItemVip.qtdeNivelVippoints is at least 10000, the panel switches to its thirteenth child, which
 * adsMob makes clickable three seconds later. When Vitoria.tipoMoeda is 4, it also loads the next
 * enemy from the Inimigos table into the static Dados_Batalha fields and scales its stats.
 */
using UnityEngine;
using System.Data;
using Mono.Data.SqliteClient;
using UnityEngine.UI;

public partial class Ataque_Magia : MonoBehaviour {

    public void gravar()
    {
        GameObject.FindGameObjectWithTag("GameController").GetComponent<Vitoria>().salvarVitoria();
        BotaoCancel.SetActive(true);

        GameObject.Find("btAtacar").GetComponent<Ataque_Normal>().gerarRecompesas();

        // Resets this before the continue logic, and gravarDerrota does the same, so neither
        // outcome carries the value into the next fight.
        Inicio_Batalha._InimigoDiminuiStatus = 0;
        // Counts every victory; the check below reads the value after this increment, so the 51st
        // win is the first to take the else branch.
        Inicio_Batalha._contaVerifica += 1;

        Debug.Log("QUAL O NIVEL: " + Vitoria.tipoMoeda);
        if (Inicio_Batalha._contaVerifica <= 50 || ItemVip.qtdeNivelVippoints >= 10000)
        {
            // Continue needs enough zenis for fugir.valorCusto and Inicio_Batalha.autorizaContinue
            // set to true; otherwise all three buttons stay hidden.
            if (Vitoria.tipoMoeda <= 1)
            {
                if (Dados._zenis >= fugir.valorCusto)
                {
                    BotaoContinuar.SetActive(true);
                    BotaoContinuarWhis.SetActive(false);
                    BotaoContinuarTorre.SetActive(false);
                    if (Inicio_Batalha.autorizaContinue == false)
                    {
                        BotaoContinuar.SetActive(false);
                        BotaoContinuarWhis.SetActive(false);
                        BotaoContinuarTorre.SetActive(false);
                    }
                }
                else
                {
                    BotaoContinuar.SetActive(false);
                    BotaoContinuarWhis.SetActive(false);
                    BotaoContinuarTorre.SetActive(false);
                }
            }

            // Sets up a fresh six-enemy sequence, starting with the first one.
            if (Vitoria.tipoMoeda == 4)
            {
                Inicio_Batalha.qtdeInimigosVivos = 6;
                Inicio_Batalha.qualInimigoEstaLutando = 1;

                // Levels 1 to 12 each map to one enemy code, and every level from 13 up uses 656.
                // A level of 0 or less matches no branch, so _Inimigo_Cod keeps its previous
                // value.
                if (Verifica_Trabalho.meuNivelmissao == 1)
                {
                    Dados_Batalha._Inimigo_Cod = 1;
                }
                if (Verifica_Trabalho.meuNivelmissao == 2)
                {
                    Dados_Batalha._Inimigo_Cod = 11;
                }
                if (Verifica_Trabalho.meuNivelmissao == 3)
                {
                    Dados_Batalha._Inimigo_Cod = 187;
                }
                if (Verifica_Trabalho.meuNivelmissao == 4)
                {
                    Dados_Batalha._Inimigo_Cod = 32;
                }
                if (Verifica_Trabalho.meuNivelmissao == 5)
                {
                    Dados_Batalha._Inimigo_Cod = 40;
                }
                if (Verifica_Trabalho.meuNivelmissao == 6)
                {
                    Dados_Batalha._Inimigo_Cod = 192;
                }
                if (Verifica_Trabalho.meuNivelmissao == 7)
                {
                    Dados_Batalha._Inimigo_Cod = 55;
                }
                if (Verifica_Trabalho.meuNivelmissao == 8)
                {
                    Dados_Batalha._Inimigo_Cod = 209;
                }
                if (Verifica_Trabalho.meuNivelmissao == 9)
                {
                    Dados_Batalha._Inimigo_Cod = 559;
                }
                if (Verifica_Trabalho.meuNivelmissao == 10)
                {
                    Dados_Batalha._Inimigo_Cod = 93;
                }
                if (Verifica_Trabalho.meuNivelmissao == 11)
                {
                    Dados_Batalha._Inimigo_Cod = 103;
                }
                if (Verifica_Trabalho.meuNivelmissao == 12)
                {
                    Dados_Batalha._Inimigo_Cod = 286;
                }
                if (Verifica_Trabalho.meuNivelmissao >= 13)
                {
                    Dados_Batalha._Inimigo_Cod = 656;
                }



                // ConectarAoServer must run first because dbconn is used right after it to create
                // the command.
                ConectarAoServer();

                IDbCommand dbcmd = dbconn.CreateCommand();
                string sqlQuery = "SELECT * FROM Inimigos " +
                                  "  WHERE Inim_Cod = " + Dados_Batalha._Inimigo_Cod;

                dbcmd.CommandText = sqlQuery;

                IDataReader reader = dbcmd.ExecuteReader();
                // If several rows match, the last one wins. If none match, every Dados_Batalha
                // field keeps its value from the earlier fight.
                while (reader.Read())
                {
                    Dados_Batalha._Inimigo_Cod = (int)reader["Inim_Cod"];
                    Dados_Batalha._Inimigo_Nome = (string)reader["Inim_Nome"];
                    Dados_Batalha._Inimigo_Fala = (string)reader["Inim_FotoCampo"];
                    Dados_Batalha._Inimigo_Ataque = (long)reader["Inim_ATK"];
                    Dados_Batalha._Inimigo_Defesa = (long)reader["Inim_DEF"];
                    // This unscaled copy is overwritten below once defense is multiplied, so the
                    // backup ends up equal to the scaled defense.
                    Dados_Batalha._Inimigo_DefesaBackup = (long)reader["Inim_DEF"];
                    Dados_Batalha._Inimigo_HP = (long)reader["Inim_HP"];
                    Dados_Batalha._Inimigo_PoderLuta = (long)reader["Inim_PoderLuta"];
                    Dados_Batalha._Inimigo_Hab01 = (int)reader["Inim_Ki"];
                    Dados_Batalha._Inimigo_Hab01_Cod = (int)reader["Inim_Ki"];
                    Dados_Batalha._Inimigo_Hab02 = (int)reader["Inim_CodEspecial"];
                    Dados_Batalha._Inimigo_Hab02_Cod = (int)reader["Inim_CodEspecial"];
                    Dados_Batalha._Inimigo_Tipo = (int)reader["Tpinimigo_Cod"];
                    Dados_Batalha._Inimigo_DropPontosTreino = (int)reader["Inim_PontosTreino"];

                    // This condition always holds inside the enclosing branch, so every loaded row
                    // is scaled. For example, ATK 100 becomes 500, HP 2000 becomes 20000, and 30
                    // training points become 60.
                    if (Vitoria.tipoMoeda == 4)
                    {
                        Dados_Batalha._Inimigo_Ataque *= 5;
                        Dados_Batalha._Inimigo_Defesa *= 5;
                        Dados_Batalha._Inimigo_DefesaBackup = Dados_Batalha._Inimigo_Defesa;
                        Dados_Batalha._Inimigo_HP *= 10;
                        Dados_Batalha._Inimigo_PoderLuta *= 5;
                        Dados_Batalha._Inimigo_DropPontosTreino *= 2;
                    }
                }
                reader.Close();
                reader = null;

                //calculo droplevel
                Dados_Batalha._Inimigo_DropLevel = 250 * Verifica_Trabalho.meuNivelmissao;


                // Works like the earlier zenis check, but also hides continue once
                // Verifica_Trabalho.qtdeBattleFreeza reaches 600, and resets that counter to 0 at
                // that point.
                if (Dados._zenis >= fugir.valorCusto)
                {
                    BotaoContinuar.SetActive(true);
                    BotaoContinuarWhis.SetActive(false);
                    BotaoContinuarTorre.SetActive(false);
                    if (Inicio_Batalha.autorizaContinue == false || Verifica_Trabalho.qtdeBattleFreeza >= 600)
                    {
                        Verifica_Trabalho.qtdeBattleFreeza = 0;
                        BotaoContinuar.SetActive(false);
                        BotaoContinuarWhis.SetActive(false);
                        BotaoContinuarTorre.SetActive(false);
                    }
                }
                else
                {
                    BotaoContinuar.SetActive(false);
                    BotaoContinuarWhis.SetActive(false);
                    BotaoContinuarTorre.SetActive(false);
                }
            }

            // Vitoria.QtdeWhis is called before Vitoria.moedasDiferentes is read. This branch and
            // the next one set only their own button and leave BotaoContinuar unchanged.
            if (Vitoria.tipoMoeda == 2)
            {
                GameObject.FindGameObjectWithTag("GameController").GetComponent<Vitoria>().QtdeWhis();
                if (Vitoria.moedasDiferentes >= 1)
                {
                    BotaoContinuarWhis.SetActive(true);
                }
                else
                {
                    BotaoContinuarWhis.SetActive(false);
                }
            }
            if (Vitoria.tipoMoeda == 3)
            {
                GameObject.FindGameObjectWithTag("GameController").GetComponent<Vitoria>().QtdeTorre();
                if (Vitoria.moedasDiferentes >= 1)
                {
                    BotaoContinuarTorre.SetActive(true);
                }
                else
                {
                    BotaoContinuarTorre.SetActive(false);
                }
            }
        }
        else
        {
            // Restarting the count means the next 50 victories go back to the normal continue
            // flow.
            Inicio_Batalha._contaVerifica = 0; //zerando contador
            PlayerPrefs.SetInt("adsMob", 0); //zerando contador
            // Invoke finds the method by its name string, so renaming adsMob would silently stop
            // the button from being enabled.
            Invoke("adsMob", 3f);

            vemAds = true;

            // Hides the panel's twelfth child and shows the thirteenth, whose button adsMob
            // unlocks after the delay.
            GameObject.Find("pnlVitoria").transform.GetChild(11).gameObject.SetActive(false);
            GameObject.Find("pnlVitoria").transform.GetChild(12).gameObject.SetActive(true);
        }
    }

    public void gravarDerrota()
    {
        // Clears the enemy status value before the defeat is saved, in the same way as on a
        // victory.
        Inicio_Batalha._InimigoDiminuiStatus = 0;
        GameObject.FindGameObjectWithTag("GameController").GetComponent<Vitoria>().salvarDerrota();
        BotaoCancelDerrota.SetActive(true);
    }

    /// <summary>
    /// Called only through the three-second Invoke in gravar, so the ad button cannot be pressed
    /// right away.
    /// </summary>
    public void adsMob()
    {
        GameObject.Find("pnlVitoria").transform.GetChild(12).GetComponent<Button>().interactable = true;
    }
}
