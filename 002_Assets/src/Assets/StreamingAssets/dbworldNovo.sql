-- dbworldNovo.sql: schema and first-start rows of the game's local SQLite database (dbworldNovo.db).
-- Tables and columns are those the scripts name, spelled as they spell them; declared types follow the
-- casts on read (int -> int, long -> bigint, string -> text, DateTime -> datetime).
-- Rows: only those read by a fixed key on a new install that no job creates. No game content.

CREATE TABLE Conta (
    Conta_Cod int,
    Conta_Usuario text,
    Conta_Senha text,
    Conta_Nome text,
    Conta_Email text,
    Conta_NomeEquipe text,
    Conta_Descricao text,
    Conta_Sexo text,
    Tipo_Cod int,
    TpConta_Cod int,
    Conta_PontosConta int,
    Conta_Zenis int,
    Conta_ZSilver int,
    Conta_ZGold int,
    Conta_QtdeVitoria int,
    Conta_QtdeDerrota int,
    Conta_Stamina int,
    Conta_DataVipTermino text,
    Conta_Adicional1 text,
    Conta_Adicional2 int,
    Conta_Adicional3 int
);

CREATE TABLE Meus_Itens (
    ItensMeu_Cod int,
    ItensMeu_Qtde int,
    Itens_Cod int,
    Conta_Cod int
);

-- INSERT INTO Itens VALUES (@Itens_Cod, @Itens_Foto, @Itens_nome, @Itens_descricao, @Itens_valor_compra, @Itens_valor_venda, @Tipo_Cod)
CREATE TABLE Itens (
    Itens_Cod int,
    Itens_Foto text,
    Itens_nome text,
    Itens_descricao text,
    Itens_valor_compra int,
    Itens_valor_venda int,
    Tipo_Cod int
);

CREATE TABLE Habilidades (
    Hab_Cod int,
    Hab_Nome text,
    Hab_Descricao text,
    Hab_Poder int,
    Hab_ConsumoKi int
);

CREATE TABLE Dragon_List (
    Dragon_Cod int,
    Dragon_nome text,
    Rank_Cod int,
    Dragon_ataque_ini int,
    Dragon_defesa_ini int,
    Dragon_ki_ini int,
    Dragon_hp_ini int,
    Dragon_poder_luta_ini int,
    Dragon_Hab1 int,
    Dragon_Hab2 int,
    Dragon_Hab3 int,
    Dragon_Hab4 int,
    Dragon_Forma1 int,
    Dragon_Forma2 int,
    Dragon_Forma4 int
);

-- INSERT INTO PersonagemRank VALUES (@Rank_Cod, @Rank_Nome)
CREATE TABLE PersonagemRank (
    Rank_Cod int,
    Rank_Nome text
);

-- INSERT INTO Personagem_equipe VALUES (@Equipe_cod, @EquipeLuta_nome, @EquipeLuta_ataque, @EquipeLuta_defesa,
--   @EquipeLuta_ki, @EquipeLuta_hp, @EquipeLuta_poder_luta, @EquipeLuta_resets, @EquipeLuta_level, @EquipeLuta_pontos,
--   @EquipeLuta_vitoria_qtde, @EquipeLuta_derrota_qtde, @EquipeLuta_medalha_ouro, @EquipeLuta_medalha_prata,
--   @EquipeLuta_medalha_bronze, @Raca_Cod, @Dragon_Cod, @Conta_Cod, @EquipeLuta_FormaEspecial); @Equipe_cod is NULL.
CREATE TABLE Personagem_equipe (
    Equipe_cod integer primary key,
    Equipe_nome text,
    Equipe_ataque bigint,
    Equipe_defesa bigint,
    Equipe_ki bigint,
    Equipe_hp bigint,
    Equipe_poder_luta bigint,
    Equipe_resets int,
    Equipe_level int,
    Equipe_pontos bigint,
    Equipe_vitoria_qtde int,
    Equipe_derrota_qtde int,
    Equipe_medalha_ouro int,
    Equipe_medalha_prata int,
    Equipe_medalha_bronze int,
    Raca_Cod int,
    Dragon_Cod int,
    Conta_Cod int,
    Equipe_PontosAdicionais int
);

CREATE TABLE Personagem_equipeluta1 (
    EquipeLuta_cod int,
    EquipeLuta_nome text,
    EquipeLuta_ataque bigint,
    EquipeLuta_defesa bigint,
    EquipeLuta_ki bigint,
    EquipeLuta_hp bigint,
    EquipeLuta_poder_luta bigint,
    EquipeLuta_resets int,
    EquipeLuta_level int,
    EquipeLuta_pontos bigint,
    EquipeLuta_vitoria_qtde int,
    EquipeLuta_derrota_qtde int,
    EquipeLuta_medalha_ouro int,
    EquipeLuta_medalha_prata int,
    EquipeLuta_medalha_bronze int,
    EquipeLuta_FormaEspecial int,
    EquipeLuta_PontosAdicionais int,
    EquipeLuta_DataTreinoInicio datetime,
    EquipeLuta_DataTreinoFinal datetime,
    Dragon_Cod int,
    Conta_Cod int
);

