/*
 * Lists the two movement states, Previsto as 0 and Concretizado as 1.
 */
namespace CF.Entidades
{
    public enum StatusMovimento
    {
        Previsto = 0,
        Concretizado = 1
    }
}
