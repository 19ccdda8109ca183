/*
 * Needs the database that the DAO classes connect to. The Movimentacao refers to the ids returned
 * by the two earlier inserts, so the three Incluir calls must run in this order.
 */
using System;
using CF.BLL;
using CF.Entidades;

namespace CF.Exemplo
{
    /// <summary>
    /// Adds a Livro, a Movimento and a Movimentacao through the business layer and prints what it
    /// reads back.
    /// </summary>
    class Program
    {
        static void Main()
        {
            LivroBLL livros = new LivroBLL();
            MovimentoBLL movimentos = new MovimentoBLL();
            MovimentacaoBLL movimentacoes = new MovimentacaoBLL();

            Guid idLivro = livros.Incluir(new Livro { MesRef = 12, AnoRef = 2026, emailUsuario = "ana@exemplo.com" });
            int idMovimento = movimentos.Incluir(new Movimento { Nome = "Salario" });
            // Status and TipoMovimento are stored as bytes. The enum values are cast to byte here
            // and cast back to the enums when printed, so their names appear in the output.
            Guid idMovimentacao = movimentacoes.Incluir(new Movimentacao
            {
                LivroId = idLivro,
                MovimentoId = idMovimento,
                DetalheMovimento = "Salario de dezembro",
                DataPrevisao = new DateTime(2026, 12, 5),
                DataEfetiva = new DateTime(2026, 12, 6),
                Status = (byte)StatusMovimento.Concretizado,
                TipoMovimento = (byte)TipoMovimento.Receita,
                ValorPrevisao = 3500.00m,
                ValorEfetivo = 3512.75m
            });

            Livro l = livros.Selecionar(idLivro);
            // {1:00} pads the month to two digits, so MesRef 12 prints as 12 and 5 would print as
            // 05.
            Console.WriteLine("Livro {0}: {1:00}/{2} de {3}", l.Id, l.MesRef, l.AnoRef, l.emailUsuario);
            Movimento m = movimentos.Selecionar(idMovimento);
            Console.WriteLine("Movimento {0}: {1}", m.Id, m.Nome);
            Movimentacao x = movimentacoes.Selecionar(idMovimentacao);
            Console.WriteLine("Movimentacao {0}: {1}, {2}, previsto {3:d} {4}, efetivo {5:d} {6}, status {7}, livro {8}, movimento {9}",
                x.Id, x.DetalheMovimento, (TipoMovimento)x.TipoMovimento, x.DataPrevisao, x.ValorPrevisao,
                x.DataEfetiva, x.ValorEfetivo, (StatusMovimento)x.Status, x.LivroId, x.MovimentoId);
        }
    }
}
