/*
 * Tests the three business classes end to end against a running database. Each test inserts its
 * own rows and then looks for them among whatever else the shared tables hold. The Movimentacao
 * tests first insert the Livro and Movimento that their rows refer to, through those classes' own
 * BLLs. An unknown id must raise a plain Exception with a message for its entity, while an insert
 * that the database rejects surfaces as SqlException.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using CF.BLL;
using CF.Entidades;
using Xunit;

namespace CF.Testes
{
    // Each job through its BLL, against the database that the README's test command starts.
    public class LivroBLLTestes
    {
        [Fact]
        public void IncluiListaSelecionaAlteraEExclui()
        {
            LivroBLL bll = new LivroBLL();
            Livro livro = new Livro { MesRef = 1, AnoRef = 2026, emailUsuario = "a@exemplo.com" };
            Guid id = bll.Incluir(livro);
            Guid outro = bll.Incluir(new Livro { MesRef = 2, AnoRef = 2026, emailUsuario = "b@exemplo.com" });
            // Incluir also writes the new key into the object passed in, not only into its return
            // value.
            Assert.Equal(id, livro.Id);
            Assert.NotEqual(id, outro);
            // Assert.Subset checks that both new ids appear among all the ids. An equality check
            // would fail, because other tests and earlier runs leave rows in the same table.
            Assert.Subset(bll.SelecionarTudo().Select(l => l.Id).ToHashSet(), new[] { id, outro }.ToHashSet());

            bll.Alterar(new Livro { Id = id, MesRef = 12, AnoRef = 2027, emailUsuario = "c@exemplo.com" });
            Livro lido = bll.Selecionar(id);
            // Comparing boxed values needs the exact types: an int 12 would not equal the byte 12
            // read from MesRef.
            Assert.Equal(new object[] { id, (byte)12, (short)2027, "c@exemplo.com" }, new object[] { lido.Id, lido.MesRef, lido.AnoRef, lido.emailUsuario });
            // The unchanged second row shows that Alterar changes only the row with the given Id.
            Assert.Equal("b@exemplo.com", bll.Selecionar(outro).emailUsuario);

            bll.Excluir(id);
            Assert.DoesNotContain(id, bll.SelecionarTudo().Select(l => l.Id));
        }

        [Fact]
        public void SelecionarDeIdInexistenteFalha()
        {
            // Assert.Throws<Exception> passes only for that exact type, not for a subclass such as
            // SqlException.
            Exception e = Assert.Throws<Exception>(() => new LivroBLL().Selecionar(Guid.NewGuid()));
            Assert.Equal("Nao existe Livro com este ID!", e.Message);
        }
    }

    public class MovimentoBLLTestes
    {
        [Fact]
        public void IncluiListaSelecionaAlteraEExclui()
        {
            MovimentoBLL bll = new MovimentoBLL();
            int id = bll.Incluir(new Movimento { Nome = "Aluguel" });
            int outro = bll.Incluir(new Movimento { Nome = "Mercado" });
            Assert.NotEqual(id, outro);
            Assert.Subset(bll.SelecionarTudo().Select(m => m.Id).ToHashSet(), new[] { id, outro }.ToHashSet());

            bll.Alterar(new Movimento { Id = id, Nome = "Condominio" });
            Assert.Equal("Condominio", bll.Selecionar(id).Nome);
            Assert.Equal("Mercado", bll.Selecionar(outro).Nome);

            bll.Excluir(id);
            Assert.DoesNotContain(id, bll.SelecionarTudo().Select(m => m.Id));
        }

        [Fact]
        public void SelecionarDeIdInexistenteFalha()
        {
            Exception e = Assert.Throws<Exception>(() => new MovimentoBLL().Selecionar(-1));
            // Unlike the Livro and Movimentacao messages, this one ends with the id that was asked
            // for.
            Assert.Equal("Nao existe Movimento com este ID: -1", e.Message);
        }
    }

    public class MovimentacaoBLLTestes
    {
        /// <summary>
        /// Each call inserts a new Movimento, so every Movimentacao built here refers to a row of
        /// its own.
        /// </summary>
        static Movimentacao Nova(Guid livroId, string detalhe)
        {
            return new Movimentacao
            {
                LivroId = livroId,
                MovimentoId = new MovimentoBLL().Incluir(new Movimento { Nome = "Salario" }),
                DetalheMovimento = detalhe,
                DataPrevisao = new DateTime(2026, 3, 5),
                DataEfetiva = new DateTime(2026, 3, 6),
                Status = (byte)StatusMovimento.Previsto,
                TipoMovimento = (byte)TipoMovimento.Despesa,
                ValorPrevisao = 1234.5m,
                ValorEfetivo = 1230.99m
            };
        }

        /// <summary>
        /// Lists every field so that one assertion compares all ten values that went in with those
        /// read back, dates and decimals included.
        /// </summary>
        static object[] Colunas(Movimentacao m)
        {
            return new object[] { m.Id, m.LivroId, m.MovimentoId, m.DetalheMovimento, m.DataPrevisao, m.DataEfetiva, m.Status, m.TipoMovimento, m.ValorPrevisao, m.ValorEfetivo };
        }

        [Fact]
        public void IncluiListaSelecionaAlteraEExclui()
        {
            MovimentacaoBLL bll = new MovimentacaoBLL();
            Guid livroId = new LivroBLL().Incluir(new Livro { MesRef = 3, AnoRef = 2026, emailUsuario = "a@exemplo.com" });
            Movimentacao nova = Nova(livroId, "Conta de luz");
            Guid id = bll.Incluir(nova);
            Guid outro = bll.Incluir(Nova(livroId, "Conta de agua"));
            Assert.Equal(id, nova.Id);
            Assert.Subset(bll.SelecionarTudo().Select(m => m.Id).ToHashSet(), new[] { id, outro }.ToHashSet());
            Assert.Equal(Colunas(nova), Colunas(bll.Selecionar(id)));

            nova.DetalheMovimento = "Conta de luz paga";
            nova.DataEfetiva = new DateTime(2026, 3, 9);
            nova.ValorEfetivo = 1250.01m;
            nova.Status = (byte)StatusMovimento.Concretizado;
            bll.Alterar(nova);
            Assert.Equal(Colunas(nova), Colunas(bll.Selecionar(id)));
            Assert.Equal("Conta de agua", bll.Selecionar(outro).DetalheMovimento);

            bll.Excluir(id);
            Assert.DoesNotContain(id, bll.SelecionarTudo().Select(m => m.Id));
        }

        [Fact]
        public void SelecionarDeIdInexistenteFalha()
        {
            Exception e = Assert.Throws<Exception>(() => new MovimentacaoBLL().Selecionar(Guid.NewGuid()));
            Assert.Equal("Nao existe Movimentacao com este ID!", e.Message);
        }

        [Fact]
        public void IncluirComLivroInexistenteFalha()
        {
            // The random LivroId matches no Livro, so the database rejects the insert. The test
            // expects the provider's SqlException here, not the plain Exception that an unknown id
            // gives.
            Assert.Throws<SqlException>(() => new MovimentacaoBLL().Incluir(Nova(Guid.NewGuid(), "Sem livro")));
        }
    }
}
