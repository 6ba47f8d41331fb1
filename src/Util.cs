/*
 * Lookahead tests that run a rule and return only whether it matched. The caller's reader, passed
 * as in, is not advanced.
 */
namespace Dalveto.Gramatica
{
	public static class Util
	{
		public static bool __Es__<T>(this IReglaProductiva<T> p_regla, in LectorFuente p_lector)
		{
			var (existe, _, _, _) = p_regla.Aplica(p_lector);
			return existe;
		}

		public static bool __Es__(this IReglaImproductiva p_regla, in LectorFuente p_lector)
		{
			var (existe, _, _) = p_regla.Aplica(p_lector);
			return existe;
		}
	}
}