CREATE TABLE Personagem_equipeluta2 (
    EquipeLuta_cod int,
    EquipeLuta_nome text,
    EquipeLuta_ataque bigint,
    EquipeLuta_defesa bigint,
    EquipeLuta_ki bigint,
    EquipeLuta_hp bigint,
    EquipeLuta_poder_luta bigint,
    EquipeLuta_resets int,
    EquipeLuta_level int,
    EquipeLuta_pontos bigint,
    EquipeLuta_vitoria_qtde int,
    EquipeLuta_derrota_qtde int,
    EquipeLuta_medalha_ouro int,
    EquipeLuta_medalha_prata int,
    EquipeLuta_medalha_bronze int,
    EquipeLuta_FormaEspecial int,
    EquipeLuta_PontosAdicionais int,
    EquipeLuta_DataTreinoInicio datetime,
    EquipeLuta_DataTreinoFinal datetime,
    Dragon_Cod int,
    Conta_Cod int
);

CREATE TABLE Personagem_equipeluta3 (
    EquipeLuta_cod int,
    EquipeLuta_nome text,
    EquipeLuta_ataque bigint,
    EquipeLuta_defesa bigint,
    EquipeLuta_ki bigint,
    EquipeLuta_hp bigint,
    EquipeLuta_poder_luta bigint,
    EquipeLuta_resets int,
    EquipeLuta_level int,
    EquipeLuta_pontos bigint,
    EquipeLuta_vitoria_qtde int,
    EquipeLuta_derrota_qtde int,
    EquipeLuta_medalha_ouro int,
    EquipeLuta_medalha_prata int,
    EquipeLuta_medalha_bronze int,
    EquipeLuta_FormaEspecial int,
    EquipeLuta_PontosAdicionais int,
    EquipeLuta_DataTreinoInicio datetime,
    EquipeLuta_DataTreinoFinal datetime,
    Dragon_Cod int,
    Conta_Cod int
);

CREATE TABLE Personagem_equipeluta4 (
    EquipeLuta_cod int,
    EquipeLuta_nome text,
    EquipeLuta_ataque bigint,
    EquipeLuta_defesa bigint,
    EquipeLuta_ki bigint,
    EquipeLuta_hp bigint,
    EquipeLuta_poder_luta bigint,
    EquipeLuta_resets int,
    EquipeLuta_level int,
    EquipeLuta_pontos bigint,
    EquipeLuta_vitoria_qtde int,
    EquipeLuta_derrota_qtde int,
    EquipeLuta_medalha_ouro int,
    EquipeLuta_medalha_prata int,
    EquipeLuta_medalha_bronze int,
    EquipeLuta_FormaEspecial int,
    EquipeLuta_PontosAdicionais int,
    EquipeLuta_DataTreinoInicio datetime,
    EquipeLuta_DataTreinoFinal datetime,
    Dragon_Cod int,
    Conta_Cod int
);

CREATE TABLE Personagem_equipeluta5 (
    EquipeLuta_cod int,
    EquipeLuta_nome text,
    EquipeLuta_ataque bigint,
    EquipeLuta_defesa bigint,
    EquipeLuta_ki bigint,
    EquipeLuta_hp bigint,
    EquipeLuta_poder_luta bigint,
    EquipeLuta_resets int,
    EquipeLuta_level int,
    EquipeLuta_pontos bigint,
    EquipeLuta_vitoria_qtde int,
    EquipeLuta_derrota_qtde int,
    EquipeLuta_medalha_ouro int,
    EquipeLuta_medalha_prata int,
    EquipeLuta_medalha_bronze int,
    EquipeLuta_FormaEspecial int,
    EquipeLuta_PontosAdicionais int,
    EquipeLuta_DataTreinoInicio datetime,
    EquipeLuta_DataTreinoFinal datetime,
    Dragon_Cod int,
    Conta_Cod int
);

CREATE TABLE Personagem_equipeluta6 (
    EquipeLuta_cod int,
    EquipeLuta_nome text,
    EquipeLuta_ataque bigint,
    EquipeLuta_defesa bigint,
    EquipeLuta_ki bigint,
    EquipeLuta_hp bigint,
    EquipeLuta_poder_luta bigint,
    EquipeLuta_resets int,
    EquipeLuta_level int,
    EquipeLuta_pontos bigint,
    EquipeLuta_vitoria_qtde int,
    EquipeLuta_derrota_qtde int,
    EquipeLuta_medalha_ouro int,
    EquipeLuta_medalha_prata int,
    EquipeLuta_medalha_bronze int,
    EquipeLuta_FormaEspecial int,
    EquipeLuta_PontosAdicionais int,
    EquipeLuta_DataTreinoInicio datetime,
    EquipeLuta_DataTreinoFinal datetime,
    Dragon_Cod int,
    Conta_Cod int
);

