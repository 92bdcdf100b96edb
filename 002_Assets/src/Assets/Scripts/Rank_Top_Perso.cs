/*
 * Fills five fixed slots with the strongest fighters across all accounts, read from a SQL Server
 * database through the connection string in Dados._veja. Awake opens the connection and runs
 * PersoTop once. Rows arrive in descending fighting power, and each goes to the slot matching its
 * position: the first row to the 01 fields, the fifth to the 05 fields. Each slot gets the fighter
 * name, formatted power, team name and a portrait loaded from Resources by Dragon_Cod. A slot with
 * no row keeps its scene values.
 */
using UnityEngine;
using System.Data.Odbc;
using Mono.Data.SqliteClient;
using System.Data.SqlClient;
using System;
using UnityEngine.UI;

public class Rank_Top_Perso : MonoBehaviour
{

    private string strConnection;

    public Text nomePerso01;
    public Text poderPerso01;
    public Text nomeEquipe01;
    /// <summary>
    /// Holds the sprite just loaded; every slot overwrites it, so after PersoTop it holds the last
    /// portrait set.
    /// </summary>
    public Sprite imagem1;
    public Image perso01;

    public Text nomePerso02;
    public Text poderPerso02;
    public Text nomeEquipe02;
    public Image perso02;

    public Text nomePerso03;
    public Text poderPerso03;
    public Text nomeEquipe03;
    public Image perso03;

    public Text nomePerso04;
    public Text poderPerso04;
    public Text nomeEquipe04;
    public Image perso04;

    public Text nomePerso05;
    public Text poderPerso05;
    public Text nomeEquipe05;
    public Image perso05;

    private string _linhaDeConexao;
    private SqlConnection _conecao;

    // Use this for initialization
    void Awake()
    {
        strConnection = Dados._veja;
        Debug.Log(Dados._id);
        _linhaDeConexao = strConnection;
        ConectarAoServer(_linhaDeConexao);
        PersoTop(_conecao);
    }

    private void ConectarAoServer(string LinhaDeConexao)
    {
        _conecao = new SqlConnection(LinhaDeConexao);
        _conecao.Open();

    }



