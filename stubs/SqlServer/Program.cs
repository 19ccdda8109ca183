// Stand-in for Microsoft SQL Server, for this back end's tests and example only; it is not SQL Server.
// It listens on 127.0.0.1:1433, speaks the part of MS-TDS 7.4 that System.Data.SqlClient uses with this
// project's calls (PRELOGIN without encryption, LOGIN7 accepted unchecked, SQL batches, sp_executesql
// RPCs, transaction requests) and hands every statement to SQLite through Mono.Data.Sqlite, in the
// database file named on its command line, made from schema.sql when the file is new.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    class Program
    {
        static readonly Encoding Latin1 = Encoding.GetEncoding(1252);
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static string banco;

        static void Main(string[] args)
        {
            bool novo = !File.Exists(args[0]);
            banco = "Data Source=" + args[0];
            if (novo)
                using (StreamReader schema = new StreamReader(typeof(Program).Assembly.GetManifestResourceStream("schema.sql")))
                using (SqliteConnection db = Abrir())
                    new SqliteCommand(Traduzir(schema.ReadToEnd()), db).ExecuteNonQuery();
            TcpListener escuta = new TcpListener(IPAddress.Loopback, 1433);
            escuta.Start();
            Console.WriteLine("SQL Server stand-in on 127.0.0.1:1433, database " + args[0]);
            while (true)
            {
                TcpClient cliente = escuta.AcceptTcpClient();
                new Thread(() => new Program().Atender(cliente)) { IsBackground = true }.Start();
            }
        }

        static SqliteConnection Abrir()
        {
            SqliteConnection db = new SqliteConnection(banco);
            db.Open();
            new SqliteCommand("PRAGMA foreign_keys = ON", db).ExecuteNonQuery();
            return db;
        }

        // Only the T-SQL that this project's SQL and LINQ to SQL send and SQLite lacks.
        static string Traduzir(string sql)
        {
            return sql.Replace("[dbo].", "").Replace("@@IDENTITY", "last_insert_rowid()").Replace("INT IDENTITY(1,1)", "INTEGER");
        }

        NetworkStream rede;
        SqliteConnection db;
        long transacao;

        void Atender(TcpClient cliente)
        {
            try
            {
                using (cliente)
                using (db = Abrir())
                {
                    rede = cliente.GetStream();
                    byte tipo;
                    for (byte[] pedido; (pedido = Receber(out tipo)) != null; )
                    {
                        MemoryStream resposta = new MemoryStream();
                        Responder(tipo, new BinaryReader(new MemoryStream(pedido)), new BinaryWriter(resposta));
                        Enviar(resposta.ToArray());
                    }
                }
            }
            catch (IOException)
            {
            }
        }

        byte[] Ler(int n)
        {
            byte[] b = new byte[n];
            for (int lido = 0, k; lido < n; lido += k)
                if ((k = rede.Read(b, lido, n - lido)) == 0)
                    return null;
            return b;
        }

        // A message is one or more packets; the last one has the EOM bit in its status.
        byte[] Receber(out byte tipo)
        {
            MemoryStream mensagem = new MemoryStream();
            byte[] cabecalho;
            tipo = 0;
            do
            {
                if ((cabecalho = Ler(8)) == null)
                    return null;
                tipo = cabecalho[0];
                int tamanho = (cabecalho[2] << 8 | cabecalho[3]) - 8;
                mensagem.Write(Ler(tamanho), 0, tamanho);
            } while ((cabecalho[1] & 1) == 0);
            return mensagem.ToArray();
        }

        // Tabular results in packets of 4096 bytes, the client's size until the server changes it.
        void Enviar(byte[] dados)
        {
            byte numero = 1;
            for (int pos = 0; pos < dados.Length; pos += 4088, numero++)
            {
                int n = Math.Min(4088, dados.Length - pos);
                byte[] pacote = new byte[n + 8];
                pacote[0] = 4;
                pacote[1] = (byte)(pos + n == dados.Length ? 1 : 0);
                pacote[2] = (byte)((n + 8) >> 8);
                pacote[3] = (byte)(n + 8);
                pacote[6] = numero;
                Buffer.BlockCopy(dados, pos, pacote, 8, n);
                rede.Write(pacote, 0, pacote.Length);
            }
        }

        void Responder(byte tipo, BinaryReader r, BinaryWriter w)
        {
            if (tipo == 0x12) // PRELOGIN: VERSION 10.0.1600 and ENCRYPTION_NOT_SUP
            {
                w.Write(new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 10, 0, 0x06, 0x40, 0, 0, 2 });
                return;
            }
            if (tipo == 0x10) // LOGIN7, accepted unchecked: collation, LOGINACK, DONE
            {
                byte[] nome = Encoding.Unicode.GetBytes("SQL Server stand-in");
                w.Write((byte)0xE3);
                w.Write((ushort)8);
                w.Write((byte)7);
                w.Write((byte)5);
                w.Write(Collation);
                w.Write((byte)0);
                w.Write((byte)0xAD);
                w.Write((ushort)(10 + nome.Length));
                w.Write(new byte[] { 1, 0x74, 0, 0, 4, (byte)(nome.Length / 2) });
                w.Write(nome);
                w.Write(new byte[] { 10, 0, 0x06, 0x40 });
                Done(w, 0xFD, 0, 0, 0);
                return;
            }
            r.BaseStream.Position = r.ReadInt32(); // ALL_HEADERS
            if (tipo == 0x01) // SQL batch
                Executar(w, Encoding.Unicode.GetString(r.ReadBytes((int)r.BaseStream.Length)), new List<SqliteParameter>(), 0xFD);
            else if (tipo == 0x03) // RPC sp_executesql: @stmt, the declarations, then the values
            {
                r.ReadBytes(6);
                string sql = null;
                List<SqliteParameter> parametros = new List<SqliteParameter>();
                for (int i = 0; r.BaseStream.Position < r.BaseStream.Length; i++)
                {
                    string nome = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                    r.ReadByte();
                    object valor = Valor(r);
                    // The declaration string (i == 1) is skipped, so each parameter's SQLite type
                    // comes from its value alone. SQL Server, unlike this stub, converts each
                    // value to its declared type.
                    if (i == 0)
                        sql = (string)valor;
                    else if (i > 1)
                        parametros.Add(new SqliteParameter(nome, valor));
                }
                Executar(w, sql, parametros, 0xFE);
            }
            else if (tipo == 0x0E) // transaction manager request: 5 begin, 7 commit, 8 rollback
            {
                int pedido = r.ReadUInt16();
                try
                {
                    // Any request other than 5 or 7 runs ROLLBACK here. SQL Server handles each
                    // transaction manager request type on its own, such as saving a savepoint.
                    new SqliteCommand(pedido == 5 ? "BEGIN" : pedido == 7 ? "COMMIT" : "ROLLBACK", db).ExecuteNonQuery();
                    w.Write((byte)0xE3);
                    w.Write((ushort)11);
                    w.Write((byte)(pedido == 5 ? 8 : pedido == 7 ? 9 : 10));
                    if (pedido != 5)
                        w.Write((byte)0);
                    w.Write((byte)8);
                    w.Write(pedido == 5 ? ++transacao : transacao);
                    if (pedido == 5)
                        w.Write((byte)0);
                    Done(w, 0xFD, 0, 0, 0);
                }
                catch (SqliteException e)
                {
                    Erro(w, e.Message, 0xFD);
                }
            }
        }

        // A value of an RPC parameter, by its TYPE_INFO.
        static object Valor(BinaryReader r)
        {
            byte tipo = r.ReadByte();
            if (tipo == 0x26 || tipo == 0x24) // INTN, GUID
            {
                r.ReadByte();
                byte[] b = r.ReadBytes(r.ReadByte());
                if (b.Length == 0)
                    return DBNull.Value;
                if (tipo == 0x24)
                    return new Guid(b);
                return b.Length == 1 ? b[0] : b.Length == 2 ? BitConverter.ToInt16(b, 0) : b.Length == 4 ? BitConverter.ToInt32(b, 0) : (object)BitConverter.ToInt64(b, 0);
            }
            if (tipo == 0x28) // DATEN: days since 0001-01-01
            {
                if (r.ReadByte() == 0)
                    return DBNull.Value;
                byte[] b = r.ReadBytes(3);
                return DateTime.MinValue.AddDays(b[0] | b[1] << 8 | b[2] << 16);
            }
            if (tipo == 0x6A || tipo == 0x6C) // DECIMALN, NUMERICN: sign, then a little-endian magnitude
            {
                r.ReadBytes(2);
                byte escala = r.ReadByte();
                int n = r.ReadByte();
                if (n == 0)
                    return DBNull.Value;
                bool positivo = r.ReadByte() == 1;
                byte[] b = new byte[16];
                r.Read(b, 0, n - 1);
                return new decimal(BitConverter.ToInt32(b, 0), BitConverter.ToInt32(b, 4), BitConverter.ToInt32(b, 8), !positivo, escala);
            }
            // BIGVARCHR, NVARCHAR: maximum length, collation, then a USHORT length
            r.ReadBytes(7);
            int tamanho = r.ReadUInt16();
            if (tamanho == 0xFFFF)
                return DBNull.Value;
            return (tipo == 0xE7 ? Encoding.Unicode : Latin1).GetString(r.ReadBytes(tamanho));
        }

        void Executar(BinaryWriter saida, string sql, List<SqliteParameter> parametros, byte fim)
        {
            MemoryStream buffer = new MemoryStream();
            BinaryWriter w = new BinaryWriter(buffer);
            try
            {
                SqliteCommand comando = new SqliteCommand(Traduzir(sql), db);
                comando.Parameters.AddRange(parametros.ToArray());
                // All rows are read into memory before any token is written, while SQL Server
                // streams rows as it produces them.
                using (SqliteDataReader leitor = comando.ExecuteReader())
                {
                    List<object[]> linhas = new List<object[]>();
                    while (leitor.Read())
                    {
                        object[] linha = new object[leitor.FieldCount];
                        leitor.GetValues(linha);
                        linhas.Add(linha);
                    }
                    if (leitor.FieldCount > 0)
                    {
                        // The column's type is the one that the schema declares; an expression
                        // (last_insert_rowid()) has none and is a BIGINT.
                        string[] tipos = new string[leitor.FieldCount];
                        w.Write((byte)0x81);
                        w.Write((ushort)tipos.Length);
                        for (int i = 0; i < tipos.Length; i++)
                        {
                            tipos[i] = leitor.GetDataTypeName(i).ToUpperInvariant();
                            if (tipos[i] == "")
                                tipos[i] = "BIGINT";
                            // Every column goes out marked nullable, whatever the schema declares,
                            // and its type comes only from SQLite's declared type name. SQL Server
                            // reports each column's real nullability and type.
                            w.Write(0);
                            w.Write((ushort)1);
                            TipoInfo(w, tipos[i]);
                            w.Write((byte)leitor.GetName(i).Length);
                            w.Write(Encoding.Unicode.GetBytes(leitor.GetName(i)));
                        }
                        foreach (object[] linha in linhas)
                        {
                            w.Write((byte)0xD1);
                            for (int i = 0; i < tipos.Length; i++)
                                Escrever(w, tipos[i], linha[i]);
                        }
                        Done(w, fim, 0x10, 0xC1, linhas.Count);
                    }
                    else
                        Done(w, fim, 0x10, 0xC3, leitor.RecordsAffected);
                }
                saida.Write(buffer.ToArray());
            }
            catch (SqliteException e)
            {
                Erro(saida, e.Message, fim);
            }
        }

        static void TipoInfo(BinaryWriter w, string tipo)
        {
            // Every DECIMAL column is described with precision 18, and only its scale is taken
            // from the declared type name. SQL Server reports the precision that the column
            // declares.
            if (tipo == "UNIQUEIDENTIFIER")
                w.Write(new byte[] { 0x24, 16 });
            else if (tipo == "DATE")
                w.Write((byte)0x28);
            else if (tipo.StartsWith("DECIMAL"))
                w.Write(new byte[] { 0x6A, 9, 18, Escala(tipo) });
            else if (tipo.Contains("INT"))
                w.Write(new byte[] { 0x26, (byte)Tamanho(tipo) });
            else
            {
                // Any other type goes out as VARCHAR of length 8000 in the fixed collation. SQL
                // Server reports the column's declared length.
                w.Write((byte)0xA7);
                w.Write((ushort)8000);
                w.Write(Collation);
            }
        }

        static byte Escala(string tipo)
        {
            return byte.Parse(Regex.Match(tipo, @",\s*(\d+)").Groups[1].Value);
        }

        static int Tamanho(string tipo)
        {
            return tipo == "TINYINT" ? 1 : tipo == "SMALLINT" ? 2 : tipo == "BIGINT" ? 8 : 4;
        }

        static void Escrever(BinaryWriter w, string tipo, object valor)
        {
            bool nulo = valor is DBNull;
            if (tipo.StartsWith("VARCHAR"))
            {
                byte[] texto = nulo ? null : Latin1.GetBytes((string)valor);
                w.Write((ushort)(nulo ? 0xFFFF : texto.Length));
                if (!nulo)
                    w.Write(texto);
            }
            else if (nulo)
                w.Write((byte)0);
            else if (tipo == "UNIQUEIDENTIFIER")
            {
                w.Write((byte)16);
                w.Write(((Guid)valor).ToByteArray());
            }
            else if (tipo == "DATE")
            {
                int dias = (Convert.ToDateTime(valor) - DateTime.MinValue).Days;
                w.Write(new byte[] { 3, (byte)dias, (byte)(dias >> 8), (byte)(dias >> 16) });
            }
            else if (tipo.StartsWith("DECIMAL"))
            {
                decimal x = Convert.ToDecimal(valor);
                for (int i = Escala(tipo); i > 0; i--)
                    x *= 10;
                w.Write(new byte[] { 9, (byte)(x < 0 ? 0 : 1) });
                w.Write((ulong)Math.Round(Math.Abs(x)));
            }
            else
            {
                w.Write((byte)Tamanho(tipo));
                w.Write(BitConverter.GetBytes(Convert.ToInt64(valor)), 0, Tamanho(tipo));
            }
        }

        static void Done(BinaryWriter w, byte token, ushort status, ushort comando, long linhas)
        {
            w.Write(token);
            w.Write(status);
            w.Write(comando);
            w.Write(linhas);
        }

        // SQLite's failure as an ERROR token (class 16), so the client throws SqlException.
        static void Erro(BinaryWriter w, string mensagem, byte fim)
        {
            w.Write((byte)0xAA);
            w.Write((ushort)(14 + mensagem.Length * 2));
            // Every error carries number 50000, state 1 and SQLite's own message. SQL Server
            // reports its own error numbers and texts, so code that checks SqlException.Number
            // sees other values here.
            w.Write(50000);
            w.Write(new byte[] { 1, 16 });
            w.Write((ushort)mensagem.Length);
            w.Write(Encoding.Unicode.GetBytes(mensagem));
            w.Write(new byte[] { 0, 0 });
            w.Write(1);
            Done(w, fim, 2, 0, 0);
        }
    }
}
