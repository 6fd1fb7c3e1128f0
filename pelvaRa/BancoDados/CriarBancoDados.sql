-- Creates the empty local database files dbDrarazo_balancaAuto.mdf and dbDrarazo_balancaAuto_log.ldf
-- in the folder given as Pasta, then detaches them so the program can copy and attach them; the
-- program makes the tables itself on its first start. On Windows, from this folder:
--   sqlcmd -S "(LocalDB)\MSSQLLocalDB" -v Pasta="%CD%" -i CriarBancoDados.sql
CREATE DATABASE dbDrarazo_balancaAuto
    ON PRIMARY (NAME = dbDrarazo_balancaAuto, FILENAME = '$(Pasta)\dbDrarazo_balancaAuto.mdf')
    LOG ON (NAME = dbDrarazo_balancaAuto_log, FILENAME = '$(Pasta)\dbDrarazo_balancaAuto_log.ldf');
GO
EXEC sp_detach_db 'dbDrarazo_balancaAuto';
GO