CREATE TABLE Inimigos (
    Inim_Cod int,
    Inim_Nome text,
    Inim_FotoCampo text,
    Tpinimigo_Cod int,
    Inim_PoderLuta bigint,
    Inim_HP bigint,
    Inim_ATK bigint,
    Inim_DEF bigint,
    Inim_Ki int,
    Inim_CodEspecial int,
    Inim_PontosTreino int,
    Inim_CodItem1 int,
    Inim_CodIEquip2 int,
    Inim_CodItem2 int,
    Inim_CodItem3 int,
    Inimigo_DropItemNamek int,
    Inimigo_DropItemSaiyan int,
    Inimigo_DropItemFreeza int
);

CREATE TABLE CardsLista (
    Card_Cod int,
    Card_Nome text,
    Card_Foto text,
    Card_Especial int,
    Card_Valor int,
    Card_Hp int,
    Card_Atk int,
    Card_Def int,
    Rank_Cod int
);

CREATE TABLE MeusCards (
    CardM_Cod int,
    CardM_Qtde int,
    Card_Cod int,
    Conta_Cod int
);

CREATE TABLE Equipamentos (
    Equip_Cod int,
    Equip_Nome text,
    Equip_HP int,
    Equip_Atk int,
    Equip_Ki int,
    Equip_Def int
);

-- INSERT INTO Meus_Equipamentos VALUES (@EquipMeu_cod, @EquipMeu_Qtde, @Equip_Cod, @Conta_Cod); @EquipMeu_cod is NULL.
CREATE TABLE Meus_Equipamentos (
    EquipMeu_Cod integer primary key,
    EquipMeu_Qtde int,
    Equip_Cod int,
    Conta_Cod int
);

CREATE TABLE MissoesLista (
    Mis_Cod int,
    Mis_Nome text,
    Mis_Descricao text,
    Mis_QtdeNecessaria int,
    Mis_RecNecessaria int
);

CREATE TABLE MinhasMissoes (
    Mis_Cod int,
    MissM_QtdePossui int,
    Conta_Cod int
);

CREATE TABLE Recompensa (
    Rec_Cod int,
    Rec_Item1 int,
    Rec_Qtde1 int,
    Rec_Valor int,
    Rec_DataAtual datetime,
    Rec_DataProximo datetime,
    Conta_Cod int
);

-- INSERT INTO MensagemRecebida VALUES (@MsgE_Cod, @MsgE_Titulo, @MsgE_Descricao, @MsgE_Foto, @MsgE_QtdeItem,
--   @Item_Cod, @Conta_Cod, @Itens_Cod, @MsgE_Lida); @MsgE_Cod is NULL. Item_Cod = recipient, Conta_Cod = sender.
CREATE TABLE MensagemRecebida (
    MsgE_Cod integer primary key,
    MsgE_Titulo text,
    MsgE_Descricao text,
    MsgE_Foto text,
    MsgE_QtdeItem int,
    Item_Cod int,
    Conta_Cod int,
    Itens_Cod int,
    MsgE_Lida int
);

CREATE TABLE Servidor (
    Serv_Cod int,
    Serv_Zenis int,
    Serv_ZSilver int,
    Serv_ZGold int,
    Serv_Eventos int,
    Serv_Level int,
    Serv_Treino int,
    Serv_Resets int,
    Serv_ItemCod01 int,
    Serv_QtdeItemCod01 int,
    Serv_ItemCod02 int,
    Serv_QtdeItemCod02 int,
    Serv_ItemCod03 int,
    Serv_QtdeItemCod03 int,
    Serv_ItemCod04 int,
    Serv_QtdeItemCod04 int
);

CREATE TABLE LojaVip (
    Vip_Cod int,
    Vip_Nome text,
    Vip_Descricao text,
    Vip_Valor bigint,
    Vip_QtdeEstoque int
);

CREATE TABLE ConversaGlobal (
    Glob_Cod int,
    Glob_Nome text,
    Glob_Descricao text
);

-- First-start rows.

