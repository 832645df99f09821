/*
 * Lists three applications, numbered 0 to 2 in declaration order.
 */
namespace Garlanix.Shared.ApplicationScope
{
    internal enum Applications
    {
        EquationServer,
        MathMLControl,
        SciWriter
    }
}