    void PersoTop(SqlConnection conexao)
    {

        SqlCommand cmnd_read = conexao.CreateCommand();
        // Joins each fighter to its account for the team name, keeps accounts above code 4410 and
        // takes the five highest EquipeLuta_poder_luta values.
        String sqlQuery = "SELECT TOP 5 P.EquipeLuta_cod\n" +
                             "      ,P.EquipeLuta_nome\n" +
                             "      ,P.EquipeLuta_poder_luta\n" +
                             "      ,P.Conta_Cod\n" +
                             "      ,P.Dragon_Cod\n" +
                             "      ,C.Conta_NomeEquipe\n" +
                             "  FROM Personagem_equipeLuta1 P\n" +
                             "  INNER JOIN Conta C ON P.Conta_Cod = C.Conta_Cod\n" +
                             "  where C.Conta_cod > 4410 \n" +
                             " order by P.EquipeLuta_poder_luta desc";


        cmnd_read.CommandText = sqlQuery;
        SqlDataReader reader = cmnd_read.ExecuteReader();
        // This is the zero-based row position: 0 to 4 select slots 01 to 05. TOP 5 keeps it from
        // going past 4 inside the loop.
        int cont = 0;

        while (reader.Read())
        {
            Debug.Log("LER Personagens");

            if (cont == 0)
            {
                // Dragon_Cod must come back as a boxed int and the power as a boxed decimal, or
                // these unboxing casts throw.
                int img = (int)reader["Dragon_Cod"];
                nomePerso01.text = (string)reader["EquipeLuta_nome"];

                decimal poderLuta;
                poderLuta = (decimal)reader["EquipeLuta_poder_luta"];
                // N0 uses the current culture's group separators and no decimals; under an English
                // culture 1234567.6 shows as "1,234,568".
                string poderLutaFormatado = string.Format("{0:N0}", poderLuta);
                poderPerso01.text = poderLutaFormatado.ToString();


                nomeEquipe01.text = (string)reader["Conta_NomeEquipe"];

                // The branches zero-pad the code to four digits. For example, 7 loads
                // "Guerreiros/Guerreiro_0007", 42 loads "Guerreiro_0042", 305 loads
                // "Guerreiro_0305", and 1200 is used unpadded.
                if (img < 10)
                {
                    // Resources.Load returns null when no sprite exists at that path, which leaves
                    // the image without a sprite.
                    imagem1 = Resources.Load<Sprite>("Guerreiros/Guerreiro_000" + img);
                    perso01.sprite = imagem1;

                }
                else if (img > 9 && img < 100)
                {
                    imagem1 = Resources.Load<Sprite>("Guerreiros/Guerreiro_00" + img);
                    perso01.sprite = imagem1;
                }
                else if (img > 90 && img < 1000)
                {
                    // Only codes 100 to 999 reach this branch, because anything below 100 was
                    // taken by the branches before it.
                    imagem1 = Resources.Load<Sprite>("Guerreiros/Guerreiro_0" + img);
                    perso01.sprite = imagem1;
                }
                else
                {
                    // Codes of four or more digits need no padding.
                    imagem1 = Resources.Load<Sprite>("Guerreiros/Guerreiro_" + img);
                    perso01.sprite = imagem1;
                }
            }

            // Second row: the same steps as slot 01, written to the 02 fields.
            if (cont == 1)
            {


                int img = (int)reader["Dragon_Cod"];
                nomePerso02.text = (string)reader["EquipeLuta_nome"];

                decimal poderLuta;
                poderLuta = (decimal)reader["EquipeLuta_poder_luta"];
                string poderLutaFormatado = string.Format("{0:N0}", poderLuta);
                poderPerso02.text = poderLutaFormatado.ToString();


                nomeEquipe02.text = (string)reader["Conta_NomeEquipe"];

                if (img < 10)
                {
                    imagem1 = Resources.Load<Sprite>("Guerreiros/Guerreiro_000" + img);
                    perso02.sprite = imagem1;

                }
                else if (img > 9 && img < 100)
                {
                    imagem1 = Resources.Load<Sprite>("Guerreiros/Guerreiro_00" + img);
                    perso02.sprite = imagem1;
                }
                else if (img > 90 && img < 1000)
                {
                    imagem1 = Resources.Load<Sprite>("Guerreiros/Guerreiro_0" + img);
                    perso02.sprite = imagem1;
                }
                else
                {
                    imagem1 = Resources.Load<Sprite>("Guerreiros/Guerreiro_" + img);
                    perso02.sprite = imagem1;
                }

            }

            // Third row, written to the 03 fields, with the same casts and padding.
            if (cont == 2)
            {


                int img = (int)reader["Dragon_Cod"];
                nomePerso03.text = (string)reader["EquipeLuta_nome"];

                decimal poderLuta;
                poderLuta = (decimal)reader["EquipeLuta_poder_luta"];
                string poderLutaFormatado = string.Format("{0:N0}", poderLuta);
                poderPerso03.text = poderLutaFormatado.ToString();


                nomeEquipe03.text = (string)reader["Conta_NomeEquipe"];

                if (img < 10)
                {
                    imagem1 = Resources.Load<Sprite>("Guerreiros/Guerreiro_000" + img);
                    perso03.sprite = imagem1;

                }
                else if (img > 9 && img < 100)
                {
                    imagem1 = Resources.Load<Sprite>("Guerreiros/Guerreiro_00" + img);
                    perso03.sprite = imagem1;
                }
                else if (img > 90 && img < 1000)
                {
                    imagem1 = Resources.Load<Sprite>("Guerreiros/Guerreiro_0" + img);
                    perso03.sprite = imagem1;
                }
                else
                {
                    imagem1 = Resources.Load<Sprite>("Guerreiros/Guerreiro_" + img);
                    perso03.sprite = imagem1;
                }
            }

            // Fourth row, written to the 04 fields.
            if (cont == 3)
            {


                int img = (int)reader["Dragon_Cod"];
                nomePerso04.text = (string)reader["EquipeLuta_nome"];

                decimal poderLuta;
                poderLuta = (decimal)reader["EquipeLuta_poder_luta"];
                string poderLutaFormatado = string.Format("{0:N0}", poderLuta);
                poderPerso04.text = poderLutaFormatado.ToString();


                nomeEquipe04.text = (string)reader["Conta_NomeEquipe"];

                if (img < 10)
                {
                    imagem1 = Resources.Load<Sprite>("Guerreiros/Guerreiro_000" + img);
                    perso04.sprite = imagem1;

                }
                else if (img > 9 && img < 100)
                {
                    imagem1 = Resources.Load<Sprite>("Guerreiros/Guerreiro_00" + img);
                    perso04.sprite = imagem1;
                }
                else if (img > 90 && img < 1000)
                {
                    imagem1 = Resources.Load<Sprite>("Guerreiros/Guerreiro_0" + img);
                    perso04.sprite = imagem1;
                }
                else
                {
                    imagem1 = Resources.Load<Sprite>("Guerreiros/Guerreiro_" + img);
                    perso04.sprite = imagem1;
                }
            }

            // Fifth and last row, written to the 05 fields.
            if (cont == 4)
            {


                int img = (int)reader["Dragon_Cod"];
                nomePerso05.text = (string)reader["EquipeLuta_nome"];

                decimal poderLuta;
                poderLuta = (decimal)reader["EquipeLuta_poder_luta"];
                string poderLutaFormatado = string.Format("{0:N0}", poderLuta);
                poderPerso05.text = poderLutaFormatado.ToString();


                nomeEquipe05.text = (string)reader["Conta_NomeEquipe"];

                if (img < 10)
                {
                    imagem1 = Resources.Load<Sprite>("Guerreiros/Guerreiro_000" + img);
                    perso05.sprite = imagem1;

                }
                else if (img > 9 && img < 100)
                {
                    imagem1 = Resources.Load<Sprite>("Guerreiros/Guerreiro_00" + img);
                    perso05.sprite = imagem1;
                }
                else if (img > 90 && img < 1000)
                {
                    imagem1 = Resources.Load<Sprite>("Guerreiros/Guerreiro_0" + img);
                    perso05.sprite = imagem1;
                }
                else
                {
                    imagem1 = Resources.Load<Sprite>("Guerreiros/Guerreiro_" + img);
                    perso05.sprite = imagem1;
                }
            }




            // Advances after every row, so the next row lands in the next slot.
            cont++;
        }


        reader.Close();
        reader = null;
    }
}
