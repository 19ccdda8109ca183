/*
 * Lists the two movement kinds, Receita as 0 and Despesa as 1.
 */
namespace CF.Entidades
{
    public enum TipoMovimento
    {
        Receita = 0,
        Despesa = 1
    }
}