-- The player's account: Login_Menu.Update forces _usuario = "aqui", _senha = "SENHA_PLACEHOLDER";
-- Conta_Sexo 'Encerrado' sends a new player to registration (Cadastro).
INSERT INTO Conta VALUES (4444, 'aqui', 'SENHA_PLACEHOLDER', '', '', '', '', 'Encerrado', 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0);
-- Read by the login when banned (Conta_Sexo) and by Selecao (Conta_PontosConta = team side).
INSERT INTO Conta VALUES (4445, '', '', '', '', '', '', '', 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0);
-- Holder of the VIP points and talent levels.
INSERT INTO Conta VALUES (4400, '', '', '', '', '', '', '', 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0);
-- Holder of the purchase counters.
INSERT INTO Conta VALUES (4422, '', '', '', '', '', '', '', 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0);
-- Sender of the welcome message (the inbox joins MensagemRecebida.Conta_Cod to Conta).
INSERT INTO Conta VALUES (1000, '', '', '', '', '', '', '', 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0);

-- Team of account 4444: Cadastro updates and Selecao reads one row per table by Conta_Cod.
INSERT INTO Personagem_equipeluta1 VALUES (0, '', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '0001-01-01 00:00:00', '0001-01-01 00:00:00', 0, 4444);
INSERT INTO Personagem_equipeluta2 VALUES (0, '', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '0001-01-01 00:00:00', '0001-01-01 00:00:00', 0, 4444);
INSERT INTO Personagem_equipeluta3 VALUES (0, '', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '0001-01-01 00:00:00', '0001-01-01 00:00:00', 0, 4444);
INSERT INTO Personagem_equipeluta4 VALUES (0, '', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '0001-01-01 00:00:00', '0001-01-01 00:00:00', 0, 4444);
INSERT INTO Personagem_equipeluta5 VALUES (0, '', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '0001-01-01 00:00:00', '0001-01-01 00:00:00', 0, 4444);
INSERT INTO Personagem_equipeluta6 VALUES (0, '', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '0001-01-01 00:00:00', '0001-01-01 00:00:00', 0, 4444);

-- Selecao.Start: VIP points (4400, item 0), purchase count (4422, item 71), and the slots ItensMeu_Cod 123726
-- to 123751 that Selecao hands to the account as its mission items 100-125 (123726 marks them as given).
INSERT INTO Meus_Itens VALUES (0, 0, 0, 4400);
INSERT INTO Meus_Itens VALUES (0, 0, 71, 4422);
INSERT INTO Meus_Itens WITH RECURSIVE n(i) AS (SELECT 0 UNION ALL SELECT i + 1 FROM n WHERE i < 25)
    SELECT 123726 + i, 0, 0, 0 FROM n;

-- The player's items 0-99 (account 4444): the game reads and updates them, and inserts none.
INSERT INTO Meus_Itens WITH RECURSIVE n(i) AS (SELECT 0 UNION ALL SELECT i + 1 FROM n WHERE i < 99)
    SELECT i + 1, 0, i, 4444 FROM n;

-- Account 4400's mission items: 1 and 49 (Promo), 3 (FinalizaMissao), 4 (mission tickets), 5-7 (the started mission).
INSERT INTO Meus_Itens VALUES (101, 0, 1, 4400), (103, 0, 3, 4400), (104, 0, 4, 4400), (105, 0, 5, 4400),
    (106, 0, 6, 4400), (107, 0, 7, 4400), (149, 0, 49, 4400);

-- Recompensas: the daily (Rec_Qtde1 15), weekly (14) and monthly (16) reward dates of account 4444, past, so that
-- the first claim of each is due. Rec_Cod is out of the quests' codes (Conta_Adicional3, from 0 up).
INSERT INTO Recompensa VALUES (-1, 0, 15, 0, '2000-01-01 00:00:00', '2000-01-01 00:00:00', 4444),
    (-2, 0, 14, 0, '2000-01-01 00:00:00', '2000-01-01 00:00:00', 4444),
    (-3, 0, 16, 0, '2000-01-01 00:00:00', '2000-01-01 00:00:00', 4444);

-- Selecao.carregarTalent*: talent levels of account 4400, Mis_Cod 0-5.
INSERT INTO MinhasMissoes VALUES (0, 0, 4400);
INSERT INTO MinhasMissoes VALUES (1, 0, 4400);
INSERT INTO MinhasMissoes VALUES (2, 0, 4400);
INSERT INTO MinhasMissoes VALUES (3, 0, 4400);
INSERT INTO MinhasMissoes VALUES (4, 0, 4400);
INSERT INTO MinhasMissoes VALUES (5, 0, 4400);

-- Selecao.DadosServer: event multipliers.
INSERT INTO Servidor VALUES (0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);

-- Selecao.Noticia (0), Login_Menu.Start (3), Login_Menu.ConectarAoServer version check (4): the stored
-- description must equal the reverse of the Inspector string eita, which is "" by default.
INSERT INTO ConversaGlobal VALUES (0, '', '');
INSERT INTO ConversaGlobal VALUES (3, '', '');
INSERT INTO ConversaGlobal VALUES (4, '', '');
